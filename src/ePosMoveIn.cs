/*
 * Start positions for a GUI move-in animation.
 */
using UnityEngine;

public enum ePosMoveIn 
{

     From_ParentPosition    = 0,
	 From_SpecificPosition 	= 1, // XYZ of SpecificRect
									
	From_UpperScreenEdge , 
	From_LeftScreenEdge,   
	From_RightScreenEdge,  
	From_BottomScreenEdge, 
	
	From_UpperLeft, 
	From_UpperCenter,    
	From_UpperRight,     
	
	From_LeftCenter,              
	From_Center,                          
	From_RightCenter,      
	
	From_BottomLeft,                             
	From_BottomCenter,             
	From_BottomRight,
	
	/// <summary>
	/// The members above take 0 to 14 in order, so 15 continues the sequence; a member inserted
	/// before this one would share its value.
	/// </summary>
	From_CurrentPos        = 15
}
