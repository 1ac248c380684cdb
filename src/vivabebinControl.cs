/*
 * Slides this object between its starting position and a point 2 units along negative x. Start
 * records the position before hiding, so both moves are relative to where the object began.
 */
using UnityEngine;

public class VivaBebinControl : MonoBehaviour {
	Vector3 afuera = new Vector3(-2f,0f,0f);
	Vector3 start_pos = Vector3.zero;

	// Use this for initialization
	void Start () {
		start_pos = this.transform.position;
		this.esconderse();
	}
	
	void OnTriggerEnter(Collider other) {
		// The entering object is destroyed first, then handle receives "pelota".
		// DontRequireReceiver avoids an error when no component defines handle.
		Destroy(other.gameObject);
		
		this.SendMessage("handle","pelota",SendMessageOptions.DontRequireReceiver);
	}
	
	void esconderse() {
		this.transform.position = start_pos + afuera;
	}
	
	void cancelar() {
		iTween.Stop(this.gameObject);
	}
	
	void entrar() {
		// When the move completes, iTween calls handle on this object with "itween_complete".
		iTween.MoveTo(this.gameObject,iTween.Hash("position",start_pos,"space",Space.World,"easetype", iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.none,"oncomplete", "handle", "oncompleteparams", "itween_complete"));
	}

	void salir() {
		iTween.MoveTo(this.gameObject,iTween.Hash("position",start_pos+afuera,"space",Space.World,"easetype", iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.none,"oncomplete", "handle", "oncompleteparams", "itween_complete"));
	}
	
	void state_started(string state) {
		
	}
    
    void state_complete(string state) {
       
    }   
}
