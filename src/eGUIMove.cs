using UnityEngine;

/// <summary>
/// Either the root GUI object or its child, or both
/// </summary>
public enum eGUIMove 
{
	/// <summary>
	/// Root GUI
	/// </summary>
	Self, 
	/// <summary>
	/// Child GUI
	/// </summary>
	Children,  
	/// <summary>
	/// Root and child GUI
	/// </summary>
	SelfAndChildren 
}
