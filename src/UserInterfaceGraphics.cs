/*
 * Each OnGUI pass draws a LIFE box 2% of screen width by 10% of its height.
 */
using UnityEngine;

public class UserInterfaceGraphics : MonoBehaviour
{
	public float currentLife;

    public GUIStyle myGUIStyle;



    void OnGUI()
    {
        GUI.Box(new Rect(10, 10, 0.001f * Screen.width * 20, 0.1f * Screen.height), "LIFE", myGUIStyle);
    }



}
