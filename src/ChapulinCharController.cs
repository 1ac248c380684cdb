/*
 * Runs the side-scrolling character: it speeds up toward the speed ChapulinGameController allows,
 * jumps by holding the mouse button, and moves through a CharacterController with its own gravity.
 * FixedUpdate handles speed and jump input and writes the shared velocity field, which Update then
 * applies along with gravity and falling animations. Collision callbacks stop, trip or land the
 * character, and chapulin_sprite.handle's result decides whether a jump or stumble takes effect.
 */
using UnityEngine;

public class ChapulinCharController : MonoBehaviour {
    float target_speed = 0.7f;
    CharacterController controller;
    ChapulinGameController gamecontroller;
    float fixedz;
    Vector3 velocity = Vector3.zero;
    public SpriteState chapulin_sprite;

    // Use this for initialization
    void Start() {
        controller = GetComponent<CharacterController>();
        gamecontroller = (ChapulinGameController)FindObjectOfType(typeof (ChapulinGameController));
        fixedz = transform.position.z;
    }

    float current_speed = 0;
    /// <summary>
    /// Jumps left before landing; landing restores 2 and a stumble sets it to 0.
    /// </summary>
    float saltos = 2;
    float acum_force = 0;
    /// <summary>
    /// Holding the button charges acum_force by deltaTime up to this many seconds, and jump height
    /// scales with the fraction charged.
    /// </summary>
    float max_force = 0.08f;
    bool input_state = false;
    bool can_jump = true;
    void FixedUpdate() {
        Vector3 vel = velocity;
        vel.x = current_speed;
        target_speed = gamecontroller.targetSpeed();
        if (current_speed < target_speed) {
            current_speed += 0.4f * Time.deltaTime;
            current_speed = Mathf.Clamp(current_speed, 0, target_speed);
        }

        bool input_button = Input.GetMouseButton(0);
        if (saltos > 0) {
            // Charging goes on only while the button is held, the previous press has been
            // released, and the charge isn't full.
            if (can_jump && acum_force < max_force && input_button) {
                if (!input_state) {
                    input_state = true;
                }
                acum_force += Time.deltaTime;
            }
            else {
                // On release or a full charge, any charge fires the jump: 0.04 s of charge gives
                // mult 0.5 and an upward speed of 1.3. can_jump stays false until the button is
                // let go, so holding it can't chain jumps.
                if (acum_force > 0) {
                    if (chapulin_sprite.handle("salto")) {
                        float mult = Mathf.Clamp01(acum_force / max_force);
                        vel.y = 2.6f * mult;
                        saltos--;
                        can_jump = false;
                    }
                    acum_force = 0;
                }
                // soltar
                if (!input_button) {
                    can_jump = true;
                }
                input_state = false;
            }
        }
        else {
            // With no jumps left, any charge is discarded so it can't fire after landing.
            acum_force = 0;
        }

        velocity = vel;

        Vector3 pos = transform.position;
        // Keeps depth at its starting value so collisions can't push the character off its lane.
        pos.z = fixedz;
        transform.position = pos;
    }

    void Update() {
        Vector3 vel = velocity;
        if (vel.y < 0) {
            if (vel.y > -1) {
                chapulin_sprite.handle("cayendo_lento");
            }
            else {
                chapulin_sprite.handle("cayendo_rapido");
            }
        }

        controller.Move(velocity * Time.deltaTime);
        velocity.y += Physics.gravity.y * 0.75f * Time.deltaTime;
        // Falling below -10 reloads the current level.
        if (transform.position.y < -10) {
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    void OnControllerColliderHit(ControllerColliderHit collision) {
        Vector3 normal = collision.normal;
        // A mostly horizontal normal means a side hit.
        if (Mathf.Abs(normal.y) < 0.5f) {
            ChapulinColisionObjeto colhit = collision.gameObject.GetComponent<ChapulinColisionObjeto>();
            if (colhit) {
                // The first knock on an obstacle cuts speed to a third. If the stumble state is
                // accepted, it pops the character up and removes its remaining jumps.
                if (colhit.characterHit(true)) {
                    current_speed /= 3;
                    if (chapulin_sprite.handle("tropieza")) {
                    	velocity.y = 1.7f;
                    	saltos = 0;
					}
                }
            }
            else {
                // Any other wall stops the character dead; FixedUpdate speeds it up again.
                velocity.x = 0;
                current_speed = 0;
            }
        }
        else {
            // Landing while falling zeroes vertical speed and restores two jumps. While rising,
            // ground contact zeroes it too, unless the sprite is stumbling, which keeps the
            // stumble's upward pop.
            if (normal.y > 0) {
                if (velocity.y < 0) {
                    velocity.y = 0;
                    chapulin_sprite.handle("suelo");
                    saltos = 2;
                }
                else if (chapulin_sprite.getVariable("tropezando") != "true") {
                    velocity.y = 0;
                }
            }
        }
    }
}
