/*
 * Inspector-editable settings for a repeating scale between Min and Max, by default 1 and 1.05 on
 * each axis (a 5% swell), with a delay, an ease and a time.
 */
using UnityEngine;

[System.Serializable]
public class cPingPongScale{
       public bool Enable;
       [HideInInspector]
       public bool Began;
       [HideInInspector]
       public bool Done;
       public Vector3 Min=new Vector3(1f,1f,1f);
       public Vector3 Max=new Vector3(1.05f,1.05f,1.05f);
       public float Delay;
       public eEaseType EaseType=eEaseType.linear;
       public float Time=2f;
}
