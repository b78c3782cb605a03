/*
 * On start, plays the demolicion clip once and then loads build scene 5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class destruido : MonoBehaviour

{
	public AudioClip demolicion;
	public AudioClip musica;

	public  void Start()

	{
		GetComponent<AudioSource>().PlayOneShot (demolicion);
		// The delay is the length of the source's own assigned clip, not the length of demolicion.
		Invoke ("actualNivel", GetComponent<AudioSource>().clip.length);
	}
	public  void actualNivel()

	{
		SceneManager.LoadScene (5);
	}

}
