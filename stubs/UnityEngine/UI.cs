// Plain stand-in for the Unity engine (stubs/UnityEngine), not Unity's code: UI texts, images and
// buttons, and the events their clicks call.
namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public class UnityEvent
	{
		UnityAction calls;

		public void AddListener(UnityAction call) => calls += call;
		public void Invoke() => calls?.Invoke();
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Component
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public struct ColorBlock
	{
		public Color normalColor;
	}

	public class Button : Component
	{
		public bool interactable = true;
		public ColorBlock colors;
		public readonly Events.UnityEvent onClick = new Events.UnityEvent();
	}
}
