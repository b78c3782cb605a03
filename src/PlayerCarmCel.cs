/*
 * Drives a car from on-screen touches: a touch beginning on the gas, brake, left or right
 * GUITexture sets motorInputTouch to 1 or -1 or the front steer to ±15 degrees, and ending touches
 * reset them. Each frame engine RPM is then derived from the front wheels and gear ratio,
 * ShiftGears keeps it inside the Min/Max band, and the result sets motor torque and the engine
 * sound pitch.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCarmCel : MonoBehaviour{
	public Transform   centerOfMass;
	public WheelCollider   FrontLeftWheel;
	public WheelCollider   FrontRightWheel;
	public WheelCollider   BackLeftWheel;
	public WheelCollider   BackRightWheel;
	public GUITexture  gasButton;
	public GUITexture  brakeButton;
	public GUITexture  leftTurnButton;
	public GUITexture  rightTurnButton;
	/// <summary>
	/// Acts as the throttle axis: 1 forward, 0 idle, -1 while braking.
	/// </summary>
	public int      motorInputTouch = 0;
	public float        brakePower = 200;
	
	public float[]  GearRatio;
	public int      CurrentGear = 0;
	
	public float    EngineTorque = 230.0f;
	public float    MaxEngineRPM = 3000.0f;
	public float    MinEngineRPM = 1000.0f;
	private float   EngineRPM = 0.0f;
	public   GameObject freno;
	
	public virtual void  Awake (){
	}
	
	public virtual void  Start (){
		SetupCenterOfMass();
	}
	
	public virtual void  Update (){
		foreach (Touch tt in Input.touches)
		{
			if ( tt.phase == TouchPhase.Began && gasButton.HitTest(tt.position) ) {
				motorInputTouch = 1;
			}
			else if ( tt.phase == TouchPhase.Ended && gasButton!=null ) {
				motorInputTouch = 0;
			}
			// Braking is reverse motor torque here, with freno shown as the brake indicator.
			if ( tt.phase == TouchPhase.Began && brakeButton.HitTest(tt.position) ) {
				motorInputTouch = -1;
				freno.SetActive(true);
			}
			else if ( tt.phase == TouchPhase.Ended && brakeButton!=null ) {
				brakePower = 0;
				freno.SetActive(false);
			}
			
			if ( tt.phase == TouchPhase.Began && leftTurnButton.HitTest(tt.position) ) {
				FrontLeftWheel.steerAngle = -15;
				FrontRightWheel.steerAngle = -15;
			}
			else if ( tt.phase == TouchPhase.Ended && leftTurnButton!=null ) {
				FrontLeftWheel.steerAngle = 0;
				FrontRightWheel.steerAngle = 0;
			}
			if ( tt.phase == TouchPhase.Began && rightTurnButton.HitTest(tt.position) ) {
				FrontLeftWheel.steerAngle = 15;
				FrontRightWheel.steerAngle = 15;
			}
			else if ( tt.phase == TouchPhase.Ended && rightTurnButton!=null ) {
				FrontLeftWheel.steerAngle = 0;
				FrontRightWheel.steerAngle = 0;
			}
		}
		
		// The average of both front wheel rpm values times the current ratio, recomputed every
		// frame before shifting.
		EngineRPM = ((FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2) * GearRatio[CurrentGear];
		ShiftGears();
		
		// With MaxEngineRPM 3000, 1500 RPM gives 0.85, floored to 1, and 3000 RPM gives 1.35.
		this.GetComponent<AudioSource>().pitch = Mathf.Abs((EngineRPM) / MaxEngineRPM) + 0.35f;
		if (this.GetComponent<AudioSource>().pitch <= 1)
		{this.GetComponent<AudioSource>().pitch = 1;}
		
		// With the default 230 torque and a ratio of 2, each front wheel gets 115 on gas, -115 on
		// brake and 0 otherwise.
		FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * motorInputTouch;
		FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * motorInputTouch;
		// The back wheels take brakePower as brake torque every frame, 200 by default.
		BackRightWheel.brakeTorque = brakePower;
		BackLeftWheel.brakeTorque = brakePower;

	}
	
	public virtual void  ShiftGears (){
		int AppropriateGear;
		if (EngineRPM >= MaxEngineRPM) {
			AppropriateGear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i ++ ) {
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM) {
					AppropriateGear = i;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
		
		// Below the band, the scan runs from the last index down and takes the first ratio that
		// puts front-left rpm times ratio above MinEngineRPM; otherwise the gear stays.
		if (EngineRPM <= MinEngineRPM) {
			AppropriateGear = CurrentGear;
			for (int j = GearRatio.Length - 1; j >= 0; j -- ) {
				if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM) {
					AppropriateGear = j;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
	}
	
	/// <summary>
	/// localPosition matches the rigidbody's local space only when centerOfMass is a direct child
	/// of this object.
	/// </summary>
	public virtual void  SetupCenterOfMass (){
		if (centerOfMass != null)
			this.GetComponent<Rigidbody>().centerOfMass = centerOfMass.localPosition;
	}
}
