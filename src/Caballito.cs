/*
 * Fires the relinchaCaballito trigger and plays the caballito clip on click release, keeping the
 * ah and Personaje colliders off for 2.6 seconds meanwhile.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Caballito : MonoBehaviour{
	public Animator animControllerCab;
	public GameObject ah;
	public GameObject Personaje;
	public AudioClip caballito;

	/// <summary>
	/// Unity runs this IEnumerator as a coroutine, so the wait below doesn't stall the frame.
	/// </summary>
	public virtual IEnumerator OnMouseUp (){
		// desactivamos los colliders
		ah.GetComponent<Collider>().enabled = false;
		Personaje.GetComponent<Collider>().enabled = false;
		
		// animacion
		animControllerCab.SetTrigger("relinchaCaballito");
		
		// Sonido caballito
		GetComponent<AudioSource>().PlayOneShot(caballito);
		
		// terminamos de reproducir sonido
		yield return new WaitForSeconds(2.6f);
		
		// activamos los colliders
		ah.GetComponent<Collider>().enabled = true;
		Personaje.GetComponent<Collider>().enabled = true;
	}
}
