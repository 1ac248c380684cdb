/*
 * On Awake, also in the editor, clears its children and puts a fresh copy of reference_object in
 * their place with the same position and rotation.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ReferencedObject : MonoBehaviour {
    public GameObject reference_object;

    // Use this for initialization
    void Awake() {
        int child_count = transform.childCount;
        // The count is read before the loop because childCount shrinks with every removal.
        for (int i = 0; i < child_count; i++) {
            DestroyImmediate(transform.GetChild(0).gameObject);
        }
        if (reference_object != null) {
            GameObject added = (GameObject)Instantiate(reference_object);
            added.transform.position = transform.position;
            added.transform.rotation = transform.rotation;
            added.transform.parent = transform;
        }
    }
}
