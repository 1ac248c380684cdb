/*
 * Destroys this object, or its parent when destroy_parent is set, idle_time seconds after the
 * countdown starts. The countdown starts from Start when autodestroy is set, or when
 * initAnimation, handleTaken or handleMultiTaken is called; the started flag makes every later
 * start do nothing.
 */
using UnityEngine;
using System.Collections;

public class WaitAndDestroy : MonoBehaviour {
	
	//avoid invoking start twice
	private bool started=false;
	
	public float idle_time=1;
	public bool autodestroy=false;
	
	public bool destroy_parent=false;
	// Use this for initialization
	void Start () {
		if(autodestroy){
			initAnimation();
		}
	}
	private IEnumerator fadeAndDestroy(){
		if(!started){
			started = true;
			yield return new WaitForSeconds(idle_time);
			if(destroy_parent){
				GameObject.Destroy(transform.parent.gameObject);
			}else{
				GameObject.Destroy(this.gameObject);
			}
			
		}
	}
	private void initAnimation(){
		StartCoroutine(fadeAndDestroy());
	}
	private void handleTaken(){
		StartCoroutine(fadeAndDestroy());
	}
	private void handleMultiTaken(){
		StartCoroutine(fadeAndDestroy());
	}
}
