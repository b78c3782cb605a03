/*
 * Drives a car from the Vertical, Horizontal and Handbrake axes each frame: the front wheels get
 * torque divided by the current gear ratio and up to 16 degrees of steer, the rear wheels get
 * handbrake torque, and freno shows while Vertical is negative. Engine RPM, the front wheel
 * average times the gear ratio, feeds ShiftGears and the engine sound pitch.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCar_Script : MonoBehaviour{
	public Transform centerOfMass;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
	
	public float[] GearRatio;
	/// <summary>
	/// CurrentGear indexes GearRatio, so the array needs at least one entry before Update runs.
	/// </summary>
	public int CurrentGear;
	
	public float EngineTorque = 600.0f;
	public float BrakeTorgue = 400;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	public float EngineRPM = 0;
	public GameObject freno;

	
	public virtual void  Start (){
		SetupCenterOfMass();
	}
	
	public virtual void  Update (){
		// Drag rises with speed, so at 25 units per second it is 0.1.
		this.GetComponent<Rigidbody>().drag = this.GetComponent<Rigidbody>().velocity.magnitude/250;
		//Keyboard Controller
		
		EngineRPM = ((FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2) * GearRatio[CurrentGear];
		ShiftGears();
		
		// Pitch is RPM over MaxEngineRPM plus 0.35, floored at 1: 1500 RPM gives 0.85, raised to
		// 1, while 3000 RPM gives 1.35.
		this.GetComponent<AudioSource>().pitch = Mathf.Abs((EngineRPM)/MaxEngineRPM) + 0.35f;
		if(this.GetComponent<AudioSource>().pitch <= 1)
		{this.GetComponent<AudioSource>().pitch = 1;}
		
		FrontLeftWheel.motorTorque = EngineTorque/GearRatio[CurrentGear] * Input.GetAxis("Vertical") ;
		FrontRightWheel.motorTorque = EngineTorque/GearRatio[CurrentGear] * Input.GetAxis("Vertical");
		
		RearRightWheel.brakeTorque = 60 * Input.GetAxis("Handbrake");
		RearLeftWheel.brakeTorque =  60 * Input.GetAxis("Handbrake");
		
		FrontLeftWheel.steerAngle = 16 * Input.GetAxis("Horizontal");
		FrontRightWheel.steerAngle = 16 * Input.GetAxis("Horizontal");
		
		// freno is active only while input is negative, as with the touch brake.
		if(Input.GetAxis("Vertical") < 0)
			freno.SetActive(true);
		else
			freno.SetActive(false);

	}
	
	public virtual void  ShiftGears (){
		int AppropriateGear;
		// Above the band, the first index whose ratio puts front-left wheel rpm times ratio under
		// MaxEngineRPM wins; if none does, the gear stays.
		if ( EngineRPM >= MaxEngineRPM ) {
			AppropriateGear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i ++ ) {
				if ( FrontLeftWheel.rpm*GearRatio[i] < MaxEngineRPM ) {
					AppropriateGear = i;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
		
		if ( EngineRPM <= MinEngineRPM ) {
			AppropriateGear = CurrentGear;
			for (int j = GearRatio.Length-1; j >= 0; j -- ) {
				if ( FrontLeftWheel.rpm*GearRatio[j] > MinEngineRPM ) {
					AppropriateGear = j;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
	}
	
	
	public virtual void  SetupCenterOfMass (){
		if(centerOfMass != null)
			this.GetComponent<Rigidbody>().centerOfMass = centerOfMass.localPosition;
	}
}
