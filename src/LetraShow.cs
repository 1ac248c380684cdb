using System.Collections.Generic;
using System.Collections;

using UnityEngine;

public class LetraShow:MonoBehaviour
{
	public AudioClip show;
	public AudioClip solucion;
	public Material isolucion;

	void Start ()
	{
		StartCoroutine(muestra());
	}
	
	public IEnumerator muestra() {
		// One-second pause before the letter's intro sound.
		yield return new WaitForSeconds(1.0f);
		AudioSource aso = gameObject.GetAddComponent<AudioSource>();
		aso.PlayOneShot(show);
	}
	
	public IEnumerator solucionado() {
		renderer.material = isolucion;
		AudioSource aso = gameObject.GetAddComponent<AudioSource>();
		aso.PlayOneShot(solucion);
		// Three seconds let the solution sound play before the level reloads.
		yield return new WaitForSeconds(3.0f);
	
		CLib.replayLevel();
	}
}
