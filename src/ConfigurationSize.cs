/*
 * Draws a blue wire box in the scene view around this object's combined bounds, measured once at
 * Start.
 */
using UnityEngine;

public class ConfigurationSize : MonoBehaviour {
    Bounds b = new Bounds();
    // Use this for initialization
    void Start() {
        b = CLib.calculateBounds(gameObject);
    }

    void OnDrawGizmos(){
        Gizmos.color = Color.blue;
        Gizmos.DrawWireCube (b.center, b.size);
    }
}
