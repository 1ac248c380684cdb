/*
 * Receives the ball, bigexplosion and mina messages on the parent object and passes them to the
 * child NinjaCharController.
 */
using UnityEngine;

public class NinjaCharParent : MonoBehaviour {

	private NinjaCharController state;
	// Use this for initialization
	void Start () {
		state = GetComponentInChildren<NinjaCharController>();
	}

	void ball(GameObject ball){
		state.ballHit (ball);
	}

	void bigexplosion(GameObject ball){
		state.bigexplosionHit (ball);
	}

	void mina(GameObject mina){
		// Mines reuse the explosion handler, with its stronger knockback.
		state.bigexplosionHit (mina);
	}

}
