/*
 * Turns the velocity of each rigidbody entering this trigger by -50 degrees about x and slows it
 * to 80%.
 */
using UnityEngine;

public class SkeePushUp : MonoBehaviour {

	void OnTriggerEnter(Collider col){
		Vector3 vel=col.rigidbody.velocity;
		col.rigidbody.velocity = Quaternion.Euler(-50, 0, 0)*vel*0.8F;
		
	}
}
