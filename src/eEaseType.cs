using UnityEngine;

/// <summary>
/// List of all Ease Types supported out of the box
/// </summary>
public enum eEaseType
{
	/// <summary>
	/// Unity stores enum fields as their integer value, so inserting or reordering members changes
	/// saved selections.
	/// </summary>
	InQuad,
	OutQuad,
	InOutQuad,
	InCubic,
	OutCubic,
	InOutCubic,
	InQuart,
	OutQuart,
	InOutQuart,
	InQuint,
	OutQuint,
	InOutQuint,
	InSine,
	OutSine,
	InOutSine,
	InExpo,
	OutExpo, 
	InOutExpo,
	InCirc,
	OutCirc,
	InOutCirc,
	linear,
	spring,
	InBounce,
	OutBounce,
	InOutBounce,
	InBack,
	OutBack,
	InOutBack,
	InElastic,
	OutElastic,
	InOutElastic
}
