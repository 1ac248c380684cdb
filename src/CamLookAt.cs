/*
 * Turns a camera each frame to face its target while keeping it near its starting position, with
 * chosen axes held at their starting angles. When chase_distance is positive and the target is
 * farther than that, the destination moves from the start toward the target by the excess.
 * camEnabled sets the player as target, and LateUpdate eases toward both destinations.
 */
using UnityEngine;

public class CamLookAt : MonoBehaviour
{
	public GameObject target;
	public bool fixed_x=false;
	public bool fixed_y=false;
	public bool fixed_z=false;
	public float velocidad_rot=2;
	public float velocidad_mov=1;
	public float chase_distance;
	Vector3 destination_rotation;
	Vector3 start_position;
	
	void Awake(){
		destination_rotation=transform.rotation.eulerAngles;
		start_position=transform.position;
	}
	void camEnabled(){
		GameObject targ=CLib.findPlayer();
		if(targ){
			setTarget(targ);
		}
	}
	void setTarget(GameObject t){
		target=t;
		LateUpdate();
	}
	Vector3 getDestinationLookAt(){
		// The look rotation toward the target, with each held axis replaced by its starting Euler
		// angle.
		Vector3 result=Quaternion.LookRotation(target.transform.position-transform.position).eulerAngles;
		if(fixed_x)
			result.x=destination_rotation.x;
		if(fixed_y)
			result.y=destination_rotation.y;
		if(fixed_z)
			result.z=destination_rotation.z;
		return result;
	}
	Vector3 getDestination(){
		Vector3 result=start_position;
		if(chase_distance>0){
			float dis=Vector3.Distance(target.transform.position,transform.position);
			if(dis>chase_distance){
				// Example: target 10 units away with chase_distance 4 gives a point 6 units from
				// the start, along the current direction to the target.
				result=start_position+((target.transform.position-transform.position).normalized*(dis-chase_distance));
			}
		}
		return result;
	}
	public void fixRotation(){
		// Snaps at once, with no easing.
		transform.rotation=Quaternion.Euler(getDestinationLookAt());
	}
	void LateUpdate () {
		if(target){
			Vector3 targRot=getDestinationLookAt();
			transform.rotation=Quaternion.Lerp(transform.rotation,Quaternion.Euler(targRot),Time.deltaTime*velocidad_rot);
			transform.position = Vector3.Lerp(transform.position,getDestination(),Time.deltaTime*velocidad_mov);
		}
	}
}
