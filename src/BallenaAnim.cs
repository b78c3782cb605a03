/*
 * Toggles a dance on each mouse release. The first release starts the Ballena animation, the
 * background figures' dances and a looping clip. The next release returns the figures to idle,
 * reactivates personaje, stops the audio and hides Ballena, and then the cycle repeats.
 */
using UnityEngine;

public class BallenaAnim : MonoBehaviour {
	
	//Aqui incorporamos el controlador de animaciones
	public Animator animController;
	
	public Animator animControllerCab;
	public Animator animControllerPerr;
	public Animator animControllerNene01;
	public Animator animControllerNene02;
	public Animator animControllerNene03;
	public Animator animControllerNene04;
	
	/// <summary>
	/// True means the next click starts the dance; each branch flips it.
	/// </summary>
	public bool activar = true;
	public GameObject personaje;
	public GameObject Ballena;

	public AudioClip ballenaBaila;
	public AudioClip salta1;

	void OnMouseUp(){
		if (activar == true){
			animController.SetTrigger("Ballena");
			animControllerCab.SetTrigger("bailaCaballito");
			animControllerCab.SetBool("salidaRelincha", true);
			animControllerPerr.SetTrigger("bailaPerrito");
			animControllerPerr.SetBool("salidaLadra", true);
			animControllerNene01.SetTrigger("bailaNegrito");
			animControllerNene02.SetTrigger("bailaNegrito");
			animControllerNene03.SetTrigger("bailaNegrito");
			animControllerNene04.SetTrigger("bailaNegrito");

			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = ballenaBaila;
			GetComponent<AudioSource>().Play();

			activar = false;
		}else if (activar == false) {
			animControllerCab.SetTrigger("relajadoCaballito");
			animControllerCab.SetBool("salidaRelincha", false);
			animControllerPerr.SetTrigger("relajadoPerrito");
			animControllerPerr.SetBool("salidaLadra", false);
			animControllerNene01.SetTrigger("relajadoNene");
			animControllerNene02.SetTrigger("relajadoNene");
			animControllerNene03.SetTrigger("relajadoNene");
			animControllerNene04.SetTrigger("relajadoNene");
			// Shows personaje again, which restarts the click sequence if this is the same object
			// that AnimaMecanim's step 26 hides.
			personaje.SetActive(true);
			activar = true;

			// The clip becomes salta1 with loop off but is only stopped, not played, so this
			// branch ends with no sound from the source.
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().clip = salta1;
			GetComponent<AudioSource>().Stop();
			Ballena.SetActive(false);
		}
	}
}
