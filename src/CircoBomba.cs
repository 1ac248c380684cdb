/*
 * Explodes once when something enters its trigger. It pushes the touching object's rigidbody,
 * unlocks that body's rotation, spawns the explosion effect and removes itself.
 */
using UnityEngine;

public class CircoBomba : MonoBehaviour {

    public GameObject bomba_explota;
    private bool exploded;

    void OnTriggerEnter(Collider col) {
        explode(col.collider.gameObject);
    }

    void explode(GameObject contact)
    {
        // Destroy takes effect at the end of the frame, so the flag stops a second trigger in the
        // same frame from exploding again.
        if (!exploded)
        {
            exploded = true;
            var contactRB = contact.GetComponentInParent<Rigidbody>();
            // The force is 1200 from the bomb's position over a radius of 20.
            contactRB.AddExplosionForce(1200, transform.position, 20);
            contactRB.freezeRotation = false;
            var expl = (GameObject)GameObject.Instantiate(bomba_explota);
            expl.transform.position = transform.position;
            Destroy(gameObject);
        }
    }
}
