/*
 * Puts this object's Rigidbody to sleep on Awake so it stays still until disturbed.
 */
using UnityEngine;

public class RigidbodySleep : MonoBehaviour
{
    public RigidbodySleep() {
    }

    void Awake()
    {
        rigidbody.Sleep();
    }
}
