// Small replacement for the GUI Animator asset's GEAnimSystem (stubs/GUIAnimator), written from
// the game's calls, not the asset's code: one for the scene, it turns buttons on and off and
// loads scenes.
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GEAnimSystem : MonoBehaviour
{
	public static GEAnimSystem Instance;

	void Awake() => Instance = this;

	public void EnableButton(Transform target, bool enable)
	{
		Button button = target.GetComponent<Button>();
		if (button != null) button.interactable = enable;
	}

	public void EnableButton(bool enable)
	{
		foreach (Button button in FindObjectsOfType<Button>()) button.interactable = enable;
	}

	public void LoadLevel(string name, float delay) => StartCoroutine(Load(name, delay));

	IEnumerator Load(string name, float delay)
	{
		yield return new WaitForSecondsRealtime(delay);
		SceneManager.LoadScene(name);
	}
}
