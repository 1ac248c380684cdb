using UnityEngine;

public class SimpleTouchNotifier : MonoBehaviour {
	public GameObject notify;

	/// <summary>
	/// Forwards to notify if set, else the parent; target needs a touchHit receiver.
	/// </summary>
	void touchHit(HitData data) {
		Transform t = transform.parent;
		if (notify != null) {
			t = notify.transform;
		}
		
		t.gameObject.SendMessage("touchHit", data);
	}
}
