/*
 * Start-point trigger that resets the level when the player enters it. It makes the pause button
 * and lives image fully opaque and deactivates the hidden floors, the three hidden walls, the
 * secret-lap arrows and streaks, and every EnemigoOculto object. It also calls Reset on the
 * CambiaGravedad of every AntiGravedad object. All references are cached by tag in Start, so later
 * entries act on the same objects even after they have been deactivated. Several tags, such as
 * SueloOculto2 to 5 and ParedOcultaDerecha, are shared with TriggerGuardado1, which shows the
 * right-hand wall that this trigger hides.
 */
using UnityEngine;
using UnityEngine.UI;

//MONOBEHAVIOUR

//E: Codigo que se ejecuta cuando entramos en el scollider Trigger del Inicio / salvapatria para hacer aparecer puntuacion y gui / esconder paredes ocultas etc //

public class TriggerInicio : MonoBehaviour {


	/// <summary>
	/// GameObject.FindWithTag returns only active objects, so a field stays null if its object is
	/// missing or inactive when Start runs. Every use below checks for that case.
	/// </summary>
	private GameObject sueloOculto0;
    private GameObject sueloOculto1;
	private GameObject sueloOculto2;
	private GameObject sueloOculto3;
	private GameObject sueloOculto4;
	private GameObject sueloOculto5;


	private GameObject paredOculta1;
	private GameObject paredOculta2;
	private GameObject paredOculta3;
	
	//Vuelta secreta//
	private GameObject Flecha1;
	private GameObject Flecha2;
	private GameObject Flecha3;
	private GameObject Flecha4;
	private GameObject Flecha5;
	private GameObject Flecha6;
	private GameObject Flecha7;
	private GameObject Flecha8;
	private GameObject Flecha9;
	
	private GameObject racha1;
	private GameObject racha2;
	private GameObject racha3;
	private GameObject racha4;
	private GameObject racha5;
	
	/// <summary>
	/// Filled with FindGameObjectsWithTag, which yields one entry per active tagged object present
	/// at Start. Objects enabled later are not included.
	/// </summary>
	GameObject[] enemigos;

    GameObject[] AntiGravedades;

    /// <summary>
    /// Scratch reference reused inside the loop over AntiGravedades; after the loop it holds the
    /// last one visited.
    /// </summary>
    CambiaGravedad gravedad;

	
	private GameObject BotonPausa;
	private GameObject ImagenVidas;
	/// <summary>
	/// Color is a struct, so the image colour is copied into this field, its alpha set to 1 and the
	/// copy written back. Changing the copy without the assignment would leave the image unchanged.
	/// </summary>
	private Color Alpha;
	
	//Fin vuelta secreta//

    // Use this for initialization
    void Start()
    {
        //Initialization
        sueloOculto0 = GameObject.FindWithTag("SueloOculto0");
        sueloOculto1 = GameObject.FindWithTag("SueloOculto1");
        sueloOculto2 = GameObject.FindWithTag("SueloOculto2");
        sueloOculto3 = GameObject.FindWithTag("SueloOculto3");
        sueloOculto4 = GameObject.FindWithTag("SueloOculto4");
        sueloOculto5 = GameObject.FindWithTag("SueloOculto5");

		paredOculta1 = GameObject.FindWithTag("ParedOcultaDerecha");
		paredOculta2 = GameObject.FindWithTag("ParedOcultaJefe");
		paredOculta3 = GameObject.FindWithTag("ParedOcultaIzquierda");


		enemigos = GameObject.FindGameObjectsWithTag ("EnemigoOculto");
        
        AntiGravedades = GameObject.FindGameObjectsWithTag("AntiGravedad");

		
		//vuelta secreta//
		
		Flecha1 = GameObject.FindWithTag ("Flecha1");
		Flecha2 = GameObject.FindWithTag ("Flecha2");
		Flecha3 = GameObject.FindWithTag ("Flecha3");
		Flecha4 = GameObject.FindWithTag ("Flecha4");
		Flecha5 = GameObject.FindWithTag ("Flecha5");
		Flecha6 = GameObject.FindWithTag ("Flecha6");
		Flecha7 = GameObject.FindWithTag ("Flecha7");
		Flecha8 = GameObject.FindWithTag ("Flecha8");
		Flecha9 = GameObject.FindWithTag ("Flecha9");

		racha1 = GameObject.FindWithTag ("Racha1");
		racha2 = GameObject.FindWithTag ("Racha2");
		racha3 = GameObject.FindWithTag ("Racha3");
		racha4 = GameObject.FindWithTag ("Racha4");
		racha5 = GameObject.FindWithTag ("Racha5");

		BotonPausa = GameObject.FindWithTag ("BotonPausa");
		ImagenVidas = GameObject.FindWithTag ("ImagenVidas");

		
		//Fin vuelta secreta//

    }
	
	// Update is called once per frame
	void Update () {
	
	
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
			
			if(BotonPausa != null){
				Alpha = BotonPausa.GetComponent<Image>().color;
				Alpha.a = 1;
				BotonPausa.GetComponent<Image>().color = Alpha;
			}
			if(ImagenVidas != null){
				Alpha = ImagenVidas.GetComponent<Image>().color;
				Alpha.a = 1;
				ImagenVidas.GetComponent<Image>().color = Alpha;
			}

            //Suelos que eliminas

            if(sueloOculto0!=null){
                sueloOculto0.SetActive(false);
            }
           
			if(sueloOculto1!=null){
                sueloOculto1.SetActive(false);
            }

            if (sueloOculto2 != null)
            {
                sueloOculto2.SetActive(false);
            }
            if (sueloOculto3 != null)
            {
                sueloOculto3.SetActive(false);
            }
            if (sueloOculto4 != null)
            {
                sueloOculto4.SetActive(false);
            }
            if (sueloOculto5 != null)
            {
                sueloOculto5.SetActive(false);
            }
			

			//Paredes que eliminas//
			
			if(paredOculta1 != null){
                // This is the same object TriggerGuardado1 activates, so reaching the start after
                // the checkpoint hides that wall again.
                paredOculta1.SetActive(false);
			}
			if(paredOculta2 != null){
				paredOculta2.SetActive(false);
			}
			if(paredOculta3 != null){
				paredOculta3.SetActive(false);
			}
			
			
			//llamar a vuelta secreta si vuelvo al inicio//
			
			if(Flecha1 != null)
			{
				Flecha1.SetActive(false);
			}
			if(Flecha2 != null)
			{
				Flecha2.SetActive(false);
			}
			
			if(Flecha3 != null)
			{
				Flecha3.SetActive(false);
			}
			if(Flecha4 != null)
			{
				
				Flecha4.SetActive(false);
			}
			if(Flecha5 != null)
			{
				Flecha5.SetActive(false);
			}
			if(Flecha6 != null)
			{
				Flecha6.SetActive(false);
			}
			
			if(Flecha7 != null)
			{
				Flecha7.SetActive(false);
			}
			if(Flecha8 != null)
			{
				Flecha8.SetActive(false);
			}
			if(Flecha9 != null)
			{
				Flecha9.SetActive(false);
			}

			
			if(racha1 != null)
			{
				racha1.SetActive(false);
			}
			
			if(racha2 != null)
			{
				racha2.SetActive(false);
			}
			if(racha3 != null)
			{
				racha3.SetActive(false);
			}
			if(racha4 != null)
			{
				racha4.SetActive(false);
			}
			if(racha5 != null)
			{
				racha5.SetActive(false);
			}
			
			if(enemigos != null)
			{
				foreach(GameObject enemigo in enemigos)
				{
					enemigo.SetActive(false);
				}
			}
			
			// Each object tagged AntiGravedad is expected to carry a CambiaGravedad component,
			// since Reset is called on the GetComponent result without a check.
			if(AntiGravedades != null)
			{
				foreach(GameObject antiGravedad in AntiGravedades)
				{
					gravedad = antiGravedad.GetComponent<CambiaGravedad>();
					gravedad.Reset();
				}
			}
			
			//Fin vuelta al inicio//

        }
    }

}
