/*
 * Runs a scripted tutorial level. Start hides four tagged obstacle groups. muestraBocadillo
 * receives a step number, records it in paso, and sets the text and font size for that step. It
 * then starts EscribeTexto, which types the text out and afterwards hides the bubble, advances the
 * Bocadillos component, changes player abilities or swaps which obstacle group is active. Update
 * speeds the game up while a touch is held before step 6. Otherwise it checks the player's input,
 * position and facing to move aviso through stages 0 to 5, and at stage 5 counts finished dives
 * into the text box that EscribeTexto located.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Fase0 : MonoBehaviour {

	AudioSource efectos;

	/// <summary>
	/// Seconds between revealed characters in EscribeTexto; a 50-character text takes about 51 ×
	/// 0.04 ≈ 2 s of scaled time.
	/// </summary>
	float pulsaciones = 0.04f;
	/// <summary>
	/// Shared with EscribeTexto, which reads these only after its 0.25 s wait, so it uses whatever
	/// values are set when that wait ends.
	/// </summary>
	string textoBocadillo;
	int fuente = 30;

	Text texto;
	/// <summary>
	/// Found by tag inside EscribeTexto; Update's dive counter writes to this same object, so a
	/// bubble must have been typed first.
	/// </summary>
	GameObject cajaTexto;
	
    GameObject jugador;
    GEAnim botonBocadillo;
	GEAnim bocadilloMostrado;
	/// <summary>
	/// True only while a hold has switched on the 3× speed-up, so a release restores normal speed
	/// only in that case.
	/// </summary>
	bool pulsando;
	
	float TouchTime;
	
	/// <summary>
	/// Set while a dive is in progress, so each dive is counted once, when it ends.
	/// </summary>
	bool enRecuento;
    ControlJugador Cjugador;
    Bocadillos bocadilleitors;
	/// <summary>
	/// Dives required at stage 5; step 13 also shows this value as the starting counter.
	/// </summary>
	int picadosMinimos=5;
    Animator anim;
    /// <summary>
    /// Last step number passed to muestraBocadillo; the hold-to-speed-up only works while it is
    /// below 6.
    /// </summary>
    int paso=0;
    /// <summary>
    /// Stage of the movement checks in Update, going from 0 to 5 one condition at a time.
    /// </summary>
    int aviso = 0;

    int numeroPicados;

    GameObject[] enemigos;
    GameObject[] pinchos;
    GameObject[] altos;
    GameObject[] altos2;

    // Use this for initialization
    void Start () {
        efectos = GetComponent<AudioSource>();
        jugador = GameObject.FindWithTag("Player");
        Cjugador = jugador.GetComponent<ControlJugador>();
        bocadilleitors = GetComponent<Bocadillos>();
        anim = jugador.GetComponent<Animator>();
        enemigos = GameObject.FindGameObjectsWithTag("Enemigo2");
        pinchos = GameObject.FindGameObjectsWithTag("Enemigo");
        altos = GameObject.FindGameObjectsWithTag("EnemigoAlto");
        altos2 = GameObject.FindGameObjectsWithTag("EnemigoAlto2");
        // All obstacles start hidden; EscribeTexto activates them one group at a time during steps
        // 8 to 12.
        foreach (GameObject enemigo in enemigos)
        {
            enemigo.SetActive(false);

        }
        foreach (GameObject enemigo in pinchos)
        {
            enemigo.SetActive(false);

        }
        foreach (GameObject enemigo in altos)
        {
            enemigo.SetActive(false);

        }
        foreach (GameObject enemigo in altos2)
        {
            enemigo.SetActive(false);

        }
    }
	
	// Update is called once per frame
	void Update () {
		
		
		if (Input.touchCount>0 && paso<6){
			   Touch myTouch = Input.touches[0];
		   
			// A new touch records its start time and clears any previous hold.
			if (myTouch.phase == TouchPhase.Began){
				pulsando=false;
				TouchTime = Time.time;
			}else if (!pulsando && myTouch.phase == TouchPhase.Stationary
						 && (Time.time - TouchTime) >= 0.2 ){
				// A touch held still for at least 0.2 s triples game speed; pulsando keeps this
				// from repeating every frame of the same hold.
				Time.timeScale = 3;
				pulsando = true;
			}else if (myTouch.phase == TouchPhase.Ended || myTouch.phase == TouchPhase.Canceled ){
				if (pulsando){
					Time.timeScale = 1;
					pulsando = false;
				}
				
			}
			
		}else{
			
			pulsando =false;
		
			
			// Stage 0 ends once hor reaches 1: it shows the next bubble, turns jumping off and
			// sets guardado.
			if (Cjugador.hor >= 1 && aviso==0){
                aviso++;
                bocadilleitors.siguienteBocadillo();	
                Cjugador.sinSalto(true);
                Cjugador.guardado = true;
            }
            else if (Cjugador.transform.position.x < 100 && !Cjugador.lookingRight  && aviso == 1){ //swipe Left
                aviso++;
                Cjugador.guardado = false;
                bocadilleitors.siguienteBocadillo();
            }
            else if (Cjugador.transform.position.x >= 330 && Cjugador.lookingRight  && aviso == 2){ //swipe Right
                aviso++;
                Cjugador.guardado = true;
                Cjugador.paraPersonaje();
                bocadilleitors.siguienteBocadillo();
            }
            else if (Cjugador.transform.position.x < 100 && !Cjugador.lookingRight && aviso == 3){ //swipe Left
                aviso++;
                Cjugador.guardado = false;
                bocadilleitors.siguienteBocadillo();
            }
            else if (Cjugador.transform.position.x >= 330 && Cjugador.lookingRight && aviso == 4){ //swipe Right
                aviso++;
                Cjugador.guardado = true;
                Cjugador.paraPersonaje();
                bocadilleitors.siguienteBocadillo();
            }
            else if (aviso == 5)
            {
                // A dive starting sets enRecuento and its ending adds to the count. With
                // picadosMinimos 5, after three dives the box shows 2; at 0 the player is stopped
                // and the next bubble follows.
                if (Cjugador.enPicado && !enRecuento)
                {
                    enRecuento = true;
                }
                if (!Cjugador.enPicado && enRecuento)
                {
                    numeroPicados++;
                    enRecuento = false;
                    cajaTexto.GetComponent<Text>().text = (picadosMinimos - numeroPicados).ToString();
                    if ((picadosMinimos - numeroPicados) == 0)
                    {
                        Cjugador.paraPersonaje();
                        bocadilleitors.siguienteBocadillo();
                    }
                }
            }
        }
	}

    /// <summary>
    /// Stores the button and bubble for EscribeTexto's closing actions. Step 7 writes no text but
    /// turns off double jump and dive and restarts the player. Step 10 turns double jump back on,
    /// step 12 turns dive back on, and step 13 shows the dive target as text. Step 15 only calls
    /// Victoria. Numbers outside 1 to 15 only update paso and the stored references.
    /// </summary>
    public void muestraBocadillo(int Nbocadillo, GEAnim boton, GEAnim bocadillo){
        botonBocadillo = boton;
        bocadilloMostrado = bocadillo;
        paso = Nbocadillo;
		if(Nbocadillo==1){
			textoBocadillo = Variables.textoTutorial1[Variables.idioma];
			fuente = 40;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}else if (Nbocadillo==2){
			textoBocadillo = Variables.textoTutorial2[Variables.idioma];
			fuente = 60;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}else if (Nbocadillo==3){
			textoBocadillo = Variables.textoTutorial3[Variables.idioma];
			fuente = 25;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}else if (Nbocadillo==4){
			textoBocadillo = Variables.textoTutorial4[Variables.idioma];
			fuente = 25;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}else if (Nbocadillo==5){
			textoBocadillo = Variables.textoTutorial5[Variables.idioma];
			fuente = 25;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}else if (Nbocadillo==6){
			// Step 6 is where touch speed-up stops, so time is reset to normal here.
			Time.timeScale=1;
			textoBocadillo = Variables.textoTutorial6[Variables.idioma];
			fuente = 30;
			StartCoroutine(EscribeTexto(Nbocadillo));
        }
		else if (Nbocadillo==7){
            Cjugador.sinDobleSalto(true);
            Cjugador.sinPicado(true);
            Cjugador.iniciaPersonaje();
            
        }
		else if (Nbocadillo==8){
			textoBocadillo = Variables.textoTutorial7[Variables.idioma];
			fuente = 30;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}
		else if (Nbocadillo==9){
			textoBocadillo = Variables.textoTutorial8[Variables.idioma];
			fuente = 60;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}
        else if (Nbocadillo == 10)
        {
            Cjugador.sinDobleSalto(false);
            textoBocadillo = Variables.textoTutorial9[Variables.idioma];
            fuente = 25;
            StartCoroutine(EscribeTexto(Nbocadillo));
        }
		else if (Nbocadillo==11){
			textoBocadillo = Variables.textoTutorial8[Variables.idioma];
			fuente = 60;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}
		else if (Nbocadillo==12){
            Cjugador.sinPicado(false);
            textoBocadillo = Variables.textoTutorial10[Variables.idioma];
			fuente = 25;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}
		else if (Nbocadillo==13){
			textoBocadillo = picadosMinimos.ToString();
			fuente = 150;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}
		else if (Nbocadillo==14){
			textoBocadillo = Variables.textoTutorial11[Variables.idioma];
			fuente = 18;
			StartCoroutine(EscribeTexto(Nbocadillo));
		}
		else if (Nbocadillo==15)
        {
            Cjugador.Victoria(null);
        }
    }


    /// <summary>
    /// Plays the clip at volume Variables.sonido only if the source is silent, so overlapping calls
    /// are dropped rather than queued.
    /// </summary>
    void Audio(AudioClip clip)
    {
        if (!efectos.isPlaying)
        {
            efectos.PlayOneShot(clip, Variables.sonido);
        }
    }
	
	/// <summary>
	/// Finds the tagged text box, applies fuente, then reveals textoBocadillo one prefix at a time
	/// before running the follow-up for the given step.
	/// </summary>
	IEnumerator EscribeTexto(int Nbocadillo) {
    yield return new WaitForSeconds(0.25f); 
	cajaTexto = GameObject.FindGameObjectWithTag("BocadilloTexto");
	cajaTexto.GetComponent<Text>().fontSize = fuente;
    // Runs Length + 1 times so the last pass shows the whole string; "Hola" goes "", "H", "Ho",
    // "Hol", "Hola".
    for(int i = 0; i < textoBocadillo.Length + 1; i++) {
        cajaTexto.GetComponent<Text>().text = textoBocadillo.Substring(0, i);
		// WaitForSeconds uses scaled time, so at the 3× hold speed the typing goes three times
		// faster.
		yield return new WaitForSeconds(pulsaciones);
    }
	// Steps 1, 2 and 6 slide out the bubble with its children and advance automatically; step 2
	// also sets the Girate animator flag between its two waits.
	if(Nbocadillo==1){
			yield return new WaitForSeconds(1.0f);
			bocadilloMostrado.MoveOut(eGUIMove.SelfAndChildren);
			bocadilleitors.siguienteBocadillo();
	}else if(Nbocadillo==2){
		yield return new WaitForSeconds(2f);
		anim.SetBool("Girate", true);
		yield return new WaitForSeconds(3f);
		bocadilloMostrado.MoveOut(eGUIMove.SelfAndChildren);
		bocadilleitors.siguienteBocadillo();
	}else if(Nbocadillo==6){
		yield return new WaitForSeconds(1f);
		bocadilloMostrado.MoveOut(eGUIMove.SelfAndChildren);
		bocadilleitors.siguienteBocadillo();
	}else if(Nbocadillo==8){
		yield return new WaitForSeconds(0.7f);
		bocadilloMostrado.MoveOut(eGUIMove.Self);
		Cjugador.sinSalto(false);
		yield return new WaitForSeconds(0.5f);
        foreach (GameObject enemigo in enemigos)
        {
            enemigo.SetActive(true);

        }
    }else if(Nbocadillo==9){
		yield return new WaitForSeconds(0.7f);
		bocadilloMostrado.MoveOut(eGUIMove.Self);
        foreach (GameObject enemigo in enemigos)
        {
            enemigo.SetActive(false);

        }
        foreach (GameObject enemigo in pinchos)
        {
            enemigo.SetActive(true);

        }

    }
    else if (Nbocadillo == 10)
    {
        yield return new WaitForSeconds(1f);
        bocadilloMostrado.MoveOut(eGUIMove.Self);
        Cjugador.iniciaPersonaje();
        foreach (GameObject enemigo in pinchos)
        {
            enemigo.SetActive(false);

        }
        foreach (GameObject enemigo in altos)
        {
            enemigo.SetActive(true);

        }

    }
    else if (Nbocadillo == 11)
    {
        yield return new WaitForSeconds(1f);
        bocadilloMostrado.MoveOut(eGUIMove.Self);
        foreach (GameObject enemigo in altos)
        {
            enemigo.SetActive(false);

        }
        foreach (GameObject enemigo in altos2)
        {
            enemigo.SetActive(true);

        }

    }
    else if (Nbocadillo == 12)
    {
        // Step 12 hides the last obstacle group and brings the bubble button in.
        botonBocadillo.MoveIn(eGUIMove.Self);
        foreach (GameObject enemigo in altos2)
        {
            enemigo.SetActive(false);

        }

    }
	else if(Nbocadillo==13){
		// Step 13 only restarts the player and does not advance the bubble.
		Cjugador.iniciaPersonaje();
		
	}
	else if(Nbocadillo==14){
		botonBocadillo.MoveIn(eGUIMove.Self);
	}
	else if(Nbocadillo==7){
	}else{
		
		// Every other step that reaches here, such as 3, 4, 5 and 15, brings the bubble button in.
		botonBocadillo.MoveIn(eGUIMove.Self);
        
	}
}
}
