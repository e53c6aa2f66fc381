using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JugadorTests
{
	// POC en x 50 sobre un suelo de x 0 a 200, con una pared en 200 y los menus del nivel.
	static ControlJugador Nivel()
	{
		Juego.Carga("Vacio");
		Escenas.Objeto("MusicaFondo").AddComponent<AudioSource>().clip = new AudioClip { name = "nivel" };
		Escenas.Objeto("GEAnimSystem").AddComponent<GEAnimSystem>();
		ControlJugador jugador = Escenas.Jugador(50);
		Escenas.Caja("Suelo", 100, -1, 200, 2);
		Escenas.Caja("Pared", 201, 20, 2, 40);
		Escenas.Menus(jugador, false);
		return jugador;
	}

	static T Disparador<T>(string nombre, float x) where T : MonoBehaviour, new()
	{
		BoxCollider2D caja = Escenas.Caja(nombre, x, 5, 1, 100);
		caja.isTrigger = true;
		return caja.gameObject.AddComponent<T>();
	}

	[Fact]
	public void CorreAcelerandoYSeGiraContraLaPared()
	{
		ControlJugador jugador = Nivel();
		Juego.Corre(0.5f);
		Assert.Equal(50, jugador.transform.position.x);
		jugador.iniciaPersonaje();
		Juego.Corre(1);
		Assert.InRange(jugador.hor, 0.4f, 0.6f);
		Juego.Corre(1.1f);
		Assert.Equal(1, jugador.hor);
		Assert.Equal(20, jugador.GetComponent<Rigidbody2D>().velocity.x);
		Juego.Corre(7);
		Assert.False(jugador.lookingRight);
		Assert.Equal(-1, jugador.hor);
		Assert.Equal(-1, jugador.transform.localScale.x);
		Assert.InRange(jugador.transform.position.x, 150, 199);
		jugador.paraPersonaje();
		Juego.Corre(0.1f);
		Assert.Equal(0, jugador.GetComponent<Rigidbody2D>().velocity.x);
	}

	[Fact]
	public void SaltaDobleSaltaYCaeEnPicadoSiNoSeLoImpiden()
	{
		ControlJugador jugador = Nivel();
		Rigidbody2D cuerpo = jugador.GetComponent<Rigidbody2D>();
		Juego.Corre(0.5f);
		// Bloqueado no salta; desbloqueado, el toque salta (la velocidad de salto es 8).
		void Bloqueo(System.Action<bool> bloquea)
		{
			bloquea(true);
			Juego.Toca();
			Assert.NotEqual(8, cuerpo.velocity.y);
			bloquea(false);
			Juego.Toca();
			Assert.Equal(8, cuerpo.velocity.y);
		}
		Bloqueo(jugador.sinSalto);
		Juego.Corre(0.3f);
		Bloqueo(jugador.sinDobleSalto);
		Juego.Corre(0.3f);
		Juego.Toca();
		Assert.NotEqual(8, cuerpo.velocity.y);
		jugador.sinPicado(true);
		Juego.Toca(2);
		Assert.False(jugador.enPicado);
		jugador.sinPicado(false);
		Juego.Toca(2);
		Assert.True(jugador.enPicado);
		Assert.Equal(-20, cuerpo.velocity.y);
		Juego.Corre(0.5f);
		Assert.False(jugador.enPicado);
		Assert.Equal(1, jugador.transform.position.y, 2);
	}

	[Fact]
	public void SinVidasSeAbreElMenuDeFallo()
	{
		ControlJugador jugador = Nivel();
		jugador.vidas = 2;
		Escenas.Caja("Enemigo", 70, 0.5f, 1, 1).isTrigger = true;
		Escenas.Caja("EnemigoOculto", 90, 0.5f, 1, 1).isTrigger = true;
		jugador.iniciaPersonaje();
		Juego.Corre(2.5f);
		Assert.Equal(1, jugador.vidas);
		Assert.Null(GameObject.FindWithTag("MenuFailed"));
		Juego.Corre(1);
		Assert.Equal(0, jugador.vidas);
		Assert.True(Variables.muriendo);
		Assert.NotNull(GameObject.FindWithTag("MenuFailed"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void LaVictoriaGuardaLasMejoresEstrellasYAbreElSiguienteNivel()
	{
		Juego.BorraPartida();
		ControlJugador jugador = Nivel();
		jugador.nivelActual = 2;
		Juego.Corre(0.1f);
		jugador.iniciaPersonaje();
		jugador.vidas = 4;
		jugador.Victoria(null);
		Assert.Equal(0, jugador.hor);
		Assert.NotNull(GameObject.FindWithTag("MenuFinal"));
		Assert.Equal("2", SaveGameSystem.LoadGame("poc").estrellasNivel[2]);
		Assert.Equal("3", SaveGameSystem.LoadGame("poc").nivel);
		jugador.nivelActual = 1;
		jugador.vidas = 8;
		jugador.Victoria(null);
		jugador.nivelActual = 2;
		jugador.vidas = 3;
		jugador.Victoria(null);
		SaveGame partida = SaveGameSystem.LoadGame("poc");
		Assert.Equal("032", string.Concat(partida.estrellasNivel).Substring(0, 3));
		Assert.Equal("3", partida.nivel);
	}

	[Fact]
	public void AlEmpezarLaVueltaSeOcultaLoSecretoYVuelveLaGravedad()
	{
		ControlJugador jugador = Nivel();
		Image pausa = Escenas.Objeto("BotonPausa").AddComponent<Image>();
		Image vidas = Escenas.Objeto("ImagenVidas").AddComponent<Image>();
		pausa.color = vidas.color = new Color(1, 1, 1, 0.2f);
		List<GameObject> ocultos = new List<GameObject>();
		foreach (string tag in new[] { "SueloOculto0", "SueloOculto1", "SueloOculto2", "SueloOculto3", "SueloOculto4", "SueloOculto5",
			"ParedOcultaDerecha", "ParedOcultaJefe", "ParedOcultaIzquierda", "Flecha1", "Flecha2", "Flecha3", "Flecha4", "Flecha5",
			"Flecha6", "Flecha7", "Flecha8", "Flecha9", "Racha1", "Racha2", "Racha3", "Racha4", "Racha5", "EnemigoOculto", "EnemigoOculto" })
			ocultos.Add(Escenas.Objeto(tag, 0, 100));
		Disparador<CambiaGravedad>("AntiGravedad", 60).gameObject.tag = "AntiGravedad";
		Disparador<TriggerInicio>("Inicio", 80);
		jugador.iniciaPersonaje();
		Juego.Corre(1.5f);
		Assert.True(jugador.GetComponent<Rigidbody2D>().gravityScale < 0);
		Juego.Corre(1);
		Assert.Equal(1, jugador.GetComponent<Rigidbody2D>().gravityScale);
		Assert.All(ocultos, oculto => Assert.False(oculto.activeSelf));
		Assert.Equal(1, pausa.color.a);
		Assert.Equal(1, vidas.color.a);
	}

	[Fact]
	public void ElPuntoDeGuardadoEmpiezaLaPersecucion()
	{
		ControlJugador jugador = Nivel();
		List<GameObject> suelos = new List<GameObject>();
		foreach (string tag in new[] { "SueloOculto2", "SueloOculto3", "SueloOculto4", "SueloOculto5", "SueloOculto6", "ParedOcultaJefe" })
			suelos.Add(Escenas.Objeto(tag, 0, 100));
		GameObject pared = Escenas.Objeto("ParedOcultaDerecha", 0, 100);
		Animator enemigo = Escenas.Objeto("Gusano").AddComponent<Animator>();
		Animator enemigo2 = Escenas.Objeto("Gusano2").AddComponent<Animator>();
		TriggerGuardado1 guardado = Disparador<TriggerGuardado1>("Guardado", 70);
		guardado.activarEnemigo = enemigo.gameObject;
		guardado.Musica = new AudioClip { name = "escape" };
		Disparador<FinEscape>("FinEscape", 110);
		Disparador<TriggerGuardado1>("Guardado2", 140).activarEnemigo = enemigo2.gameObject;
		Juego.Corre(0.1f);
		pared.SetActive(false);
		Variables.musica = 0.7f;
		jugador.iniciaPersonaje();
		Juego.Corre(3);
		Assert.True(Variables.introEscape);
		Assert.All(suelos, suelo => Assert.False(suelo.activeSelf));
		Assert.True(pared.activeSelf);
		Assert.False(jugador.primerSusto);
		Assert.Equal(0, jugador.hor);
		Assert.Equal(0, enemigo.GetFloat("Speed"));
		Assert.Equal("escape", Juego.Busca<AudioSource>("MusicaFondo").clip.name);
		Assert.Equal(0.7f, Juego.Busca<AudioSource>("MusicaFondo").volume);
		Juego.Corre(1);
		Assert.Equal(1, enemigo.GetFloat("Speed"));
		Assert.Equal(1, jugador.hor);
		Juego.Corre(4);
		Assert.True(Variables.introEscape);
		Assert.Equal(1, enemigo2.GetFloat("Speed"));
	}

	[Fact]
	public void ElFinalDelNivelFlechaGusanoYFinDeFase()
	{
		ControlJugador jugador = Nivel();
		GameObject flecha = Escenas.Objeto("Flecha3", 0, 100);
		Disparador<FlechaOculta>("FlechaOculta", 60).numeroFlecha = "3";
		TriggerGusano gusano = Disparador<TriggerGusano>("Gusano", 90);
		gusano.enemigo = Escenas.Objeto("EnemigoGusano");
		gusano.Musica = new AudioClip { name = "gusano" };
		Disparador<FinFase3>("FinFase3", 130);
		Juego.Corre(0.1f);
		flecha.SetActive(false);
		Variables.introEscape = true;
		jugador.iniciaPersonaje();
		Juego.Corre(3.5f);
		Assert.True(flecha.activeSelf);
		Assert.False(Variables.introEscape);
		Assert.False(gusano.enemigo.activeSelf);
		Assert.True(Juego.Busca<AudioSource>("MusicaFondo").isPlaying);
		Assert.Equal("gusano", Juego.Busca<AudioSource>("MusicaFondo").clip.name);
		Assert.True(jugador.lookingRight);
		Juego.Corre(2);
		Assert.False(jugador.lookingRight);
		Assert.Equal(0, jugador.hor);
		Assert.InRange(jugador.transform.position.x, 128, 132);
	}

	[Fact]
	public void ElMarcadorDibujaLaVida()
	{
		Juego.Carga("Fase0");
		Juego.Corre(0.1f);
		Assert.Equal(new[] { "LIFE" }, GUI.drawn);
	}
}
