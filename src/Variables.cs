/*
 * Static game-wide state shared by the trigger and scene scripts, plus the localized UI strings.
 * Its fields keep their values across scene loads. idioma picks entry 0 or 1 from every text and
 * font-size array, so each array must hold exactly two entries, English then Spanish. For example,
 * VinetasIntro reads textoLoading[idioma] and textoLoadingFont[idioma], giving "Cargando..." at
 * size 80 when idioma is 1.
 */
using UnityEngine;

public static class Variables {

	/// <summary>
	/// These flags hold no logic of their own; any script can read or change them, and nothing here
	/// resets them between scenes.
	/// </summary>
	public static bool muriendo = false;
	public static bool saltando = false;
	public static bool camarafijada = false;

	/// <summary>
	/// Both levels start at 1. musica is assigned straight to AudioSource.volume and passed as the
	/// PlayOneShot scale, where Unity uses the range 0 to 1.
	/// </summary>
	public static float musica = 1;
	public static float sonido = 1;

	public static float posicionY = 0;
		
	public static int estrellas = 0;


	public static int idioma  = 0; // 0 Ingles// 1 Español //

	/// <summary>
	/// TriggerGuardado1 sets this to true once it has restarted its enemy, which stops that trigger
	/// repeating the enemy and music change. TriggerGusano sets it back to false.
	/// </summary>
	public static bool introEscape= false;
	public static bool tracking= false;


	/// <summary>
	/// Adding a language means adding one entry to every text and font array below, at the same
	/// index in all of them.
	/// </summary>
	public static string[] textoPausa = {"PAUSED","PAUSA"};
	public static string[] textoLevelSelect = {"LEVEL SELECT","SELECCIONA NIVEL"};
	public static string[] textoOptions = {"OPTIONS","OPCIONES"};
	public static string[] textoIdioma = {"LANGUAGE","IDIOMA"};
	public static string[] textoBorrado = {"DELETE SAVE PROGRESS","BORRAR PROGRESO"};
	public static string[] textoSeguro = {"SURE?","¿SEGURO?"};
	public static string[] textoSI = {"YES","SI"};
	/// <summary>
	/// Both entries are identical, but the second is still needed so that index 1 stays valid.
	/// </summary>
	public static string[] textoNO = {"NO","NO"};

	public static string[] textoFailed = {"FAILED","HAS FALLADO"};
	public static string[] textoCompleted = {"COMPLETED","COMPLETADO"};
	public static string[] textoCongratulations = {"CONGRATULATIONS","FELICIDADES"};
	public static string[] textoCongratulations2 = {"Thank you for playing!!\n\nWe hope you enjoyed the game. :)\n\nIf you want more levels, please go to Google Play,\nrate our App and leave a comment.\nIf we get positive feedback, we will add more levels.",
		"¡¡Gracias por jugar!!\n\nEsperamos que hayas disfrutado del juego. :)\n\nSi quieres más niveles, por favor ve a Google Play,\npuntua nuestro juego y deja un comentario.\nSi recibimos feedback positivo, añadiremos más niveles."};

	public static string[] textoLoading = {"Loading...","Cargando..."};
	/// <summary>
	/// These font sizes run parallel to textoLoading: 90 goes with the English text and 80 with the
	/// Spanish one.
	/// </summary>
	public static int[] textoLoadingFont = {90,80};

	public static string[] textoResume = {"resume","continuar"};
	public static int[] textoResumeFont = {42,36};

	public static string[] textoRestart= {"restart","reiniciar"};
	public static int[] textoRestartFont = {42,40};

	public static string[] textoQuit= {"quit","salir"};

	/// <summary>
	/// The tutorial texts are split across separate arrays numbered 1 to 11, each with the same
	/// two-language layout.
	/// </summary>
	public static string[] textoTutorial1= {"Welcome to Super POC's tutorial.","Bienvenido al tutorial del Super POC."};

	public static string[] textoTutorial2= {"This is POC.","Este de aquí es POC."};

	public static string[] textoTutorial3= {"POC is peculiar. Once he starts to run, there is no way to stop him.\nHe needs to hit against a wall to turn himself back.",
		"POC es un personaje muy peculiar.\nCuando comienza a correr ya no hay forma de que pueda parar.\nPara girarse, necesita rebotar con una pared."};

	public static string[] textoTutorial4= {"His skills are: jump, double jump, sprint and plummeting.\nHis weaknesses: he is full of air, and so prick easily.\nAnyway, you can bounce in SOME enemies who have no spikes.",
		"Sus habilidades son: salto, doble salto, sprint y caída en picado.\n\nSus debilidades, que está lleno de aire y se pincha con facilidad. \nEn ALGUNOS enemigos sin pinchos podrás rebotar sin sufrir daño."};

	public static string[] textoTutorial5= {"Let's test his main skills.\nLet's begin with speed and jump skills.",
		"Vamos a probar sus habilidades principales.\nEmpecemos con la velocidad y el salto."};

	public static string[] textoTutorial6= {"Jump over the enemies by tappin on the screen.\n\nNotice that POC increases his speed gradually.",
		"Intenta saltar a varios enemigos pulsando sobre la pantalla.\n\nTen en cuenta que POC va aumentando su velocidad."};

	public static string[] textoTutorial7= {"This trail means that POC's reached his top speed.\n\nGet ready, here come the enemies.",
		"Esa estela significa que POC ha alcanzado su velocidad máxima.\n\nPrepárate, ahora vienen los enemigos."};

	public static string[] textoTutorial8= {"One more lap.",
		"Una vuelta más."};

	public static string[] textoTutorial9= {"Very good.\nNow, try double jump.\nTap again while POC's is on his first jump.",
		"Muy bien.\nContinuamos con el doble salto.\nPulsa de nuevo sobre la pantalla tras haber realizado un primer salto."};

	public static string[] textoTutorial10= {"Perfect. Now, let´s try plummeting.\nTap again with two fingers while POC's in the air.",
		"Perfecto. Ahora probaremos la caída en picado.\nUna vez en el aire, pulsa con dos dedos a la vez."};

	public static string[] textoTutorial11= {"Some advices:\n\nGrass slows down POC.\nHearts are save points and gives extra life.\nArrows increases Poc's speed or throw him in the air.\nBubbles reverses Poc's gravity\n\nUse these items intelligently.",
		"Unas indicaciones finales:\n\nLa hierba reduce la velocidad de Poc.\nLos corazones son puntos de guardado que además te dan una vida.\nLas flechas son impulsores que aumentan tu velocidad o te lanzan por los aires.\nLas burbujas invierten la gravedad de POC.\n\nUtiliza estos objetos con inteligencia."};

	public static string[] textoAviso = {"Keep touching the screen to go faster or click here to skip intro",
		"Manten pulsada la pantalla para ir más rápido o pulsa AQUÍ para saltar la intro"};
	
	public static string[] textoCreditos = {"CREDITS", "CREDITOS" };
	public static string[] textoCreditos3 = {"Monster Graphics & Design:","Diseño de enemigos:"};
	public static string[] textoCreditos4 = {"Poc, Intros, Animations & menus:", "Poc, intros, menús y amimaciones:"};
	public static string[] textoCreditos5 = {"Game concept and Coding:", "Idea y programación:"};
	public static string[] textoCreditos6 = {"Backgrounds designs:","Diseño de fondos:"};
	public static string[] textoCreditos7 = {"Music:","Música:"};



}
