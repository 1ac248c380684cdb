/*
 * A trigger that sends encender to everything entering it and reports an achievement when a can
 * passes through.
 */
using UnityEngine;

public class Encendedor : MonoBehaviour {
    void OnTriggerEnter(Collider col) {
        col.gameObject.SendMessage("encender", SendMessageOptions.DontRequireReceiver);
        if (col.GetComponent<Lata>() != null) {
            ChavoGameData.reportAchievement(1394072);
        }
    }
}
