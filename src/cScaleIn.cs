/*
 * Inspector-editable settings for an eased scale-in that starts from ScaleBegin, zero by default,
 * with a delay and a time plus hidden Began and Done flags.
 */
using UnityEngine;

[System.Serializable]
public class cScaleIn{
       public bool Enable;
       [HideInInspector]
       public bool Began;
       [HideInInspector]
       public bool Done;
       public Vector3 ScaleBegin=new Vector3(0f,0f,0f);
       public float Delay;
       public eEaseType EaseType=eEaseType.OutBack;
       public float Time=1f;
}
