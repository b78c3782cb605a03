/*
 * Plays the toro clip when a collider tagged "toro" enters this trigger.
 */
using UnityEngine;

public class muge : MonoBehaviour
{
	public AudioClip toro;
	public void OnTriggerEnter (Collider otro)

	{
		if (otro.tag == "toro")
			GetComponent<AudioSource>().PlayOneShot(toro);

	}
}
