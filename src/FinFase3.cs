/*
 * When a Player-tagged collider enters this trigger, it turns the player around with Flip and then
 * stops it with paraPersonaje.
 */
using UnityEngine;

public class FinFase3 : MonoBehaviour {

    GameObject jugador;
    ControlJugador controles;
    // Use this for initialization
    void Start () {
        jugador = GameObject.FindWithTag("Player");
        controles = jugador.GetComponent<ControlJugador>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        GameObject personaje = other.gameObject;
        if (personaje.CompareTag("Player"))
        {
            controles.Flip();
            controles.paraPersonaje();
        }
    }
}
