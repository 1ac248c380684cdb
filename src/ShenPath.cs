/*
 * Describes one camera path through child objects named inicio, fin and lookat, plus its speed,
 * field of view, roll range and whether the camera keeps re-aiming. The getters fill the cached
 * transforms lazily, and selecting the object in the editor draws the path.
 */
using UnityEngine;

public class ShenPath : MonoBehaviour {
	private Transform inicio;
	private Transform fin;
	private Transform lookat;
	public float velocidad = 1f;
	public float fov = 60f;
	public bool update_lookat = false;
	//shen node
	public float time = 0;
    public float inicio_rol = 0;
    public float fin_rol = 0;

	/// <summary>
	/// Scans this object and all its descendants by name; if several share a name, the last one
	/// found wins, and names that are absent leave their field unset.
	/// </summary>
	void cacheObjs () {
		Transform[] children = gameObject.GetComponentsInChildren<Transform>();
		for (int i = 0; i < children.Length; i++) {
			if(children[i].gameObject.name == "inicio"){
				inicio = children[i];
			}
			if(children[i].gameObject.name == "fin"){
				fin = children[i];
			}
			if(children[i].gameObject.name == "lookat"){
				lookat = children[i];
			}
		}
	}

	public Transform getInicio () {
		// Rescans whenever the cached transform is missing or destroyed, so a path with no such
		// child rescans on every call.
		if (!inicio) {
			cacheObjs ();
		}
		return inicio;
	}

	public Transform getFin () {
		if (!fin) {
			cacheObjs ();
		}
		return fin;
	}

	public Transform getLookAt() {
		if (!lookat) {
			cacheObjs ();
		}
		return lookat;
	}
	
	/// <summary>
	/// Draws start and end spheres with a line between them, plus the aim line from the start; a
	/// line from the end is added only when the camera re-aims while moving.
	/// </summary>
	void OnDrawGizmosSelected(){
		Gizmos.color = Color.blue;
		Gizmos.DrawWireSphere(getInicio().position,1f);
		Gizmos.DrawWireSphere(getInicio().position,1.5f);
		Gizmos.DrawWireSphere(getFin().position,1f);
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(getLookAt().position,1f);
		Gizmos.color = Color.black;
		Gizmos.DrawLine (getInicio().position, getFin().position);
		Gizmos.color = Color.green;
		Gizmos.DrawLine (getInicio().position, getLookAt().position);
		if (update_lookat) {
			Gizmos.DrawLine(getFin().position,getLookAt().position);
		}
	}
}
