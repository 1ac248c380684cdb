using UnityEngine;
using System.Collections.Generic;

public class GeneralInput : MonoBehaviour {

	public LayerMask mask = 0;
	private Camera cam;
	private Dictionary<int, GameObject> hit_objects = new Dictionary<int, GameObject>();

	/// <summary>
	/// Sends the began event to the object now under the finger and later events to the object it
	/// was over on the previous call, then records the object now under it.
	/// </summary>
	void processTouch(Touch2 t){
		if(cam == null)return;

		GameObject oldgo;
		hit_objects.TryGetValue(t.fingerId, out oldgo);

		if(t.phase == TouchPhase.Canceled){    
			if(oldgo != null)oldgo.SendMessage("inputCancel", SendMessageOptions.DontRequireReceiver);
			return;   
		}	

		var ray = cam.ScreenPointToRay(t.position);    
		RaycastHit hit = new RaycastHit();
		// A miss leaves the stored object unchanged, so the last hit object keeps receiving
		// events.
		if(Physics.Raycast(ray, out hit, Mathf.Infinity, mask)){
			var go = hit.transform.gameObject;
		
			if(t.phase == TouchPhase.Began){
				go.SendMessage("inputBegan", SendMessageOptions.DontRequireReceiver);
			}else if(t.phase == TouchPhase.Moved){
				if(oldgo != null)oldgo.SendMessage("inputMoved", SendMessageOptions.DontRequireReceiver);
			}else if(t.phase == TouchPhase.Stationary){
				if(oldgo != null)oldgo.SendMessage("inputStationary", SendMessageOptions.DontRequireReceiver);
			}else if(t.phase == TouchPhase.Ended){
				if(oldgo != null)oldgo.SendMessage("inputEnded", SendMessageOptions.DontRequireReceiver);
			}
	
			hit_objects[t.fingerId] = go;
	}
	}   
}
