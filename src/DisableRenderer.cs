using UnityEngine;

public class DisableRenderer : MonoBehaviour {
	public bool disable_colliders=false;
	/// <summary>
	/// Runs in Awake so the renderers are hidden before the first frame is drawn.
	/// </summary>
	void Awake () {
		Renderer[] renderer1 = this.gameObject.GetComponentsInChildren<Renderer>();
		
		foreach(Renderer r in renderer1){
			
			r.enabled = false;
		}
		if(disable_colliders){
			// Includes colliders on children.
			Collider[] c= gameObject.GetComponentsInChildren<Collider>();
			foreach(Collider g in c){
				g.enabled=false;
			}
		}
	}
}
