/*
 * Drives the player character each frame: while corriendo, hor eases toward plus or minus one, and
 * hor times velocidad becomes the horizontal speed. A new touch jumps from the ground; in the air
 * it dives with two or more fingers and otherwise double-jumps once. Every vertical push is signed
 * by gravityScale. Landings reset the air flags, wall hits turn POC round, enemy triggers take
 * lives, and Victoria saves progress before opening finPantalla.
 */
using UnityEngine;
using System;
using System.Collections;

// POC: una vez en marcha corre sin parar, acelerando poco a poco; se gira al chocar con una pared.
// Un toque salta, otro en el aire es el doble salto y dos dedos en el aire lo lanzan en picado.
public class ControlJugador : MonoBehaviour {

	public float velocidad = 20f;
	public float aceleracion = 0.5f;
	public float fuerzaSalto = 8f;
	public float fuerzaPicado = 20f;
	public int vidas = 10;
	public int nivelActual;
	public FinPantalla finPantalla;
	public FinFailed finFailed;

	[HideInInspector]
	public float hor;
	[HideInInspector]
	public bool lookingRight = true;
	[HideInInspector]
	public bool enPicado;
	[HideInInspector]
	public bool guardado;
	[HideInInspector]
	public bool primerSusto = true;

	Rigidbody2D cuerpo;
	Animator anim;
	bool corriendo;
	bool enSuelo;
	bool dobleSaltado;
	bool saltoBloqueado;
	bool dobleSaltoBloqueado;
	bool picadoBloqueado;
	string[] enemigos = {"Enemigo", "Enemigo2", "EnemigoAlto", "EnemigoAlto2", "EnemigoOculto"};

	void Awake () {
		cuerpo = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
	}

	void Update () {
		float arriba = Math.Sign(cuerpo.gravityScale);
		if (corriendo) {
			// With aceleracion 0.5 and 0.02 s frames, hor grows by 0.01 per frame, so from rest it
			// reaches the cap of 1 in 2 s.
			hor = lookingRight ? Math.Min(hor + aceleracion * Time.deltaTime, 1) : Math.Max(hor - aceleracion * Time.deltaTime, -1);
		}
		if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began) {
			if (enSuelo) {
				if (!saltoBloqueado) {
					Salta(arriba);
				}
			} else if (Input.touchCount > 1) {
				if (!picadoBloqueado && !enPicado) {
					enPicado = true;
					cuerpo.velocity = new Vector2(cuerpo.velocity.x, -fuerzaPicado * arriba);
				}
			} else if (!dobleSaltado && !dobleSaltoBloqueado) {
				dobleSaltado = true;
				Salta(arriba);
			}
		}
		// This runs even when POC is stopped, so paraPersonaje setting hor to 0 halts sideways
		// motion at once while vertical speed is kept.
		cuerpo.velocity = new Vector2(hor * velocidad, cuerpo.velocity.y);
	}

	void Salta (float arriba) {
		enSuelo = false;
		cuerpo.velocity = new Vector2(cuerpo.velocity.x, fuerzaSalto * arriba);
	}

	void OnCollisionEnter2D (Collision2D choque) {
		Vector2 normal = choque.contacts[0].normal;
		// The normal points from the other box toward POC. A positive y times the gravity sign
		// means the surface is underfoot, so with inverted gravity a ceiling counts as ground.
		if (normal.y * Math.Sign(cuerpo.gravityScale) > 0.5f) {
			enSuelo = true;
			dobleSaltado = false;
			enPicado = false;
		} else if (normal.x * (lookingRight ? 1 : -1) < -0.5f) {
			Flip();
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		// Checking that lives are above zero stops later hits from counting, or from reopening the
		// failure menu, once lives reach zero.
		if (Array.IndexOf(enemigos, other.gameObject.tag) >= 0 && vidas > 0) {
			vidas--;
			if (vidas == 0) {
				Variables.muriendo = true;
				finFailed.abrirMenu();
			}
		}
	}

	public void Flip () {
		lookingRight = !lookingRight;
		hor = -hor;
		Vector3 escala = transform.localScale;
		escala.x = -escala.x;
		transform.localScale = escala;
	}

	public void iniciaPersonaje () {
		corriendo = true;
	}

	public void paraPersonaje () {
		corriendo = false;
		hor = 0;
	}

	public void sinSalto (bool bloquea) {
		saltoBloqueado = bloquea;
	}

	public void sinDobleSalto (bool bloquea) {
		dobleSaltoBloqueado = bloquea;
	}

	public void sinPicado (bool bloquea) {
		picadoBloqueado = bloquea;
	}

	// El primer susto: POC se para ante el enemigo y luego empieza la persecucion.
	public void AnimacionSusto2 (GameObject enemigo) {
		primerSusto = false;
		StartCoroutine(Susto(enemigo));
	}

	IEnumerator Susto (GameObject enemigo) {
		paraPersonaje();
		anim.SetBool("Susto", true);
		yield return new WaitForSeconds(1.5f);
		anim.SetBool("Susto", false);
		enemigo.GetComponent<Animator>().SetFloat("Speed", 1);
		sinSalto(false);
		sinDobleSalto(false);
		// corriendo stays false after paraPersonaje, so Update no longer eases hor and POC moves
		// at full speed from here.
		hor = lookingRight ? 1 : -1;
	}

	// meta: lo que POC ha alcanzado; el tutorial no tiene y pasa null.
	public void Victoria (GameObject meta) {
		paraPersonaje();
		SaveGame partida = SaveGameSystem.LoadGame("poc") ?? new SaveGame();
		// Lives from 8 to 10 give three stars, 4 to 7 give two, and fewer give one. The stored
		// stars and level are only ever raised.
		int estrellas = vidas >= 8 ? 3 : vidas >= 4 ? 2 : 1;
		if (estrellas > int.Parse(partida.estrellasNivel[nivelActual])) {
			partida.estrellasNivel[nivelActual] = estrellas.ToString();
		}
		if (nivelActual + 1 > int.Parse(partida.nivel)) {
			partida.nivel = (nivelActual + 1).ToString();
		}
		SaveGameSystem.SaveGame(partida, "poc");
		finPantalla.abrirMenu(vidas);
	}
}
