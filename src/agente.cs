/*
 * Each frame points the NavMeshAgent at the static destino, which Start sets to the Player-tagged
 * object and CambioAuto switches to Player2.
 */
using UnityEngine;

[System.Serializable]
public class agente : MonoBehaviour{
 	public NavMeshAgent ak;
	[System.NonSerialized]
	public static Transform destino; 
 	
 	// para detectar el objetivo
  	public virtual void Start (){
  		ak = transform.GetComponent<NavMeshAgent>();
  		destino = GameObject.FindGameObjectWithTag("Player").transform;	
  	}
  	
  	// seguimiento del auto
  	public virtual void Update (){
  		ak.destination = destino.position; 	
  	}
}
