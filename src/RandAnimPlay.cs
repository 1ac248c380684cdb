/*
 * Stops the object's animation at start and plays it again after a random delay of 0 to 2 seconds.
 */
using UnityEngine;
using System.Collections;

public class RandAnimPlay : MonoBehaviour {
	void Start () {
		gameObject.animation.Stop();
		StartCoroutine(randomPlay());
	}

	private IEnumerator randomPlay() {
		yield return new WaitForSeconds(Random.value * 2);
		gameObject.animation.Play();
	}
	
	void Update () {
	}
}
