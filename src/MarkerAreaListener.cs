/*
 * Callbacks for when a GameObject enters, leaves or acts within a MarkerArea.
 */
using UnityEngine;

public interface MarkerAreaListener {

    void areaEnter(GameObject src, MarkerArea area);
    void areaExit(GameObject src, MarkerArea area);
    void areaAction(GameObject src, MarkerArea area);
}
