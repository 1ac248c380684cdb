/*
 * Pushes this part's rigidbody up by 120, plus 25 along its local offset as rotated by the parent,
 * with depth removed.
 */
using UnityEngine;

public class Parte : MonoBehaviour {

	
	
	void initParte(Vector3 hit)
	{
        Vector3 h = new Vector3(0.0f, 120.0f, 0.0f);
        Vector3 hit_parent = transform.parent.rotation*transform.localPosition.normalized*25;
        hit_parent.z = 0;
        rigidbody.AddForce(h + hit_parent);
		
		
	}

}
