/*
 * Inspector-editable settings for an eased move-in, set by a start option, a Position, a delay, an
 * ease and a time, plus hidden Began and Done flags.
 */
using UnityEngine;

[System.Serializable]
public class cMoveIn{
       public bool Enable;
       [HideInInspector]
       public bool Began;
       [HideInInspector]
       public bool Done;
       public ePosMoveIn MoveFrom=ePosMoveIn.From_UpperScreenEdge;
       public Vector3 Position;
       public float Delay;
       public eEaseType EaseType=eEaseType.OutBack;
       public float Time=1f;
}
