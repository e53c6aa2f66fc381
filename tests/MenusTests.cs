/*
 * Tests the intro comic and the end-of-level menus by loading a scene with Juego, advancing time
 * with Juego.Corre, and checking the texts, stars, music, time scale and active scene that result.
 * The Tutorial helper opens the first level and returns its FinPantalla, so each menu test starts
 * from a level with no end menu showing. Language is set through Variables.idioma before the code
 * that writes the texts runs, and the expected strings are picked for that index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenusTests
{
	[Theory]
	[InlineData(0, "Loading...", 90)]
	[InlineData(1, "Cargando...", 80)]
	public void ElComicDeLaIntroCargaElTutorial(int idioma, string texto, int fuente)
	{
		List<string> oido = new List<string>();
		Juego.Carga("Vinetas");
		// The handler is attached only for the first second, so oido holds just the sound messages
		// from the comic's start.
		Host.Say += oido.Add;
		Variables.idioma = idioma;
		Variables.musica = 0.5f;
		Juego.Corre(1);
		Host.Say -= oido.Add;
		Assert.Equal(texto, Juego.Busca<Text>("TextoLoading").text);
		Assert.Equal(fuente, Juego.Busca<Text>("TextoLoading").fontSize);
		Assert.Equal(new[] { "plays intro once at volume 0.5" }, oido);
		foreach (string panel in new[] { "FondoVinetas", "Vineta1", "Vineta2", "Vineta3", "SuperPoc", "Loading" })
			Assert.True(Juego.EnPantalla(panel), panel);
		// After the first second, 13.9 more seconds (14.9 in all) leave Vinetas active, and 0.2
		// more (15.1) reach Fase0, so the switch is expected between those two times.
		Juego.Corre(13.9f);
		Assert.Equal("Vinetas", SceneManager.GetActiveScene().name);
		Juego.Corre(0.2f);
		Assert.Equal("Fase0", SceneManager.GetActiveScene().name);
	}

	static FinPantalla Tutorial()
	{
		Juego.Carga("Fase0");
		Juego.Corre(0.1f);
		Assert.Null(GameObject.FindWithTag("MenuFinal"));
		Assert.Null(GameObject.FindWithTag("MenuFailed"));
		return Juego.Busca<FinPantalla>("Menus");
	}

	[Theory]
	[InlineData(0, 8, "COMPLETED", true, true)]
	[InlineData(1, 7, "COMPLETADO", true, false)]
	[InlineData(0, 3, "COMPLETED", false, false)]
	public void ElMenuDeFinDeNivelMuestraLasEstrellasPorVidas(int idioma, int vidas, string texto, bool estrella2, bool estrella3)
	{
		FinPantalla fin = Tutorial();
		Variables.idioma = idioma;
		// Expected stars follow the first value: 8 lives gives both stars, 7 gives only Estrella2,
		// 3 gives neither, so the second call with 10 must not change them.
		fin.abrirMenu(vidas);
		fin.abrirMenu(10);
		Assert.Equal(texto, Juego.Busca<Text>("TextoCompleted").text);
		Assert.Equal(texto, Juego.Busca<Text>("TextoCompleted2").text);
		Assert.Equal(estrella2, GameObject.FindWithTag("Estrella2") != null);
		Assert.Equal(estrella3, GameObject.FindWithTag("Estrella3") != null);
		Assert.False(Juego.Busca<AudioSource>("MusicaFondo").isPlaying);
		// Time.timeScale is 0 here, yet the menu is still expected to appear once Corre advances
		// 11.6 seconds.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Juego.EnPantalla("MenuFinal"));
		Juego.Corre(11.6f);
		Assert.True(Juego.EnPantalla("MenuFinal"));
		foreach (string boton in new[] { "Inicio", "Restart2", "Siguiente" })
			Assert.True(Juego.Busca<Button>(boton).interactable, boton);
	}

	[Theory]
	[InlineData("Restart2", "Fase0")]
	[InlineData("Inicio", "Intro")]
	[InlineData("Siguiente", "Fase1")]
	public void LosBotonesDelMenuCarganSuEscena(string boton, string escena)
	{
		FinPantalla fin = Tutorial();
		fin.abrirMenu(10);
		Juego.Corre(11.6f);
		Juego.Busca<Button>(boton).onClick.Invoke();
		// About 1.2 seconds after the click, the target scene is expected to be active and time
		// scale back at 1.
		Juego.Corre(1.2f);
		Assert.Equal(escena, SceneManager.GetActiveScene().name);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ElUltimoNivelFelicita()
	{
		// The last-level setup is built by hand on an empty scene, adding the music source and
		// GEAnimSystem that the menus look up.
		Juego.Carga("Vacio");
		Escenas.Objeto("MusicaFondo").AddComponent<AudioSource>();
		Escenas.Objeto("GEAnimSystem").AddComponent<GEAnimSystem>();
		Escenas.Menus(Escenas.Jugador(0), true);
		Juego.Corre(0.1f);
		Assert.Null(GameObject.FindWithTag("MenuCongratulations"));
		Variables.idioma = 1;
		Juego.Busca<FinPantalla>("Menus").abrirMenu(10);
		Assert.Equal("FELICIDADES", Juego.Busca<Text>("TextoCreditos1").text);
		Assert.Equal(Variables.textoCongratulations2[1], Juego.Busca<Text>("TextoCreditos3").text);
		Juego.Corre(12);
		Assert.True(Juego.EnPantalla("MenuCongratulations"));
		Assert.True(Juego.EnPantalla("MenuFinal"));
		Assert.Equal(0, Time.timeScale);
		// On the last level there is no next level, so Siguiente is disabled and drawn at half
		// alpha while Inicio stays usable.
		Assert.False(Juego.Busca<Button>("Siguiente").interactable);
		Assert.Equal(0.5f, Juego.Busca<Button>("Siguiente").colors.normalColor.a);
		Assert.True(Juego.Busca<Button>("Inicio").interactable);
	}

	[Theory]
	[InlineData(0, "FAILED")]
	[InlineData(1, "HAS FALLADO")]
	public void ElMenuDeFallo(int idioma, string texto)
	{
		Tutorial();
		Variables.idioma = idioma;
		FinFailed fallo = Juego.Busca<FinFailed>("Menus");
		// Buttons are disabled first, so the checks below prove that opening the fail menu turns
		// Inicio2 and Restart3 back on.
		GEAnimSystem.Instance.EnableButton(false);
		fallo.abrirMenu();
		Assert.Equal(texto, Juego.Busca<Text>("TextoFailed").text);
		Assert.Equal(texto, Juego.Busca<Text>("TextoFailed2").text);
		Assert.False(Juego.Busca<AudioSource>("MusicaFondo").isPlaying);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Juego.Busca<Button>("Inicio2").interactable);
		Assert.True(Juego.Busca<Button>("Restart3").interactable);
		Juego.Corre(0.1f);
		Assert.True(Juego.EnPantalla("MenuFailed"));
		// After HideAllGUIs the fail menu is expected to be off screen within 1.1 seconds.
		fallo.HideAllGUIs();
		Juego.Corre(1.1f);
		Assert.False(Juego.EnPantalla("MenuFailed"));
	}
}
