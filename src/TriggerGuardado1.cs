/*
 * Checkpoint trigger that, when the player enters, hides hidden floors 2 to 6 and the boss wall
 * and shows the right-hand hidden wall. While Variables.introEscape is false, it also restarts the
 * chase enemy and swaps the background music. Scene objects are looked up by tag once in Start,
 * and TriggerGusano clears introEscape to re-arm this trigger.
 */
using UnityEngine;

public class TriggerGuardado1 : MonoBehaviour {

	private GameObject jugador;
	private GameObject sueloOculto2;
	private GameObject sueloOculto3;
	private GameObject sueloOculto4;
	private GameObject sueloOculto5;
	private GameObject sueloOculto6;

	private GameObject paredOcultaJefe;
    
	private GameObject paredOculta;
	
	
	private GameObject MusicaFondo;
	
	public GameObject activarEnemigo;
	
	public Vector3 posicion;

	private AudioSource musica;
	public AudioClip Musica;
	
	private ControlJugador controles;

	// Use this for initialization
	void Start () {
		jugador = GameObject.FindWithTag ("Player");

		controles = jugador.GetComponent<ControlJugador> ();

		sueloOculto2 = GameObject.FindWithTag ("SueloOculto2");
		sueloOculto3 = GameObject.FindWithTag ("SueloOculto3");
		sueloOculto4 = GameObject.FindWithTag ("SueloOculto4");
		sueloOculto5 = GameObject.FindWithTag ("SueloOculto5");
		sueloOculto6 = GameObject.FindWithTag ("SueloOculto6");
		

		paredOcultaJefe = GameObject.FindWithTag ("ParedOcultaJefe");
		
		paredOculta = GameObject.FindWithTag ("ParedOcultaDerecha");
		
		
		MusicaFondo = GameObject.FindWithTag ("MusicaFondo");
		musica = MusicaFondo.GetComponent<AudioSource>();

	}
	
	// Update is called once per frame
	void Update () {
	
	
	}


	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.CompareTag ("Player")) {

			if(sueloOculto2 != null){
				sueloOculto2.SetActive(false);
			}
			if(sueloOculto3 != null){
				sueloOculto3.SetActive(false);
			}
			if(sueloOculto4 != null){
				sueloOculto4.SetActive(false);
			}
			if(sueloOculto5 != null){
				sueloOculto5.SetActive(false);
			}
			if(sueloOculto6 != null){
				sueloOculto6.SetActive(false);
			}
			

			if(paredOcultaJefe != null){
				paredOcultaJefe.SetActive(false);
			}
			
			if(paredOculta != null){
				paredOculta.SetActive(true);
			}
			
			if(!Variables.introEscape){

				if(activarEnemigo != null){
					activarEnemigo.SetActive(false);
					// Turning the enemy off and on again makes Unity run its OnDisable and
					// OnEnable once more, so it starts over from its enabled state.
					activarEnemigo.SetActive(true);

				    // When primerSusto is set, jumping and double jumping are switched off and
				    // AnimacionSusto2 runs with this enemy. Otherwise the enemy's Animator gets
				    // Speed 1 and hor follows the player's facing: +1 right, -1 left.
				    if(controles.primerSusto)
					{
						controles.sinSalto(true);
						controles.sinDobleSalto(true);
					    controles.AnimacionSusto2(activarEnemigo);
					}
					else
					{
						Animator anim = activarEnemigo.GetComponent <Animator> ();
						anim.SetFloat ("Speed",1);
						
						if(controles.lookingRight){
							controles.hor = 1;
						}else{
							controles.hor = -1;
						}
					}
					
					// The flag is set only when activarEnemigo is assigned. Without it introEscape
					// stays false, so the music below restarts on every entry.
					Variables.introEscape = true;
				}
				
				if(Musica != null){
					
					// Stopping first makes the new clip start from its beginning, at the volume
					// held in Variables.musica.
					musica.Stop();
					musica.clip = Musica;
					musica.volume = Variables.musica;
					musica.Play();
					
					
				}
			}
		}
	}
}
