using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Plays pollito and writes carga.niveles once, in Start; later changes are not shown.
/// </summary>
[System.Serializable]
public class Score : MonoBehaviour {
	// texto en pantalla
	public Text TextNivelFinal;
	public AudioClip pollito;
	
	// hace el texto que el jugador recorrio X niveles
	public virtual void Start (){
		
		// Sonido del boton de pollito
		GetComponent<AudioSource>().PlayOneShot(pollito);
		
		// equivalente a la bandera que paso
		TextNivelFinal.text = carga.niveles.ToString();
	}
}
