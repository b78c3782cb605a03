using UnityEngine;
using System.Collections;

public class perrito : MonoBehaviour {

	//Variables del perrito
	public Animator animControllerPerr;
	public GameObject Perrito;
	public GameObject Personaje;

	public AudioClip ap;

	//Al soltar el clic sobre el perrito este ladra y los colliders se desactivan temporalmente
	public IEnumerator OnMouseUp()
			
	{
		// Both colliders stay off for the 2.2 second bark, so the dog can't be clicked again or
		// collide meanwhile.
		Perrito.GetComponent<Collider> ().enabled = false;
		Personaje.GetComponent<Collider> ().enabled = false;
		animControllerPerr.SetTrigger("ladraPerrito");
		GetComponent<AudioSource>().PlayOneShot(ap);

		yield return new WaitForSeconds (2.2f);



		Perrito.GetComponent<Collider> ().enabled = true;
		Personaje.GetComponent<Collider> ().enabled = true;
		
	}
}
