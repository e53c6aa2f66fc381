// Small replacement for the GUI Animator asset's GEAnim (stubs/GUIAnimator), written from the
// game's calls, not the asset's code. A UI object starts off screen; moving in brings it to its
// place, moving out takes it off screen again, after a delay and over a time in unscaled time.
using System.Collections;
using UnityEngine;

public class GEAnim : MonoBehaviour
{
	public cMoveIn m_MoveIn = new cMoveIn();
	public cMoveOut m_MoveOut = new cMoveOut();
	Vector3 place;
	int moves;

	void Awake()
	{
		place = transform.localPosition;
		transform.localPosition = OffScreen();
	}

	public void MoveIn(eGUIMove move) => MoveIn(move, m_MoveIn.Delay, m_MoveIn.Time);

	public void MoveIn(eGUIMove move, float delay, float time) => Move(move, true, delay, time);

	public void MoveOut(eGUIMove move) => Move(move, false, m_MoveOut.Delay, m_MoveOut.Time);

	Vector3 OffScreen() => place + new Vector3(0, Screen.height);

	void Move(eGUIMove move, bool moveIn, float delay, float time)
	{
		if (move != eGUIMove.Children) StartCoroutine(Animate(moveIn ? place : OffScreen(), delay, time));
		if (move == eGUIMove.Self) return;
		for (int i = 0; i < transform.childCount; i++)
		{
			GEAnim child = transform.GetChild(i).GetComponent<GEAnim>();
			if (child != null) child.Move(eGUIMove.SelfAndChildren, moveIn, delay, time);
		}
	}

	IEnumerator Animate(Vector3 target, float delay, float time)
	{
		int move = ++moves;
		yield return new WaitForSecondsRealtime(delay);
		Vector3 start = transform.localPosition;
		for (float t = 0; t < time && move == moves; t += Time.unscaledDeltaTime)
		{
			transform.localPosition = Vector3.Lerp(start, target, t / time);
			yield return null;
		}
		if (move == moves) transform.localPosition = target;
	}
}
