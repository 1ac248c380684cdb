/*
 * punch starts a coroutine that grows the x and y scale at an initial speed, decelerates until x
 * falls back below its starting value, then restores the exact starting scale.
 */
using UnityEngine;
using System.Collections;

public class SpritePunch : MonoBehaviour {

	IEnumerator runPunch(float aceleracion, float velocidad_inicial){
		Vector3 start_scale = transform.localScale;
		Vector3 new_scale = start_scale;
		float velocidad_actual = velocidad_inicial;

		while(new_scale.x >= start_scale.x){
			yield return true;
			float elapsed = Time.deltaTime;
			velocidad_actual += aceleracion * elapsed;
			new_scale.x += velocidad_actual * elapsed;
			new_scale.y += velocidad_actual * elapsed;
			transform.localScale = new_scale;
		}
		transform.localScale = start_scale;
	}
	public void punch(float fuerza){
		// fuerza is clamped to 0..1. At 0, acceleration -30 and speed 3 give a peak growth of 9/60
		// = 0.15; at 1, -20 and 6 give 36/40 = 0.9.
		float aceleracion = Mathf.Lerp(-30f, -20f, Mathf.Clamp01(fuerza));
		float velocidad_inicial = Mathf.Lerp(3f, 6f, Mathf.Clamp01(fuerza));

		StartCoroutine(runPunch(aceleracion, velocidad_inicial));
	}
}
