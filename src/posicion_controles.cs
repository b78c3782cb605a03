/*
 * Moves this object to the world origin once, when it starts.
 */
using UnityEngine;

public class posicion_controles : MonoBehaviour {

	public  void Start () {
	
		transform.position = new Vector3 (0,0,0);
	
	}

	public  void Update () {
	
	}
}
