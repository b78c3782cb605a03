using UnityEngine;

[System.Serializable]
public class RestartWhenStuck : MonoBehaviour{
	public float stuckTimeLimit = 5.0f;
	private float stuckTime = 0.0f;
	public Transform startPosition;
	
	private Component[]  wheels;
	
	public virtual void Update (){
		// Time accumulates while no wheel is grounded or the car spins in place. Any normal frame
		// resets it, and past stuckTimeLimit (5 s) the car returns to startPosition.
		if (!IsAnyWheelGrounded() || IsCarStuck()){
			stuckTime += Time.deltaTime;
			   	
			if(stuckTime > stuckTimeLimit) //you are stuck
			{
				ResetCar();
				stuckTime = 0;
			}
		}
		else{ 
			stuckTime = 0;
		}
	}
	
	public virtual bool IsCarStuck (){
		float rpmSum = 0;
		foreach(WheelCollider wheel in wheels){
			rpmSum += Mathf.Abs(wheel.rpm);
		}
		// wheels is filled by Awake; an empty array gives 0 / 0 = NaN, and the check is false.
		float averageRPM = rpmSum / wheels.Length;
	   	// Stuck means average |rpm| over 10 while speed is under 0.1 m/s (sqrMagnitude 0.01).
	   	return averageRPM > 10 && this.GetComponent<Rigidbody>().velocity.sqrMagnitude < .01f; //10rpm in one direction, but not moving
	}
	
	public virtual bool IsAnyWheelGrounded (){
		foreach(WheelCollider wheel in wheels){
			if(wheel.isGrounded) return true;
		}
		return false;
	}
	
	
	public virtual void  ResetCar (){
		this.transform.position = startPosition.position;
		this.transform.rotation = startPosition.rotation;
		// Only linear velocity is cleared.
		this.GetComponent<Rigidbody>().velocity = Vector3.zero;
	}
	
	public virtual void  Awake (){
		wheels = GetComponentsInChildren(typeof(WheelCollider));
	}
}
