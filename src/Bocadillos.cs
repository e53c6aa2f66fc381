using UnityEngine;

// Los bocadillos del tutorial: cada paso lo muestra Fase0.
public class Bocadillos : MonoBehaviour {

	public GEAnim bocadillo;
	public GEAnim boton;
	Fase0 fase;
	int paso;

	void Start () {
		fase = GetComponent<Fase0>();
		siguienteBocadillo();
	}

	public void siguienteBocadillo () {
		paso++;
		boton.MoveOut(eGUIMove.Self);
		if (paso != 7 && paso != 15) { // 7 pone a correr a POC y 15 es la victoria: no llevan texto
			bocadillo.MoveIn(eGUIMove.SelfAndChildren);
		}
		fase.muestraBocadillo(paso, boton, bocadillo);
	}
}
