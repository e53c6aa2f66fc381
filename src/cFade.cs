/*
 * Inspector-editable settings for a delayed, eased fade, with Began, Done and Fade hidden as
 * runtime state.
 */
using UnityEngine;

[System.Serializable]
public class cFade{
	public bool Enable;
	[HideInInspector]
	public bool Began;
	[HideInInspector]
	public bool Done;
	[HideInInspector]
	public float Fade;
	public float Delay;
	public bool FadeChildren;
	public eEaseType EaseType=eEaseType.linear;
	public float Time=1f;
}
