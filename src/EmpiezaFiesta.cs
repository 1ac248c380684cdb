/*
 * Plays the particle system assigned in the inspector when fiesta is called.
 */
using UnityEngine;

public class EmpiezaFiesta : MonoBehaviour {
	public ParticleSystem particles;

	void fiesta(){
		particles.Play ();
	}
}
