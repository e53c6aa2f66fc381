using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is global, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays Unity's part for the tests: loads the example's scenes (an unknown name gives an empty
// one), runs frames and touches the screen.
public static class Juego
{
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void Inicia()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "superpoc-tests-" + Guid.NewGuid());
	}

	public static void Carga(string escena)
	{
		Time.timeScale = 1;
		Variables.idioma = 0;
		Variables.musica = 1;
		Variables.muriendo = false;
		Variables.introEscape = false;
		UnityAction<Scene, LoadSceneMode> construye = (cargada, modo) => Escenas.Construye(cargada.name);
		SceneManager.sceneLoaded += construye;
		SceneManager.LoadScene(escena);
		Host.Frame(0.02f);
		SceneManager.sceneLoaded -= construye;
	}

	public static void Corre(float segundos)
	{
		for (float t = 0; t < segundos; t += 0.02f) Host.Frame(0.02f);
	}

	public static void Toca(int dedos = 1, TouchPhase fase = TouchPhase.Began)
	{
		Input.touches = Enumerable.Repeat(new Touch { phase = fase }, dedos).ToArray();
		Host.Frame(0.02f);
		Input.touches = new Touch[0];
	}

	public static void BorraPartida() => File.Delete(Path.Combine(Application.persistentDataPath, "poc.sav"));

	public static T Busca<T>(string tag) where T : class => GameObject.FindWithTag(tag).GetComponentInChildren<T>();

	public static bool EnPantalla(string tag) => GameObject.FindWithTag(tag).transform.position.y <= Screen.height;
}
