/*
 * Intro comic scene. Start localizes the loading text and starts a coroutine that brings in the
 * background and all panels and plays the scene's music once at the shared volume. After 15
 * seconds it loads Fase0 through GEAnimSystem.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class VinetasIntro : MonoBehaviour {
    #region External References
    public GEAnim fondoVinetas;

    public GEAnim vineta1;

    public GEAnim vineta2;

    public GEAnim vineta3;

    public GEAnim superPoc;

    public GEAnim loading;
    #endregion External References

    private AudioSource musica;


    void Awake()
	{
		// Runs before Start, releasing assets that nothing references any more before the intro
		// plays.
		Resources.UnloadUnusedAssets();
		
	}
	void Start()
    {
		GameObject.FindWithTag("TextoLoading").GetComponent<Text>().text = Variables.textoLoading[Variables.idioma];
		GameObject.FindWithTag("TextoLoading").GetComponent<Text>().fontSize = Variables.textoLoadingFont[Variables.idioma];

		musica = GetComponent<AudioSource>();
		
        StartCoroutine(ShowDialog());
	}
	void Update()
    {
		
	}

    public void HideAllGUIs()
    {
        fondoVinetas.MoveOut(eGUIMove.SelfAndChildren);
    }

    private IEnumerator ShowDialog()
    {
        fondoVinetas.MoveIn(eGUIMove.Self, 0, 0);
		musica.PlayOneShot(musica.clip,Variables.musica);
        
        //Present Child GUI
        vineta1.MoveIn(eGUIMove.SelfAndChildren, 0, 0);
		vineta2.MoveIn(eGUIMove.SelfAndChildren, 0, 0);
		vineta3.MoveIn(eGUIMove.SelfAndChildren, 0, 0);
        superPoc.MoveIn(eGUIMove.SelfAndChildren, 0, 0);
		loading.MoveIn(eGUIMove.SelfAndChildren, 0, 0);
		
		// WaitForSeconds uses scaled time, so the delay stretches if Time.timeScale is lowered.
		yield return new WaitForSeconds(15);
		
		GEAnimSystem.Instance.LoadLevel("Fase0",0);

        

        
    }
	

}
