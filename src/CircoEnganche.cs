/*
 * A grab point the player can latch onto. It has a trigger collider only while on screen, and on
 * contact it sends grab to the player at most once per second.
 */
using UnityEngine;

public class CircoEnganche : MonoBehaviour {
    private float last_taken;

    void OnBecameVisible()
    {
        // The collider exists only while visible, so off-screen grab points cost no collision
        // checks.
        if (!collider) gameObject.AddComponent<BoxCollider>();
        collider.isTrigger = true;
    }

    void OnBecameInvisible()
    {
        if (collider) Destroy(collider);
    }

    void OnTriggerEnter(Collider collider)
    {
        var player = CircoGameController.player.gameObject;
        // Any part whose root is the player counts; the one-second gap stops repeated grabs while
        // still overlapping.
        if (player == collider.transform.root.gameObject && Time.time - last_taken > 1f)
        {
            
            player.SendMessage("grab",gameObject);
            last_taken = Time.time;
        }
    }
}
