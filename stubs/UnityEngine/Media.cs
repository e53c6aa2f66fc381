// Plain stand-in for the Unity engine (stubs/UnityEngine), not Unity's code: sound, animation
// parameters, sprites and the immediate GUI. No sound or picture is made: what plays is told
// through Host.Say and what OnGUI draws is kept in GUI.drawn for the frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Host.Say("plays " + clip.name + " at volume " + volume);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			isPlaying = true;
			Host.Say("plays " + clip.name + " once at volume " + volumeScale);
		}

		public void Stop()
		{
			if (isPlaying) Host.Say("stops " + clip.name);
			isPlaying = false;
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

		public void SetBool(string name, bool value) => parameters[name] = value ? 1 : 0;
		public bool GetBool(string name) => GetFloat(name) != 0;
		public void SetFloat(string name, float value) => parameters[name] = value;
		public float GetFloat(string name) => parameters.TryGetValue(name, out float value) ? value : 0;
	}

	public class GUIStyle { }

	public static class GUI
	{
		// The texts of what was drawn in the last frame's OnGUI.
		public static readonly List<string> drawn = new List<string>();

		public static void Box(Rect position, string text, GUIStyle style) => drawn.Add(text);
	}
}
