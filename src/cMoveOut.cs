/*
 * Inspector-editable settings for an eased move-out, set by a target option, a Position, a delay,
 * an ease and a time, plus hidden Began and Done flags.
 */
using UnityEngine;

[System.Serializable]
public class cMoveOut{
       public bool Enable;
       [HideInInspector]
       public bool Began;
       [HideInInspector]
       public bool Done;
       public ePosMoveOut MoveTo=ePosMoveOut.To_UpperScreenEdge;
       public Vector3 Position;
       public float Delay;
       public eEaseType EaseType=eEaseType.InBack;
       public float Time=1f;
}
