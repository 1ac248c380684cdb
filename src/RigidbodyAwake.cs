using UnityEngine;

/// <summary>
/// Keeps the Rigidbody awake every frame so it never settles into sleep.
/// </summary>
public class RigidbodyAwake : MonoBehaviour {
    public RigidbodyAwake() {
    }

    // Update is called once per frame
    void Update() {
        rigidbody.WakeUp();
    }
}
