/*
 * Spawns a hit effect half a unit toward the camera when the ball collides or enters a trigger,
 * and does nothing if fx is unset. If the controller reported "explosivo" at Start, which is then
 * cleared, it also spawns an explosion and destroys the ball.
 */
using UnityEngine;

public class BolaGomera : MonoBehaviour {

	public UnityEngine.GameObject fx;
	public UnityEngine.GameObject explosion;
	
	bool run;

	bool explosiva=false;

	// Use this for initialization
	void Start () {
		if(CGameController.tgetb("explosivo")) {
			explosiva=true;
			CGameController.tclear("explosivo");
		}

		if(fx) {
			run=true;
		}
	}
	
	void hit () {
		if(run) {
			GameObject o=(GameObject)Instantiate(fx);
			o.transform.position=transform.position+Vector3.back*0.5f;

			if(explosiva) {
				GameObject o2=(GameObject)Instantiate(explosion);
				o2.transform.position=gameObject.transform.position+Vector3.back*0.5f;
				Destroy(gameObject);
			}
		}
	}
	
	void OnCollisionEnter() {
		hit();
	}
	
	void OnTriggerEnter() {
		hit();
	}
}
