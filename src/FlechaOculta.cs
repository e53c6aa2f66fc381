using UnityEngine;

public class FlechaOculta : MonoBehaviour {

    GameObject flechaOculta;
    public string numeroFlecha;

    // Use this for initialization
    void Start () {
        // The tag is "Flecha" plus numeroFlecha, e.g. "3" gives "Flecha3"; that object must be
        // active at Start.
        flechaOculta = GameObject.FindWithTag("Flecha" + numeroFlecha);
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.CompareTag("Player"))
        {
            flechaOculta.SetActive(true);
        }
    }
}
