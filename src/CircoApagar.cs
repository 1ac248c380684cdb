/*
 * Puts a distance checker on a separate empty object, so this object can be switched on and off by
 * the player's distance while the checker's coroutine keeps running.
 */
using UnityEngine;

public class CircoApagar : MonoBehaviour {
    public float radius = 50;
    // Use this for initialization
    void Start() {
        var dest = new GameObject();
        dest.transform.position = transform.position;
        var checker = dest.AddComponent<CircoApagarCheck>();
        checker.setUp(radius, gameObject);
    }

    void OnDrawGizmosSelected() {
        Gizmos.color = Color.blue;
        // Shows the activation radius in the editor.
        Gizmos.DrawWireSphere(transform.position, radius);
    }
}
