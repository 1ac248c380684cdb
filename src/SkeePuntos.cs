/*
 * Reports a hit to the SBallController when an object enters by trigger or collision, ignoring
 * repeat hits from the last object seen. A tabla point also hides itself when hit.
 */
using UnityEngine;

public class SkeePuntos : MonoBehaviour {
	public int puntos =10;
	public bool tabla;
	private GameObject last;
	private SBallController controller;
	// Use this for initialization
	void Start () {
		controller = CGameController.find<SBallController>();
	}
	void OnTriggerEnter(Collider col){
		if(col.gameObject!=last){
			last = col.gameObject;
			if(tabla){
				gameObject.SetActive(false);
			}
			controller.puntos(this);
		}
	}
	void OnCollisionEnter(Collision col){
		if(col.gameObject!=last){
			last = col.gameObject;
			if(tabla){
				gameObject.SetActive(false);
			}
			controller.puntos(this);
		}
	}
}
