/*
 * Inspector-editable settings for an eased scale-out toward ScaleEnd, zero by default, with a
 * delay and a time plus hidden Began and Done flags.
 */
using UnityEngine;

[System.Serializable]
public class cScaleOut{
       public bool Enable;
       [HideInInspector]
       public bool Began;
       [HideInInspector]
       public bool Done;
       public Vector3 ScaleEnd=new Vector3(0f,0f,0f);
       public float Delay;
       public eEaseType EaseType=eEaseType.InBack;
       public float Time=1f;
}
