/*
 * A trigger that either destroys itself or, by default, sends beforeDestroy to each entering
 * object and destroys it one second later.
 */
using UnityEngine;

public class DestroyOnTrigger : MonoBehaviour {
    public bool destroy_this = false;

    void OnTriggerEnter(Collider c) {
        if (destroy_this) {
            Destroy(gameObject);
        }
        else {
            c.gameObject.SendMessage("beforeDestroy", SendMessageOptions.DontRequireReceiver);
            Destroy(c.gameObject, 1);
        }
    }
}
