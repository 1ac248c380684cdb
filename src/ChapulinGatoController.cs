/*
 * Drives the chasing cat. It follows the game's speed ramp capped 10 percent lower, falls under
 * the same reduced gravity, and jumps only when saltar is called. Side contacts knock obstacles
 * away with the cat's stronger hit or stop the cat, and landing zeroes its vertical speed.
 */
using UnityEngine;

public class ChapulinGatoController : MonoBehaviour {
    ChapulinGameController game_controller;
    CharacterController controller;
    Vector3 velocidad = new Vector3(0, 0, 0);
    float fixedz;
    float target_speed;
    float current_speed;
    public SpriteState gato;

    // Use this for initialization
    void Start() {
        controller = GetComponent<CharacterController>();
        game_controller = (ChapulinGameController)FindObjectOfType(typeof (ChapulinGameController));
        fixedz = transform.position.z;
    }

    public void saltar() {
        // The jump happens only if the sprite accepts the salto state.
        if (gato.handle("salto")) {
            velocidad.y = 2.6f;
        }
    }

    // Update is called once per frame
    void Update() {
        target_speed = game_controller.targetSpeed();
        // Ten percent below the game target: 1.8 when the target is 2.0.
        target_speed -= target_speed / 10;
        if (current_speed < target_speed) {
            // Speeds up twice as fast as the character (0.8 against 0.4 per second).
            current_speed += 0.8f * Time.deltaTime;
            current_speed = Mathf.Clamp(current_speed, 0, target_speed);
        }
        velocidad.x = current_speed;
        if (velocidad.y < 0) {
            if (velocidad.y > -1) {
                gato.handle("cayendo_lento");
            }
            else {
                gato.handle("cayendo_rapido");
            }
        }

        controller.Move(velocidad * Time.deltaTime);
        velocidad.y += Physics.gravity.y * 0.75f * Time.deltaTime;
        Vector3 pos = transform.position;
        pos.z = fixedz;
        transform.position = pos;
    }

    void OnControllerColliderHit(ControllerColliderHit collision) {
        Vector3 normal = collision.normal;
        if (Mathf.Abs(normal.y) < 0.5f) {
            ChapulinColisionObjeto colhit = collision.gameObject.GetComponent<ChapulinColisionObjeto>();
            if (colhit) {
                // Passing the cat flag lets an obstacle already knocked by the character be hit
                // once more by the cat.
                colhit.characterHit(true, true);
            }
            else {
                // Any other side contact, the character included, stops the cat.
                velocidad.x = 0;
                current_speed = 0;
                ChapulinCharController charctrl = collision.gameObject.GetComponent<ChapulinCharController>();
                if (charctrl != null) {
                    Debug.Log("Ã±am");
                }
            }
        }
        else {
            if (normal.y > 0) {
                if (velocidad.y < 0) {
                    velocidad.y = 0;
                    gato.handle("suelo");
                }
            }
        }
    }
}
