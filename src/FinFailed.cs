/*
 * Shows the level-failed dialog. Start caches the music source and two buttons by tag, then hides
 * the MenuFailed object. abrirMenu reactivates that object, writes the localized failure text into
 * two labels and runs ShowDialog. ShowDialog stops the music, pauses time, slides the dialog in
 * and enables both buttons. menuAbierto makes any later abrirMenu call do nothing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FinFailed : MonoBehaviour {

	public GEAnim m_Dialog3;
    bool menuAbierto;
    AudioSource musica;

        GameObject BotonInicio;
        GameObject BotonRestart;
        GameObject menuFailed;
    // Use this for initialization
    void Awake () {
	}
	
	void Start () {
        GameObject CameraObject = GameObject.FindWithTag("MusicaFondo");
        musica = CameraObject.GetComponent<AudioSource>();
        BotonInicio = GameObject.FindWithTag("Inicio2");
        BotonRestart = GameObject.FindWithTag("Restart3");
        menuFailed  =  GameObject.FindWithTag("MenuFailed");
        // Hidden only after all the tag lookups, because FindWithTag does not find inactive
        // objects.
        menuFailed.SetActive(false);
    }
	void Update () {
	}

    public void HideAllGUIs()
    {
        m_Dialog3.MoveOut(eGUIMove.SelfAndChildren);
    }

    public void abrirMenu()
    {
        if (!menuAbierto) 
        {
            menuFailed.SetActive(true);
            GameObject.FindWithTag("TextoFailed").GetComponent<Text>().text = Variables.textoFailed[Variables.idioma];
            GameObject.FindWithTag("TextoFailed2").GetComponent<Text>().text = Variables.textoFailed[Variables.idioma];
            StartCoroutine(ShowDialog());
        }

    }

    IEnumerator ShowDialog()
    {
        musica.Stop();
        Time.timeScale = 0f;
        menuAbierto = true;
        m_Dialog3.MoveIn(eGUIMove.SelfAndChildren, 0f, 0f);

        GEAnimSystem.Instance.EnableButton(BotonInicio.transform, true);
        GEAnimSystem.Instance.EnableButton(BotonRestart.transform, true);

        yield return new WaitForSeconds(1f);
    }


}
