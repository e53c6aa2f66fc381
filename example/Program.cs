using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

// El arranque: hace de Unity. Empieza en el comic de la intro, corre los fotogramas y lee de la
// entrada, una linea cada una, lo que hace el jugador en un segundo de juego (reloj sin escalar):
//   12.5 tap        un toque            12.5 tap2         un toque con dos dedos
//   3 hold 4        un toque de 4 s     40 press <Tag>    pulsa el boton con ese tag
// Escribe lo que el jugador ve y oye, y para unos segundos despues de la ultima entrada.
public static class Program {

	const float Fotograma = 0.02f;

	class Estado {
		public string visto, candidato;
		public float desde;
		public bool mostrado;
	}

	public static void Main () {
		Juega(Console.In, Console.Out);
	}

	public static void Juega (TextReader entrada, TextWriter salida) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		List<string[]> acciones = new List<string[]>();
		for (string linea = entrada.ReadLine(); linea != null; linea = entrada.ReadLine()) {
			if (linea.Trim().Length > 0 && !linea.StartsWith("#")) {
				acciones.Add(linea.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries));
			}
		}
		acciones = acciones.OrderBy(a => float.Parse(a[0])).ToList();
		float fin = Time.unscaledTime + (acciones.Count > 0 ? float.Parse(acciones.Last()[0]) : 0) + 5;
		float inicio = Time.unscaledTime;
		Action<string> escribe = texto => salida.WriteLine("{0,8:0.00}  {1}", Time.unscaledTime - inicio, texto);
		Dictionary<GameObject, Estado> estados = new Dictionary<GameObject, Estado>();
		bool termina = false;
		UnityEngine.Events.UnityAction<Scene, LoadSceneMode> alCargar = (escena, modo) => {
			estados.Clear();
			if (!Escenas.Construye(escena.name)) {
				escribe("there is no build for scene " + escena.name + ": the run ends");
				termina = true;
			}
		};
		Host.Say += escribe;
		SceneManager.sceneLoaded += alCargar;
		try {
			SceneManager.LoadScene("Vinetas");
			TouchPhase? fase = null;
			int dedos = 0;
			float suelta = 0;
			float escala = Time.timeScale;
			string gui = "";
			while (!termina && Time.unscaledTime < fin) {
				while (acciones.Count > 0 && float.Parse(acciones[0][0]) + inicio <= Time.unscaledTime) {
					string[] accion = acciones[0];
					acciones.RemoveAt(0);
					if (accion[1] == "press") {
						Pulsa(accion[2], escribe);
					} else {
						dedos = accion[1] == "tap2" ? 2 : 1;
						suelta = Time.unscaledTime + (accion[1] == "hold" ? float.Parse(accion[2]) : 0);
						fase = TouchPhase.Began;
					}
				}
				Input.touches = fase == null ? new Touch[0] : Enumerable.Repeat(new Touch { phase = fase.Value }, dedos).ToArray();
				Host.Frame(Fotograma);
				fase = fase == null || fase == TouchPhase.Ended ? (TouchPhase?) null : Time.unscaledTime >= suelta ? TouchPhase.Ended : TouchPhase.Stationary;
				if (Time.timeScale != escala) {
					escala = Time.timeScale;
					escribe("time runs x" + escala);
				}
				if (string.Join(", ", GUI.drawn) != gui) {
					gui = string.Join(", ", GUI.drawn);
					escribe("GUI draws: " + (gui == "" ? "nothing" : gui));
				}
				Mira(estados, escribe);
			}
		} finally {
			Host.Say -= escribe;
			SceneManager.sceneLoaded -= alCargar;
			Input.touches = new Touch[0];
		}
	}

	// Pulsa un boton que se ve y se puede pulsar.
	static void Pulsa (string tag, Action<string> escribe) {
		GameObject objeto = GameObject.FindWithTag(tag);
		Button boton = objeto?.GetComponent<Button>();
		if (boton == null || !boton.interactable || !Visible(Describe(objeto))) {
			escribe("press " + tag + ": no such button on screen");
			return;
		}
		escribe("press " + tag);
		boton.onClick.Invoke();
	}

	// Escribe cada cambio que se ve en un objeto con tag, cuando lleva 0.2 s quieto. Lo que se
	// oculta solo se dice si antes se dijo que se veia, y no si se oculta con su padre.
	static void Mira (Dictionary<GameObject, Estado> estados, Action<string> escribe) {
		foreach (GameObject objeto in Escenas.objetos) {
			if (objeto.CompareTag("Untagged")) {
				continue;
			}
			string ahora = Describe(objeto);
			if (!estados.TryGetValue(objeto, out Estado estado)) {
				estados[objeto] = new Estado { visto = ahora, candidato = ahora };
			} else if (ahora != estado.candidato) {
				estado.candidato = ahora;
				estado.desde = Time.unscaledTime;
			} else if (ahora != estado.visto && Time.unscaledTime - estado.desde >= 0.2f) {
				estado.visto = ahora;
				Transform padre = objeto.transform.parent;
				if (Visible(ahora) || estado.mostrado && (padre == null || Visible(Describe(padre.gameObject)))) {
					escribe(objeto.name + ": " + ahora);
				}
				estado.mostrado = Visible(ahora);
			}
		}
	}

	static bool Visible (string descripcion) {
		return descripcion != "hidden" && descripcion != "off screen";
	}

	static string Describe (GameObject objeto) {
		if (!objeto.activeInHierarchy) {
			return "hidden";
		}
		if (objeto.transform.position.y > Screen.height) {
			return "off screen";
		}
		Text texto = objeto.GetComponent<Text>();
		Button boton = objeto.GetComponent<Button>();
		ControlJugador jugador = objeto.GetComponent<ControlJugador>();
		if (texto != null) {
			return "\"" + texto.text.Replace("\n", "\\n") + "\" (size " + texto.fontSize + ")";
		}
		if (boton != null) {
			Sprite sprite = objeto.GetComponent<Image>()?.sprite;
			return "button " + (sprite?.name ?? "blank") + " \"" + objeto.GetComponentInChildren<Text>()?.text + "\"" + (boton.interactable ? "" : ", not interactable");
		}
		return jugador != null ? jugador.vidas + " lives" : "shown";
	}
}
