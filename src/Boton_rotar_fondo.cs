using UnityEngine;

/// <summary>
/// Turns the backdrop cylinder while a button is held; the buttons call GirarIzq or GirarDer on
/// press and DejarDeGirar on release.
/// </summary>
public class Boton_rotar_fondo : MonoBehaviour {


	public bool girarIzq = false;
	public bool girarDer = false;

	//La variable que se asignará al cilindro
	public GameObject cilindro;
	
	//Las variables para la velocidad de los giros
	public int izq = 30;
	/// <summary>
	/// Speeds are in degrees per second, since they are multiplied by Time.deltaTime.
	/// </summary>
	public int der = 30;


	void Update(){

		// If both flags are set, left wins until DejarDeGirar clears both.
		if (girarIzq == true) {
			cilindro.transform.Rotate(0, Time.deltaTime*izq, 0);
			
		}else if (girarDer == true){
			cilindro.transform.Rotate(0, -Time.deltaTime*der, 0);
		}

	}
	
	public void GirarIzq(){
		girarIzq = true;
	}
	public void GirarDer(){
		girarDer = true;
	}
	public void DejarDeGirar(){
		girarDer = false;
		girarIzq = false;
	}
}
