/*
 * Tests how the Intro scene reads and writes the "poc" save and how the level buttons show each
 * level's stars and locked state.
 */
using UnityEngine.UI;
using Xunit;

public class PartidaTests
{
	[Fact]
	public void LaPrimeraVezGuardaLaPartidaPorDefecto()
	{
		// The save is deleted first, so loading Intro must create the default one checked below.
		Juego.BorraPartida();
		Juego.Carga("Intro");
		Juego.Corre(0.1f);
		SaveGame partida = SaveGameSystem.LoadGame("poc");
		Assert.Equal("Poc", partida.jugador);
		Assert.Equal("0", partida.estrellas);
		Assert.Equal("0", partida.nivel);
		Assert.Equal(1, partida.volumenMusica);
		Assert.Equal(1, partida.volumenEfectos);
		Assert.Equal(0, partida.idioma);
		Assert.Equal(new string('0', 15), string.Concat(partida.estrellasNivel));
		for (int i = 0; i < 15; i++)
		{
			// Only level 0 is unlocked on a fresh save: it shows sprite boton0 and text "0", while
			// the other 14 have no sprite, no text and cannot be pressed.
			Assert.Equal(i == 0 ? "boton0" : null, Juego.Busca<Image>("N" + i).sprite?.name);
			Assert.Equal(i == 0, Juego.Busca<Button>("N" + i).interactable);
			Assert.Equal(i == 0 ? "0" : "", Juego.Busca<Text>("N" + i).text);
		}
	}

	[Fact]
	public void LaSeleccionDeNivelMuestraLoGuardado()
	{
		SaveGame guardada = new SaveGame { nivel = "3", volumenMusica = 0.5f, volumenEfectos = 0.25f, idioma = 1 };
		guardada.estrellasNivel[0] = "1";
		guardada.estrellasNivel[1] = "2";
		guardada.estrellasNivel[2] = "3";
		SaveGameSystem.SaveGame(guardada, "poc");
		Juego.Carga("Intro");
		Juego.Corre(0.1f);
		Assert.Equal(0.5f, Variables.musica);
		Assert.Equal(0.25f, Variables.sonido);
		Assert.Equal(1, Variables.idioma);
		// Levels 0 to 2 saved with 1, 2 and 3 stars show boton1 to boton3, level 3 (the saved
		// nivel) is open with boton0, and level 4 stays locked.
		string[] sprites = { "boton1", "boton2", "boton3", "boton0", null };
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(sprites[i], Juego.Busca<Image>("N" + i).sprite?.name);
			Assert.Equal(i < 4, Juego.Busca<Button>("N" + i).interactable);
			Assert.Equal(i < 4 ? i.ToString() : "", Juego.Busca<Text>("N" + i).text);
		}
	}
}
