/*
 * Sets up a level-select screen on start. It finds fifteen buttons by the tags N0 to N14 and loads
 * the "poc" save. If that save is missing, it writes a default one with zero stars; otherwise it
 * copies the saved volumes and language into Variables. It then styles each button from its
 * level's stored star string.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CargaPartida : MonoBehaviour {
private SaveGame mySaveGame;
private GameObject[] botones;
private Transform[] textoBotones;

public Sprite boton0;
public Sprite boton1;
public Sprite boton2;
public Sprite boton3;
string[] tags;


// Use this for initialization
void Start () {
    botones = new GameObject[15];
    // Button i is found by tag i, so the order of this array decides which level each button
    // stands for.
    tags = new string[]{"N0","N1", "N2", "N3", "N4" ,"N5" ,"N6" ,"N7" ,"N8" ,"N9" ,"N10" ,"N11" ,"N12" ,"N13" ,"N14"};
    for(int i=0;i<15 ;i++){
      botones[i] = GameObject.FindWithTag(tags[i]);
    }
    mySaveGame = SaveGameSystem.LoadGame ("poc");
    if(mySaveGame == null) {
      mySaveGame = new SaveGame ();
      mySaveGame.jugador = "Poc";
      // Star counts and the level are stored as strings, so the checks below compare against "0"
      // to "3".
      mySaveGame.estrellas = 0.ToString();
      mySaveGame.nivel = 0.ToString();
      mySaveGame.volumenMusica = 1;
      mySaveGame.volumenEfectos = 1;
      mySaveGame.idioma = 0;
      mySaveGame.estrellasNivel = new string[15];
      for(int i = 0; i < 15; i ++){
        mySaveGame.estrellasNivel[i] = 0.ToString();
      }
      SaveGameSystem.SaveGame(mySaveGame,"poc");
    }
    else{
      // Only a loaded save copies its settings into Variables; a fresh default save leaves
      // Variables unchanged.
      Variables.sonido  = mySaveGame.volumenEfectos ;
      Variables. musica = mySaveGame.volumenMusica;
      Variables.idioma = mySaveGame.idioma;
    }
      for(int i = 0; i < 15; i++){
          // Any star value other than "0" to "3" matches no branch, so that button keeps its scene
          // defaults.
          if(mySaveGame.estrellasNivel[i].Equals("0")){
            // A zero-star button stays usable only when it is the saved level and below 5. With
            // nivel "3", button 3 gets boton0 and the label "3", and the other zero-star buttons
            // are disabled. With nivel "7", every zero-star button is disabled.
            if(mySaveGame.nivel.Equals(i.ToString()) && i < 5){
              botones[i].GetComponent<Image>().sprite = boton0;
              botones[i].GetComponentInChildren<Text>().text = i.ToString();
            }
            else{
              botones[i].GetComponent<Button>().interactable = false;
            }
          }
          else if(mySaveGame.estrellasNivel[i].Equals("1")){
            botones[i].GetComponent<Image>().sprite = boton1;
            botones[i].GetComponentInChildren<Text>().text = i.ToString();
          }
          else if(mySaveGame.estrellasNivel[i].Equals("2")){
            botones[i].GetComponent<Image>().sprite = boton2;
            botones[i].GetComponentInChildren<Text>().text = i.ToString();
          }
          else if(mySaveGame.estrellasNivel[i].Equals("3")){
            botones[i].GetComponent<Image>().sprite = boton3;
            botones[i].GetComponentInChildren<Text>().text = i.ToString();
          }
      }
}

// Update is called once per frame
void Update () {

    }
}
