/*
 * Keeps a run clock from scene start and derives difficulty and score from it.
 */
using UnityEngine;

public class ChapulinGameController : MonoBehaviour {
    float elapsed_start;
    float minimum_speed = 0.7f, maximum_speed = 2.0f;
    float fullspeed_delay = 120.0f;

    // Use this for initialization
    void Start() {
        elapsed_start = Time.time;
    }

    public float elapsed() {
        return Time.time - elapsed_start;
    }

    public float targetSpeed() {
        // Rises in a straight line from 0.7 to 2.0 over 120 seconds, then stays flat; at 60 s it
        // returns 1.35.
        return minimum_speed + ((maximum_speed - minimum_speed) * Mathf.Clamp01(elapsed() / fullspeed_delay));
    }

    public int score() {
        // Score is whole seconds survived, with the fraction dropped.
        return (int)(elapsed());
    }

    // Update is called once per frame
    void Update() {

    }
}
