/*
 * Removes whatever touches this object. On a collision it destroys the other object, or, with
 * deactivate_on_touch set, hides it and sends a "deactivating" message carrying the hidden object
 * to the listener if one is set, else to the hidden object itself. Trigger contacts do the same
 * only when destroy_triggers is set.
 */
using UnityEngine;

public class DestroyOnTouch : MonoBehaviour {
	public GameObject listener;
	public bool destroy_triggers;
	public bool deactivate_on_touch;
	
	void OnCollisionEnter(Collision c){
		if(!deactivate_on_touch){
			GameObject.Destroy(c.gameObject);
		}else {
			c.gameObject.SetActive(false);
			if(listener){
				listener.gameObject.SendMessage("deactivating", c.gameObject, SendMessageOptions.DontRequireReceiver);
			}else c.gameObject.SendMessage("deactivating", c.gameObject, SendMessageOptions.DontRequireReceiver);
			
		}
	}
	void OnTriggerEnter(Collider c){
		if(destroy_triggers){
			if(deactivate_on_touch){
				c.gameObject.SetActive(false);
				if(listener){
					listener.gameObject.SendMessage("deactivating", c.gameObject, SendMessageOptions.DontRequireReceiver);
				}else c.gameObject.SendMessage("deactivating", c.gameObject, SendMessageOptions.DontRequireReceiver);
			}else GameObject.Destroy(c.gameObject);
			
		}
	}
}
