/*
 * Base message listener that logs each received string and reports it handled.
 */
using UnityEngine;

public class CGUIListener : MonoBehaviour{
	public CGUIListener(){
	}
	
	public virtual bool handleMessage(string msg){
		Debug.Log ("button pressed: " + msg);
		return true;
	}
}
