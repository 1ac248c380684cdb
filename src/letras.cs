using System.Collections.Generic;
using System.Collections;

using UnityEngine;

public class letras : MonoBehaviour {
	public GameObject[] pletras;
	public GameObject particles;
	/// <summary>
	/// Static, so it survives level reloads; each load shows the next letter and wraps to 0 at the
	/// end.
	/// </summary>
	private static int posicion = 0;

	Dictionary<int, GameObject> dict = new Dictionary<int, GameObject>();
	InputReader input = new InputReader();
	
	void Start() {
		if (posicion>=pletras.Length ) {
			posicion = 0;
		}
		
		Instantiate(pletras[posicion]);
		posicion++;
	}
	
	IEnumerator sendSolucion(Transform t) {
		// One second passes before the strokes are hidden and the letter root is told it is
		// solved.
		yield return new WaitForSeconds(1.0f);
		GetComponent<dibujo>().show = false;
		t.SendMessage("solucionado");
	}
	
	void Update() {
		Touch2[] touches = input.touches;
	
		for (int i = 0; i < touches.Length; i++) {
			Touch2 t = touches[i];
	
			if (t.phase == TouchPhase.Began) {
				dict[t.fingerId] = (GameObject)Instantiate(particles);
			}
			
			if (t.phase == TouchPhase.Moved && dict.ContainsKey(t.fingerId)) {
				Ray r = camera.ScreenPointToRay(t.position);
				dict[t.fingerId].transform.position = r.GetPoint(10);
			}
			
			if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) {
				if (dict.ContainsKey(t.fingerId)) {
					Destroy(dict[t.fingerId]);
					dict[t.fingerId] = null;
				}
			}
			
			if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Moved || t.phase == TouchPhase.Ended) {
				Ray r = camera.ScreenPointToRay(t.position);
			
				RaycastHit hit = new RaycastHit();
				// Any collider touched is consumed.
				if (Physics.Raycast(r, out hit)) {
					Transform par = hit.collider.transform.parent;
					Destroy(hit.collider.gameObject);
					
					// Destroy takes effect at frame end, so the collider just hit is still
					// counted; Length-1 == 0 means it was the last.
					if (par.gameObject.GetComponentsInChildren<SphereCollider>().Length-1 == 0) {
						Transform root = CLib.getRoot(par);
						StartCoroutine(sendSolucion(root));
					}
				}
				
			}
		}
	}
}
