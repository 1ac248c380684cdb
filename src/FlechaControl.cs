/*
 * Turns a mouse press and release into a fired arrow. FixedUpdate polls the button as a two-state
 * machine, mouseDown stores the press point, and mouseUp spawns flecha at the release point and
 * pushes it according to the drag.
 */
using UnityEngine;

public class FlechaControl : MonoBehaviour {
    public GameObject flecha;
    int mouse_state = 0;
    Vector3 start_pos = Vector3.zero;

    void newFlecha(Vector3 position, float fuerza, Vector3 angulo) {
        GameObject added = (GameObject)Instantiate(flecha);
        Rigidbody f = added.GetComponentInChildren<Rigidbody>();
        added.transform.position = position;
        // The force is (dx, dy/10, fuerza) times fuerza, so the z push grows with the square of
        // the drag length: a 100-pixel drag gives 10000.
        Vector3 target = new Vector3(angulo.x, angulo.y / 10, fuerza);
        f.AddForce(target * fuerza);
    }

    void mouseDown() {
        start_pos = Input.mousePosition;
        Debug.Log("down");
    }

    void mouseUp() {
        Vector3 end_pos = Input.mousePosition;
        // Press minus release, so the shot points opposite to the drag direction.
        Vector3 ang = start_pos - end_pos;
        Vector3 mp = Input.mousePosition;
        // Places the spawn point one unit in front of the camera.
        mp.z = 1;
        Vector3 pos = Camera.main.ScreenToWorldPoint(mp);
        Debug.Log("pos: " + pos);
        newFlecha(pos, ang.magnitude, ang);
    }

    void mouseDrag() {

    }

    void FixedUpdate() {
        if (Input.GetMouseButton(0)) {
            if (mouse_state == 0) {
                mouse_state = 1;
                mouseDown();
            }
            else {
                mouseDrag();
            }
        }
        else {
            if (mouse_state == 1) {
                mouseUp();
                mouse_state = 0;
            }
        }
    }
}
