/*
 * Replaces its children with one prefab picked at random from srcs, placed at its own position and
 * rotation. Because it runs in edit mode too, the pick is made again each time Start runs.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RandomObject : MonoBehaviour {
    public GameObject[] srcs;

    // Use this for initialization
    void Start() {
        int child_count = transform.childCount;
        for (int i = 0; i < child_count; i++) {
            // Always removes index 0, because DestroyImmediate shifts the remaining children down.
            DestroyImmediate(transform.GetChild(0).gameObject);
        }
        if (srcs != null && srcs.Length > 0) {
            GameObject added = (GameObject)Instantiate(srcs[Random.Range(0, srcs.Length)]);
            added.transform.position = transform.position;
            added.transform.rotation = transform.rotation;
            added.transform.parent = transform;
        }
    }
}
