using UnityEngine;

/// <summary>
/// Logs velocity, angular velocity and rotation every frame.
/// </summary>
public class LogRigidbody : MonoBehaviour {
    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
        Debug.Log("velocity: " + rigidbody.velocity + ", " + rigidbody.angularVelocity + ", " + rigidbody.rotation.eulerAngles + ", " + Vector3.down);
    }
}
