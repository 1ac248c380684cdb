/*
 * Empty component with no behaviour of its own.
 */
using UnityEngine;

public class CosMove : MonoBehaviour {

    public CosMove() {
    }

    void Start() {
    }
}
