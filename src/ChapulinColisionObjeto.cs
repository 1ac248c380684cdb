/*
 * Knocks an obstacle flying when a runner bumps it, and lets a flying obstacle pass the hit on to
 * what it strikes.
 */
using UnityEngine;

public class ChapulinColisionObjeto : MonoBehaviour {
    bool objhit = false;
    bool objhit_cat = false;

    // Use this for initialization
    void Start() {
    }

    public bool characterHit(bool ischar) {
        return characterHit(ischar, false);
    }

    /// <summary>
    /// Reacts once, plus once more for a cat hit. It returns true and pushes the object up, toward
    /// +x and toward -z, with each part between 60 and 120 (1.5 times that for the cat); if the hit
    /// was already handled it returns false.
    /// </summary>
    public bool characterHit(bool ischar, bool iscat) {
        float multiplier = 120;
        if ((!objhit) || (!objhit_cat && iscat)) {
            objhit = true;
            if (iscat) {
                 objhit_cat = true;
            }
            Vector3 vel = new Vector3( 
                Random.Range(0.5f, 1) * multiplier
                ,Random.Range(0.5f, 1) * multiplier
                ,Random.Range(-1, -0.5f) * multiplier);
            // A Rigidbody is added on the first hit if the object has none.
            if (!rigidbody) {
                gameObject.AddComponent<Rigidbody>();
            }
            rigidbody.AddForce( vel * ( iscat ? 1.5f : 1));
            rigidbody.AddTorque(vel);
            return true;
        }
        return false;
    }

    void OnCollisionEnter(Collision collision) {
        if (objhit) {
            // Only an obstacle that has been knocked away passes the hit on, and not through
            // contacts whose normal points mostly up, such as resting on the ground.
            if (collision.contacts[0].normal.y < 0.8f) {
                collision.gameObject.SendMessage("characterHit", false, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
