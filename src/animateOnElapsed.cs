/*
 * Waits the given seconds, then sends initAnimation to this object; it is reached through the
 * animateOnElapsed message that BolaLatasDrag sends after a throw.
 */
using UnityEngine;
using System.Collections;

public class AnimateOnElapsed : MonoBehaviour {
    public AnimateOnElapsed() {
    }

    IEnumerator animateOnElapsed(float wait) {
        yield return new WaitForSeconds(wait);
        SendMessage("initAnimation");
    }
}
