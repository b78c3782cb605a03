using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
[System.Serializable]
public class SmoothFollow : MonoBehaviour{
	[System.NonSerialized]
	public static Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	// cuando choca con la bandera, la camara se mueve hacia detras
	public virtual void LateUpdate (){
		// aseguramos que haya un target
		if (!target)
			return;
		
		// saca la rotacion en Y angular 
		float wantedRotationAngle = target.eulerAngles.y;
		// Only yaw and height are damped; the horizontal offset is recomputed exactly at distance
		// each frame.
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// LerpAngle takes the short way round: from 350 to 10 it passes through 0, not 180.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// seteamos la posicion de la camara detras del target
		transform.position = target.position;
		// The offset uses only yaw, so target pitch and roll never tilt the camera.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// mantenemos la posicion de la altura de la camara
		transform.position = new Vector3(transform.position.x,currentHeight ,transform.position.z);

		// siempre miramos el target
		transform.LookAt (target);
	}
}
