using UnityEngine;

// Burbuja: invierte la gravedad de POC al entrar en ella; Reset la devuelve a su sitio.
public class CambiaGravedad : MonoBehaviour {

	Rigidbody2D jugador;

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.CompareTag("Player")) {
			jugador = other.GetComponent<Rigidbody2D>();
			jugador.gravityScale = -jugador.gravityScale;
		}
	}

	public void Reset()
	{
		if (jugador != null) {
			jugador.gravityScale = System.Math.Abs(jugador.gravityScale);
		}
	}
}
