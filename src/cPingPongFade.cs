/*
 * Inspector-editable settings for a repeating fade between Min and Max (0 to 1 by default), with a
 * delay, an ease, a time and an option to fade children.
 */
using UnityEngine;

[System.Serializable]
public class cPingPongFade{
       public bool Enable;
       [HideInInspector]
       public bool Began;
       [HideInInspector]
       public bool Done;
       public float Min=0f;
       public float Max=1f;
       public float Delay;
       public bool FadeChildren;
       public eEaseType EaseType=eEaseType.linear;
       public float Time=2f;
}
