/*
 * End positions for a GUI move-out animation; each member has the same value as its counterpart in
 * ePosMoveIn, with To_CurrentPos at 15.
 */
using UnityEngine;
public enum ePosMoveOut {
	To_ParentPosition,
	To_SpecificPosition,	// Use UIRectTransform
	
	To_UpperScreenEdge,
	To_LeftScreenEdge,
	To_RightScreenEdge,
	To_BottomScreenEdge,
	
	To_UpperLeft,
	To_UpperCenter,
	To_UpperRight,
	
	To_LeftCenter,
	To_Center,
	To_RightCenter,
	
	To_BottomLeft,
	To_BottomCenter,
	To_BottomRight,
	
	To_CurrentPos = 15
}
