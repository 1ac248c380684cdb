/*
 * Throws a decorative sprite upward with physics, spinning it at 140 degrees per second, and
 * removes it after 10 seconds.
 */
using UnityEngine;

public class CircoProyectilDecorado : MonoBehaviour {
	void Start () {
		gameObject.AddComponent<Rigidbody>();
		
		Vector3 pos=Camera.main.WorldToViewportPoint(transform.position);
		// Objects right of the screen centre fly left, and all others fly right.
		int multiplier=pos.x>0.5f?-1:1;

		rigidbody.velocity=new Vector3(Random.Range(0,20)*multiplier,Random.Range(25,40),0);

		SpriteRenderer sr=GetComponent<SpriteRenderer>();

		if(sr) {
			sr.sortingOrder=Random.Range(-100,0);
		}


		Destroy(gameObject,10f);
	}
	
	void Update () {
		transform.Rotate(new Vector3(0,0,Time.deltaTime*140f));

	}

}
