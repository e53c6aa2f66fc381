using UnityEngine;
using UnityEngine.UI;

public class FinEscape : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        GameObject personaje = other.gameObject;
        if (personaje.CompareTag("Player"))
        {
            // Only the player clears Variables.introEscape; other colliders entering are ignored.
            Variables.introEscape = false;
        }
    }
}
