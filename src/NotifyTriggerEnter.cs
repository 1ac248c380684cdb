using UnityEngine;

public class NotifyTriggerEnter : MonoBehaviour {
	/*
	 * notifies object entering a trigger collider attached to the current game object
	 */
	 //message to notify to the entering object
	public string message="collider";
	//whether the entering object is not required to handle the message
	public bool dont_require_receiver=true;
	//whether to notify the message to all children of the entering game object
	public bool broadcast_message=true;
	void OnTriggerEnter(Collider col){
		// With RequireReceiver an entering object with no handler raises an error.
		SendMessageOptions options=dont_require_receiver?SendMessageOptions.DontRequireReceiver:SendMessageOptions.RequireReceiver;
		// BroadcastMessage reaches the object and all its children.
		if(broadcast_message)col.gameObject.BroadcastMessage(message, this.gameObject,options);
		else col.gameObject.SendMessage(message, this.gameObject, options);
	}
}
