using UnityEngine;

public class NotifyTriggerStay : MonoBehaviour {
	/*
	/ notifies the entering gameobject every frame it stays inside the collider
	 */
	public string message="collider";
	public bool dont_require_receiver=true;
	public bool broadcast_message=true;
	/// <summary>
	/// Sent every physics step the collider stays inside, not once.
	/// </summary>
	void OnTriggerStay(Collider col){
		SendMessageOptions options=dont_require_receiver?SendMessageOptions.DontRequireReceiver:SendMessageOptions.RequireReceiver;
		if(broadcast_message)col.gameObject.BroadcastMessage(message, this.gameObject,options);	
		else col.gameObject.SendMessage(message, this.gameObject, options);
	}
}
