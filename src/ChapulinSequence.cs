/*
 * Builds a level strip once: if the holder has no children, it places primero and then 20 randomly
 * chosen pieces in a row along x.
 */
using UnityEngine;

public class ChapulinSequence : MonoBehaviour {
    public GameObject primero;
    public GameObject[] sequences;

    int getSeq() {
        return Random.Range(0, sequences.Length);
    }

    void Start() {
        if (transform.childCount == 0) {
            GameObject added = (GameObject)Instantiate(primero);
            added.transform.parent = transform;
            Bounds b = CLib.calculateBounds(added);
            // Every piece is shifted by the width of primero's bounds rather than its own. A width
            // of 4 puts pieces at 4, 8, 12 and so on.
            float acum_width = b.size.x;
            for (int i = 0; i < 20; i++) {
                added = (GameObject)Instantiate(sequences[getSeq()]);
                added.transform.parent = transform;
                added.transform.Translate(acum_width, 0, 0);
                acum_width += b.size.x;
            }
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
