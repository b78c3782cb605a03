/*
 * Keeps a wheel mesh on its WheelCollider each frame: a downward raycast places it on the ground,
 * or at full suspension drop on a miss, while rotation adds steer to an accumulated spin and
 * strong sideways slip spawns SlipPrefab.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignment_Script : MonoBehaviour{
	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	public float RotationValue;
	
	//Turn the Correspondning collider's transform information into visual wheel transform information
	public virtual void Update (){

		RaycastHit hit = new RaycastHit();
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint( CorrespondingCollider.center );
		// The ray reaches suspension travel plus radius, the farthest the tyre can touch ground.
		if ( Physics.Raycast( ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, ( CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius ) ) ) {
			transform.position = hit.point + ( CorrespondingCollider.transform.up * CorrespondingCollider.radius );
		}
		else{
			transform.position = ColliderCenterPoint - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
		}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler (RotationValue, CorrespondingCollider.steerAngle, 0);
		
		// rpm times 6 gives degrees per second, so 60 rpm spins 360 degrees a second.
		RotationValue += CorrespondingCollider.rpm * (360 / 60) * Time.deltaTime;
		
		WheelHit hit1 = new WheelHit();
		CorrespondingCollider.GetGroundHit(out hit1);
		
		if(Mathf.Abs(hit1.sidewaysSlip) > .15f && SlipPrefab)
		{
			Instantiate(SlipPrefab, hit1.point, Quaternion.identity);
		}
	}
}
