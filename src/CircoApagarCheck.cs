/*
 * Shows the dest object only while the player is within radius, polling the distance from a
 * coroutine started by setUp. The poll is slow far away and runs every frame within twice the
 * radius.
 */
using UnityEngine;
using System.Collections;

public class CircoApagarCheck : MonoBehaviour {
    GameObject dest;
    float radius;
    Transform player;
    int times;
    public void setUp(float radius, GameObject dest) {
        // The player must already be set, which CircoGameController does in Awake.
        player = CircoGameController.player.transform;
        this.radius = radius;
        this.dest = dest;
        times = Random.Range(5, 15);
        StartCoroutine(checkDistance());
    }

    IEnumerator checkDistance() {
        float sqrradius = radius*radius;
        // Squared distances avoid square roots; with radius 50 the bands are 2500, 10000 and
        // 22500.
        float sqrlejos = radius*3*(radius*3); 
        float sqrmaso = radius*2*(radius*2);
        // A per-instance random offset spreads the slow polls of many checkers across frames.
        float ran = Random.value;
        bool activated = false;
        // The loop ends once dest is destroyed.
        while (dest) {
            var sqrdist = Vector3.SqrMagnitude(player.position - transform.position);
			if (sqrdist > sqrlejos) {
                activated = false;
                dest.SetActive(false);
                yield return new WaitForSeconds(1 + ran);
            } else if (sqrdist > sqrmaso) {
                activated = false;
                dest.SetActive(false);
                yield return new WaitForSeconds(0.5f + (ran / 2));
            } else {
                if (sqrdist < sqrradius ) {
                    // The activated flag means SetActive(true) runs only on entering the radius,
                    // not every frame.
                    if (!activated) {
                        dest.SetActive(true);
                        activated = true;
                    }
                } else
                {
                    activated = false;
                    dest.SetActive(false);
                }

                yield return true;
            }
        }
    }
}
