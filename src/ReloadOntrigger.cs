/*
 * Sends the message named by name, with param, to whatever collides with or enters this object,
 * ignoring objects without a receiver.
 */
using UnityEngine;

public class ReloadOntrigger : MonoBehaviour {

	public string name="Collided";
	public string param="none";

	void Start () {

	}

	void OnCollisionEnter(Collision c) {
		c.collider.gameObject.SendMessage(name,param,SendMessageOptions.DontRequireReceiver);
	}

	void OnTriggerEnter(Collider c) {
		c.SendMessage(name,param,SendMessageOptions.DontRequireReceiver);

	}

}
