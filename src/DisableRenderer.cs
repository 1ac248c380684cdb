/*
 * On Awake, hides every renderer on this object and its children, and with disable_colliders set
 * also turns off all their colliders.
 */
using UnityEngine;

public class DisableRenderer : MonoBehaviour {
	public bool disable_colliders=false;
	void Awake () {
		Renderer[] renderers = this.gameObject.GetComponentsInChildren<Renderer>();
		
		foreach(Renderer r in renderers){
			
			r.enabled = false;
		}
		if(disable_colliders){
			Collider[] colliders= gameObject.GetComponentsInChildren<Collider>();
			foreach(Collider c in colliders){
				c.enabled=false;
			}
		}
	}
}
