/*
 * Posts "animacion_inicio" with this object through CLib.postMessage when shenEndPath runs.
 */
using UnityEngine;

public class NotifyAnimacionInicioComplete : MonoBehaviour {
	private void shenEndPath() {
		CLib.postMessage("animacion_inicio", gameObject);
	}

}
