/*
 * Loads the same GUI prefab twice and logs whether both loads return the same object, then builds
 * and destroys a button 1000 times before keeping one.
 */
using UnityEngine;

public class Botontest : MonoBehaviour
{

	// Use this for initialization
	void Start () {
		GameObject tex = CLib.load<GameObject>("sprites/gui/azul");
		GameObject tex2 = CLib.load<GameObject>("sprites/gui/azul");
		Debug.Log(tex == tex2);

		for(int i=0; i<1000; i++){
			var a = BotonGenerico.build(CLib.loadGO<BotonGenerico>("sprites/gui/azul", false), "azul", GFactory.font1, 5, "hola");
			Destroy(a.gameObject);
		}

		BotonGenerico.build(CLib.loadGO<BotonGenerico>("sprites/gui/azul", false), "azul", GFactory.font1, 5, "hola");
	}
}
