using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;

// La parte de Unity que hace el editor: cada escena en su forma mas simple, con los objetos que los
// scripts buscan por tag (el tag es el nombre), sus componentes y los campos del inspector.
// Los sprites y clips van en blanco: solo tienen nombre.
public static class Escenas {

	public static readonly List<GameObject> objetos = new List<GameObject>();

	public static bool Construye (string nombre) {
		objetos.Clear();
		switch (nombre) {
			case "Vinetas": Vinetas(); break;
			case "Fase0": Fase0(); break;
			case "Intro": Intro(); break;
			default: return false;
		}
		Objeto("GEAnimSystem").AddComponent<GEAnimSystem>();
		return true;
	}

	// El comic de la intro.
	static void Vinetas () {
		GameObject camara = Objeto("Camara");
		camara.AddComponent<AudioSource>().clip = new AudioClip { name = "intro" };
		VinetasIntro intro = camara.AddComponent<VinetasIntro>();
		intro.fondoVinetas = Panel("FondoVinetas");
		intro.vineta1 = Panel("Vineta1");
		intro.vineta2 = Panel("Vineta2");
		intro.vineta3 = Panel("Vineta3");
		intro.superPoc = Panel("SuperPoc");
		intro.loading = Panel("Loading");
		Texto("TextoLoading", intro.loading.gameObject);
	}

	// El tutorial: un suelo entre dos paredes, de x 0 a 430, y sus enemigos.
	static void Fase0 () {
		AudioSource musica = Objeto("MusicaFondo").AddComponent<AudioSource>();
		musica.clip = new AudioClip { name = "tutorial" };
		ControlJugador jugador = Jugador(150);
		Caja("Suelo", 215, -1, 440, 2);
		Caja("ParedIzquierda", -1, 20, 2, 40);
		Caja("ParedDerecha", 431, 20, 2, 40);
		Caja("Enemigo2", 380, 0.5f, 1, 1).isTrigger = true;
		Caja("Enemigo", 200, 0.5f, 1, 1).isTrigger = true;
		Caja("EnemigoAlto", 250, 2, 1, 4).isTrigger = true;
		Caja("EnemigoAlto2", 200, 2, 1, 4).isTrigger = true;
		GameObject tutorial = Objeto("Tutorial");
		tutorial.AddComponent<AudioSource>();
		tutorial.AddComponent<global::Fase0>();
		Bocadillos bocadillos = tutorial.AddComponent<Bocadillos>();
		bocadillos.bocadillo = Panel("Bocadillo");
		Texto("BocadilloTexto", bocadillos.bocadillo.gameObject);
		bocadillos.boton = Panel("BotonBocadillo");
		bocadillos.boton.gameObject.AddComponent<Button>().onClick.AddListener(bocadillos.siguienteBocadillo);
		tutorial.AddComponent<UserInterfaceGraphics>();
		Menus(jugador, false);
		musica.Play();
	}

	// La seleccion de nivel.
	static void Intro () {
		CargaPartida carga = Objeto("Canvas").AddComponent<CargaPartida>();
		carga.boton0 = new Sprite { name = "boton0" };
		carga.boton1 = new Sprite { name = "boton1" };
		carga.boton2 = new Sprite { name = "boton2" };
		carga.boton3 = new Sprite { name = "boton3" };
		for (int i = 0; i < 15; i++) {
			Boton("N" + i, null, null);
		}
	}

	// Los menus de fin de nivel (con el de felicidades en el ultimo) y de fallo.
	public static void Menus (ControlJugador jugador, bool ultimoNivel) {
		GameObject menus = Objeto("Menus");
		FinPantalla fin = menus.AddComponent<FinPantalla>();
		FinFailed fallo = menus.AddComponent<FinFailed>();
		jugador.finPantalla = fin;
		jugador.finFailed = fallo;
		fin.m_Dialog2 = Panel("MenuFinal");
		GameObject menu = fin.m_Dialog2.gameObject;
		Objeto("Estrella1", -100, 0, menu);
		Objeto("Estrella2", 0, 0, menu);
		Objeto("Estrella3", 100, 0, menu);
		Texto("TextoCompleted", menu);
		Texto("TextoCompleted2", menu);
		Boton("Restart2", menu, fin.Reiniciar);
		Boton("Inicio", menu, fin.Home);
		Boton("Siguiente", menu, fin.Siguiente);
		if (ultimoNivel) {
			fin.m_Dialog2_2 = Panel("MenuCongratulations");
			Texto("TextoCreditos1", fin.m_Dialog2_2.gameObject);
			Texto("TextoCreditos2", fin.m_Dialog2_2.gameObject);
			Texto("TextoCreditos3", fin.m_Dialog2_2.gameObject);
		}
		fallo.m_Dialog3 = Panel("MenuFailed");
		Texto("TextoFailed", fallo.m_Dialog3.gameObject);
		Texto("TextoFailed2", fallo.m_Dialog3.gameObject);
		Boton("Inicio2", fallo.m_Dialog3.gameObject, fin.Home);
		Boton("Restart3", fallo.m_Dialog3.gameObject, fin.Reiniciar);
	}

	public static ControlJugador Jugador (float x) {
		GameObject jugador = Caja("Player", x, 1, 1, 2).gameObject;
		jugador.AddComponent<Rigidbody2D>();
		jugador.AddComponent<Animator>();
		return jugador.AddComponent<ControlJugador>();
	}

	public static GameObject Objeto (string nombre, float x = 0, float y = 0, GameObject padre = null) {
		GameObject objeto = new GameObject(nombre);
		objeto.tag = nombre;
		objeto.transform.parent = padre?.transform;
		objeto.transform.localPosition = new Vector3(x, y);
		objetos.Add(objeto);
		return objeto;
	}

	public static BoxCollider2D Caja (string nombre, float x, float y, float ancho, float alto) {
		BoxCollider2D caja = Objeto(nombre, x, y).AddComponent<BoxCollider2D>();
		caja.size = new Vector2(ancho, alto);
		return caja;
	}

	// Un panel de la interfaz en el centro de la pantalla; empieza fuera y entra con MoveIn.
	static GEAnim Panel (string nombre) {
		return Objeto(nombre, Screen.width / 2, Screen.height / 2).AddComponent<GEAnim>();
	}

	static Text Texto (string nombre, GameObject padre) {
		return Objeto(nombre, 0, 0, padre).AddComponent<Text>();
	}

	static void Boton (string nombre, GameObject padre, UnityAction accion) {
		GameObject boton = Objeto(nombre, 0, 0, padre);
		boton.AddComponent<Image>();
		boton.AddComponent<Button>().onClick.AddListener(accion);
		Texto(nombre + "Texto", boton).gameObject.tag = "Untagged";
	}
}
