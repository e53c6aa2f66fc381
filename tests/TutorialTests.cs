/*
 * Runs the sample tutorial script through Program.Juega and checks its printed log, then tests
 * speeding up the intro by holding a finger and typing the speech bubble in the chosen language.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests
{
	[Fact]
	public void ElEjemploJuegaElTutorialHastaLaSeleccionDeNivel()
	{
		Juego.BorraPartida();
		Juego.Carga("Vacio");
		StringWriter salida = new StringWriter();
		Program.Juega(new StringReader(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "tutorial.txt"))), salida);
		// The first ten characters of each output line are dropped before comparing, and lines of
		// ten or fewer characters become empty.
		string[] lineas = salida.ToString().Split('\n').Select(linea => linea.Length > 10 ? linea.Substring(10).TrimEnd() : "").ToArray();
		string[] esperadas = {
			"scene Vinetas loaded", "TextoLoading: \"Loading...\" (size 90)", "scene Fase0 loaded", "time runs x3",
			"BocadilloTexto: \"This is POC.\" (size 60)", "press BotonBocadillo", "BotonBocadillo: off screen", "Enemigo2: shown", "Enemigo: shown",
			"EnemigoAlto: shown", "EnemigoAlto2: shown", "BocadilloTexto: \"5\" (size 150)", "BocadilloTexto: \"1\" (size 150)",
			"BocadilloTexto: \"0\" (size 150)", "stops tutorial", "Estrella3: shown", "TextoCompleted: \"COMPLETED\" (size 14)",
			"press Inicio", "scene Intro loaded", "N0: button boton3 \"0\"", "N1: button boton0 \"1\"", "N2: button blank \"\", not interactable" };
		int vista = 0;
		foreach (string esperada in esperadas)
		{
			// Each search starts at the previous match, so the expected lines must appear in this
			// order, with any other lines allowed between them.
			vista = Array.IndexOf(lineas, esperada, vista);
			Assert.True(vista >= 0, esperada + "\n" + salida);
		}
		// No line ending in " lives" may be printed anywhere in the run.
		Assert.DoesNotContain(lineas, linea => linea.EndsWith(" lives"));
	}

	[Fact]
	public void MantenerElDedoAceleraLaIntro()
	{
		Juego.Carga("Fase0");
		Juego.Toca();
		// A held touch does not speed things up at once; only after 0.2 seconds of holding does
		// the time scale go to 3, and lifting the finger sets it back to 1.
		Juego.Toca(1, TouchPhase.Stationary);
		Assert.Equal(1, Time.timeScale);
		Juego.Corre(0.2f);
		Juego.Toca(1, TouchPhase.Stationary);
		Assert.Equal(3, Time.timeScale);
		Juego.Toca(1, TouchPhase.Ended);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ElBocadilloSeEscribeEnElIdiomaElegido()
	{
		Juego.Carga("Fase0");
		Variables.idioma = 1;
		Juego.Corre(0.5f);
		Text texto = Juego.Busca<Text>("BocadilloTexto");
		// After 0.5 seconds the bubble holds only the start of the Spanish text, and after 2
		// seconds in all it holds the whole text.
		Assert.StartsWith(texto.text, Variables.textoTutorial1[1]);
		Assert.NotEqual(Variables.textoTutorial1[1], texto.text);
		Juego.Corre(1.5f);
		Assert.Equal(Variables.textoTutorial1[1], texto.text);
		Assert.Equal(40, texto.fontSize);
	}
}
