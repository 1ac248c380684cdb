/*
 * Draws an editor gizmo ray of length len from this object, ending in a sphere. With ref_transform
 * set, the ray points at it and start_angle is overwritten with that direction in local space.
 * Otherwise start_angle is read as a local direction.
 */
using UnityEngine;

public class DirectionVector : MonoBehaviour {
	public Color col=Color.white;
	public float len=4;
	public float radius=0.1F;
	public Vector3 start_angle=Vector3.forward;
	public Transform ref_transform; 
	public Vector3 getDirection(){
		Vector3 dir = start_angle;
		if(ref_transform!=null){
			
			dir = (ref_transform.position - this.transform.position).normalized;
			start_angle = this.transform.InverseTransformDirection(dir);
			return dir*len;
		}else{
			return this.transform.TransformDirection( dir.normalized)*len;
		}
	}
	void OnDrawGizmos(){
		Gizmos.color = col;
		Vector3 n = getDirection();
		Gizmos.DrawRay( this.transform.position, n);
		Gizmos.DrawSphere( this.transform.position+n, radius);
	}
}
