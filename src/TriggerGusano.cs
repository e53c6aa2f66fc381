/*
 * When the player enters, deactivates enemigo and clears Variables.introEscape so TriggerGuardado1
 * can fire its enemy and music branch again. It then restarts the background music with the Musica
 * clip at the shared volume.
 */
using UnityEngine;

public class TriggerGusano : MonoBehaviour {

	GameObject MusicaFondo;
	AudioSource musica;
	public AudioClip Musica;
	public GameObject enemigo;

	
	// Use this for initialization
	void Start () {
		MusicaFondo = GameObject.FindWithTag ("MusicaFondo");
		musica = MusicaFondo.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.CompareTag ("Player")) {
			
			Variables.introEscape = false;
			enemigo.SetActive (false);
			
			
			musica.Stop();
			musica.clip = Musica;
			musica.volume = Variables.musica;
			musica.Play();
			
			

		}	
	}
}
