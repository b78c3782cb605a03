/*
 * Each physics step, measures how far each wheel's suspension is extended. It then pushes the body
 * up at one wheel and down at the other in proportion to the difference, resisting roll. An
 * airborne wheel counts as fully extended but gets no force.
 */
using UnityEngine;

public class Antiroll_Bar : MonoBehaviour {
	
	public WheelCollider WheelL;
	public WheelCollider WheelR;
	public float AntiRoll = 5000.0f;
	
	// Update is called once per frame
	void Update () {
	}
	
	void FixedUpdate () {
		WheelHit hit = new WheelHit();
		float travelL = 1.0f;
		float travelR = 1.0f;
		
		bool groundedL = WheelL.GetGroundHit(out hit);
		if (groundedL)
			travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
		
		bool groundedR = WheelR.GetGroundHit(out hit);
		if (groundedR)
			travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
		
		// For example, travelL 0.3, travelR 0.7 and AntiRoll 5000 give −2000, pushing the left
		// wheel point up by 2000 and the right one down by 2000.
		float antiRollForce = (travelL - travelR) * AntiRoll;
		
		if (groundedL)
			GetComponent<Rigidbody>().AddForceAtPosition(WheelL.transform.up * -antiRollForce,
			                                             WheelL.transform.position);
		if (groundedR)
			GetComponent<Rigidbody>().AddForceAtPosition(WheelR.transform.up * antiRollForce,
			                                             WheelR.transform.position);
	}
}
