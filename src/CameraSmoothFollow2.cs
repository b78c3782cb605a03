using UnityEngine;

[System.Serializable]
public class CameraSmoothFollow2 : MonoBehaviour{
	/// <summary>
	/// This is its own target field, not the static SmoothFollow.target, so CambioAuto's retarget
	/// does not reach it.
	/// </summary>
	public Transform target;
	public float distance = 3f;
	public float height = 3f;
	public float damping = 5f;
	public bool smoothRotation = true;
	public float rotationDamping = 10f;
	
	// cuando el carro del jugador pase a travez de la bandera, la camara va detras de el
	public virtual void Update (){
		// posicion de la camara
		Vector3 wantedPosition = target.TransformPoint(0, height, -distance);
		// Eases toward a point height up and distance behind target in its local space; damping 5
		// at 60 fps closes about 8% of the gap per frame.
		this.transform.position = Vector3.Lerp (this.transform.position, wantedPosition, Time.deltaTime * damping);
		
		// movimiento y rotacion de la camara
		if (smoothRotation) {
			Quaternion wantedRotation = Quaternion.LookRotation (target.position - this.transform.position, target.up);
			this.transform.rotation = Quaternion.Slerp (this.transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
		}
		else{
			// Without smoothing the camera snaps to face the target every frame.
			this.transform.LookAt (target, target.up);
		}
	}
}
