/*
 * Shows the level-complete screen. Start caches the player controller, the music and the star and
 * button objects by tag, then hides the final menu, and the congratulations menu when m_Dialog2_2
 * is assigned. abrirMenu runs once per scene: it shows the menus, removes stars according to
 * remaining lives, fills the localized labels and starts ShowDialog to pause and animate
 * everything in. Reiniciar, Home and Siguiente each hide the dialog, briefly restore time and load
 * the current level, Intro or the next level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FinPantalla : MonoBehaviour {

	public GEAnim m_Dialog2;
	public GEAnim m_Dialog2_2;
    bool menuAbierto;
    AudioSource musica;
	
	
	GameObject estrella1;
	GameObject estrella2;
	GameObject estrella3;
	GameObject menuFinal;
	GameObject menuCongratulations;
	GameObject BotonInicio;
	GameObject BotonRestart;
	GameObject BotonSiguiente;
	ControlJugador Cjugador;
    GameObject jugador;
    private AudioSource[] sounds;
    // Use this for initialization
    void Awake () {
	}
	
	void Start () {
        jugador = GameObject.FindWithTag("Player");
        Cjugador = jugador.GetComponent<ControlJugador>();
        GameObject CameraObject = GameObject.FindWithTag("MusicaFondo");
        musica = CameraObject.GetComponent<AudioSource>();
		estrella1 = GameObject.FindWithTag("Estrella1");
		estrella2 = GameObject.FindWithTag("Estrella2");
		estrella3 = GameObject.FindWithTag("Estrella3");
		BotonInicio = GameObject.FindWithTag("Inicio");
		BotonRestart = GameObject.FindWithTag("Restart2");
		BotonSiguiente = GameObject.FindWithTag("Siguiente");
		// An assigned m_Dialog2_2 marks the variant with a congratulations panel; every later
		// branch tests the same field.
		if(m_Dialog2_2!=null){
				menuCongratulations  =  GameObject.FindWithTag("MenuCongratulations");
				menuCongratulations.SetActive(false);
		}
		menuFinal  =  GameObject.FindWithTag("MenuFinal");
		menuFinal.SetActive(false);
    }
	void Update () {
	}

    public void HideAllGUIs()
    {
        m_Dialog2.MoveOut(eGUIMove.SelfAndChildren);
    }
	
	  public void HideCongrats()
    {
		if(m_Dialog2_2!=null){
				m_Dialog2_2.MoveOut(eGUIMove.SelfAndChildren);
		}
    }

    public void abrirMenu(int vidas)
    {
        if (!menuAbierto)
        {
			if(m_Dialog2_2!=null){
				menuCongratulations.SetActive(true);
				GameObject.FindWithTag("TextoCreditos1").GetComponent<Text>().text = Variables.textoCongratulations[Variables.idioma];
				GameObject.FindWithTag("TextoCreditos2").GetComponent<Text>().text = Variables.textoCongratulations[Variables.idioma];
				GameObject.FindWithTag("TextoCreditos3").GetComponent<Text>().text = Variables.textoCongratulations2[Variables.idioma];
			}
			menuFinal.SetActive(true);
			// With 8 or more lives all three stars stay, with 4 to 7 two remain, and below 4 only
			// estrella1 is left.
			if (vidas<8){
			estrella3.SetActive(false);
			}
			if(vidas<4){
				estrella2.SetActive(false);
			}
			GameObject.FindWithTag("TextoCompleted").GetComponent<Text>().text = Variables.textoCompleted[Variables.idioma];
			GameObject.FindWithTag("TextoCompleted2").GetComponent<Text>().text = Variables.textoCompleted[Variables.idioma];
			StartCoroutine(ShowDialog());
        }

    }

    IEnumerator ShowDialog()
    {
        musica.Stop();
		if(m_Dialog2_2!=null){
			// Time runs at 0.001 rather than 0 here, so the 0.003 s scaled wait below can still
			// finish; it lasts about 0.003 / 0.001 = 3 real seconds.
			Time.timeScale = 0.001f;
		}else{
			Time.timeScale = 0f;
		}
        menuAbierto = true;
        m_Dialog2.MoveIn(eGUIMove.SelfAndChildren, 10f, 1.5f);
		if(m_Dialog2_2!=null){
			yield return new WaitForSeconds(0.003f);
			
			m_Dialog2_2.MoveIn(eGUIMove.SelfAndChildren, 1.5f, 1f);
			GEAnimSystem.Instance.EnableButton(estrella1.transform, true);
       		GEAnimSystem.Instance.EnableButton(estrella2.transform, true);
        	GEAnimSystem.Instance.EnableButton(estrella3.transform, true);
			GEAnimSystem.Instance.EnableButton(BotonInicio.transform, true);
        	GEAnimSystem.Instance.EnableButton(BotonRestart.transform, true);
			// In the congratulations variant the next-level button is disabled and drawn at half
			// alpha, and time is fully paused afterwards.
			GEAnimSystem.Instance.EnableButton(BotonSiguiente.transform, false);
			ColorBlock colors = BotonSiguiente.GetComponent<Button>().colors;
			colors.normalColor = new Color(255,255,255,0.5f);
			BotonSiguiente.GetComponent<Button>().colors = colors;
			Time.timeScale = 0f;
		}else{
			
			GEAnimSystem.Instance.EnableButton(estrella1.transform, true);
       		GEAnimSystem.Instance.EnableButton(estrella2.transform, true);
        	GEAnimSystem.Instance.EnableButton(estrella3.transform, true);
			GEAnimSystem.Instance.EnableButton(BotonInicio.transform, true);
        	GEAnimSystem.Instance.EnableButton(BotonRestart.transform, true);
			GEAnimSystem.Instance.EnableButton(BotonSiguiente.transform, true);
		}
        yield return new WaitForSeconds(1f);

        
    }

    public void Reiniciar()
    {
		StartCoroutine(Reiniciamos());
    }
	
	/// <summary>
	/// The near-zero time scale turns the 0.001 s wait into about one real second while HideAllGUIs
	/// runs. Normal speed is then restored and "Fase" plus nivelActual is loaded, so level 3
	/// reloads "Fase3".
	/// </summary>
	IEnumerator Reiniciamos() {
            Variables.muriendo = false;
			Time.timeScale = 0.001f;
			GEAnimSystem.Instance.EnableButton(false);
            HideAllGUIs();
			yield return new WaitForSeconds(0.001f);
			Time.timeScale = 1f;
			GEAnimSystem.Instance.LoadLevel("Fase"+Cjugador.nivelActual, 0f);
    }
	
	public void Home()
    {
		StartCoroutine(vamosaHome());
    }
	
	/// <summary>
	/// Same sequence as Reiniciamos, ending at the "Intro" scene.
	/// </summary>
	IEnumerator vamosaHome() {
            Variables.muriendo = false;
			Time.timeScale = 0.001f;
			GEAnimSystem.Instance.EnableButton(false);
            HideAllGUIs();
			yield return new WaitForSeconds(0.001f);
			Time.timeScale = 1f;
			GEAnimSystem.Instance.LoadLevel("Intro", 0f);
    }
	
	public void Siguiente()
    {
		StartCoroutine(LaSiguiente());
    }
	
	/// <summary>
	/// Same sequence, loading the level after the current one; nivelActual 3 loads "Fase4".
	/// </summary>
	IEnumerator LaSiguiente() {
            Variables.muriendo = false;
			Time.timeScale = 0.001f;
			GEAnimSystem.Instance.EnableButton(false);
            HideAllGUIs();
			yield return new WaitForSeconds(0.001f);
			Time.timeScale = 1f;
			GEAnimSystem.Instance.LoadLevel("Fase"+(Cjugador.nivelActual+1), 0f);
    }
}
