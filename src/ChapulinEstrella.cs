/*
 * Removes this object as soon as anything enters its trigger.
 */
using UnityEngine;

public class ChapulinEstrella : MonoBehaviour {

    void OnTriggerEnter() {
        Destroy(gameObject);
    }
}
