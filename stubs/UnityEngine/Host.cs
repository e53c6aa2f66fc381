// Plain stand-in for the Unity engine (stubs/UnityEngine), not Unity's code: the frame as Unity
// runs it, coroutines, time, touch input, screen, files and scene loading. Host.Frame and
// Host.Say are the stand-in's own: the host (the example or a test) calls Frame for each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingScene;

		// What the player hears and the scenes that load, as the engine would play and show them.
		public static Action<string> Say = text => { };

		internal class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double until;
			public bool realtime;
		}

		// One frame: Start for new behaviours, 2D physics, Update, coroutines, OnGUI, then a scene load.
		public static void Frame(float seconds)
		{
			Time.unscaledDeltaTime = seconds;
			Time.unscaledClock += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.clock += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
				if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
				if (body.gameObject.activeInHierarchy) body.Step(Time.deltaTime);
			SendAll("Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
				if (!coroutine.owner.gameObject.activeInHierarchy) coroutines.Remove(coroutine);
				else if ((coroutine.realtime ? Time.unscaledClock : Time.clock) >= coroutine.until - 1e-5) // slack for rounding
				{
					coroutines.Remove(coroutine);
					Run(coroutine);
				}
			GUI.drawn.Clear();
			SendAll("OnGUI");
			if (pendingScene == null) return;
			objects.Clear();
			coroutines.Clear();
			SceneManager.active.name = pendingScene;
			pendingScene = null;
			Say("scene " + SceneManager.active.name + " loaded");
			SceneManager.Loaded();
		}

		static void SendAll(string message)
		{
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
				if (behaviour.started && behaviour.gameObject.activeInHierarchy) Send(behaviour, message);
		}

		internal static void Send(GameObject target, string message, object argument)
		{
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToArray()) Send(behaviour, message, argument);
		}

		internal static void Send(Component target, string message, params object[] arguments)
		{
			(Type, string) key = (target.GetType(), message);
			if (!messages.TryGetValue(key, out MethodInfo method))
				messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}

		internal static void Run(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext()) return;
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.realtime = wait is WaitForSecondsRealtime;
			coroutine.until = (coroutine.realtime ? Time.unscaledClock : Time.clock) + (wait == null ? 0 : wait.seconds);
			coroutines.Add(coroutine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForSecondsRealtime : WaitForSeconds
	{
		public WaitForSecondsRealtime(float seconds) : base(seconds) { }
	}

	public static class Time
	{
		// Kept in double, as Unity does, so that long runs keep small steps.
		internal static double clock, unscaledClock;
		public static float timeScale = 1;
		public static float time => (float)clock;
		public static float deltaTime { get; internal set; }
		public static float unscaledTime => (float)unscaledClock;
		public static float unscaledDeltaTime { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		// The host sets the touches of each frame.
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
	}

	public static class Screen
	{
		public static int width => 1920;
		public static int height => 1080;
	}

	public static class Application
	{
		static string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SuperPOC");

		// The host may point it at another folder.
		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(folder); return folder; }
			set { folder = value; }
		}
	}

	public static class Resources
	{
		// Nothing is loaded from asset bundles here, so there is nothing to unload.
		public static void UnloadUnusedAssets() { }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		internal static Scene active;

		// The host builds the new scene's objects when it is told.
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() => active;

		// As in Unity, the scene changes at the end of the frame.
		public static void LoadScene(string sceneName) => Host.pendingScene = sceneName;

		internal static void Loaded() => sceneLoaded?.Invoke(active, LoadSceneMode.Single);
	}
}
