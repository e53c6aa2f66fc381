using UnityEngine;

/// <summary>
/// Position of the pivot.
/// </summary>
public enum eAlignment
{
	/// <summary>
	/// The nine values after Current form a 3x3 grid, row by row from top-left to bottom-right.
	/// </summary>
	Current,

	TopLeft,
	TopCenter,
	TopRight,

	LeftCenter,
	Center,
	RightCenter,

	BottomLeft,
	BottomCenter,
	BottomRight,
}
