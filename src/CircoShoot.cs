/*
 * Spawns a random projectile prefab at a main-camera viewport point at depth worldz, either on
 * demand through fire or repeatedly from a coroutine when random_shoot is set.
 */
using UnityEngine;
using System.Collections;

public class CircoShoot : MonoBehaviour {

	public float viewportx;
	public float viewporty;
	public float worldz;
	public bool randomx;
	public bool randomy;
	public GameObject[] proyectiles;
	public bool random_shoot;
	public float min_shoot_seconds=30.0f;
	public float rand_shoot_seconds=60.0f;

	void Start () {
		if(random_shoot) { 
			StartCoroutine(randomShoot());
		}
	}

	public void fire() {
		float x=viewportx;
		float y=viewporty;

		if(randomx) {
			x=Random.value;
		}
		if(randomy) {
			y=Random.value;
		}

		
		Vector3 position=Camera.main.ViewportToWorldPoint(new Vector3(x,y,worldz));
		Instantiate(proyectiles[Random.Range(0,proyectiles.Length)],position,Quaternion.identity);
	}

	IEnumerator randomShoot() {
		while(true) {
			// Float Random.Range includes both ends, so the defaults wait 30 to 90 seconds between
			// shots.
			yield return new WaitForSeconds(min_shoot_seconds+Random.Range(0,rand_shoot_seconds));
			fire();
		}
	}
}
