/*
 * Lets the player grab a ball with the pointer, drag it and throw it at the cans, and reports each
 * stage to the LatasControl found at Start. clickDown makes the body kinematic and may use up
 * one-shot grow or explosive flags from CGameController. drag moves the ball with the pointer and
 * keeps a short trail of pointer positions, and clickUp turns that trail into a launch velocity.
 * Collisions report the first valid hit once, and an ignited explosive ball blows up once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BolaLatasDrag : InputListener{
    /// <summary>
    /// Once this many seconds have passed since the press, each drag sample also removes the oldest
    /// one, so the trail stops growing and clickUp measures only recent movement.
    /// </summary>
    float mouse_delay = 0.1f;
    float start_time = 0;
    /// <summary>
    /// Pointer positions recorded by drag; clickUp takes its first entry as the start of the swipe.
    /// </summary>
    ArrayList click_record = new ArrayList();
    Vector3 hit_offset = Vector3.zero;
    Vector3 start_position = Vector3.zero;
    /// <summary>
    /// Seconds handed to animateOnElapsed after a throw.
    /// </summary>
    float bola_wait = 3;
    /// <summary>
    /// encendida is set by the encender message; explosive is set only by the explosivo power-up in
    /// clickDown.
    /// </summary>
    bool encendida = false, explosive = false;
    public GameObject fx;
    bool fx_played = false;
    bool taken = false;
    SoundPlayer player;
    public GameObject explosion_fx;
    string clip = "clips/general/swoosh";
    LatasControl controller;
    public bool hitted = false;
    bool exploded = false;
    Color emmision;
    
    void Start() {
        controller = (LatasControl)CGameController.find();
        player = CLib.GetAddComponent<SoundPlayer>(gameObject);
        transform.rotation = Random.rotation;
        SphereCollider scol = GetComponent<SphereCollider>();
        // The collider is larger while the ball is idle or held and shrinks to 0.068 on release.
        scol.radius = 0.08f;
    }
    
    void encender() {
        encendida = true;
    }
    
    /// <summary>
    /// Runs at most once, guarded by exploded. It applies an explosion force through
    /// CLib.addExplosion at the ball's own position and spawns explosion_fx there; setting exploded
    /// also ends the glowExplosive loop.
    /// </summary>
    void explode(Vector3 lata_pos) {
        if (!exploded) {
            Vector3 explosion_pos = (lata_pos + transform.position) / 2;
            explosion_pos = transform.position;
            float explosion_strength = 250;
            float explosion_radius = 1;
            float upwards_modifier = 0.2f;
            CLib.addExplosion(explosion_pos, explosion_strength, explosion_radius, upwards_modifier);
            GameObject explosion_gameobject = (GameObject)Instantiate(explosion_fx);
            explosion_gameobject.transform.position = explosion_pos;
            exploded = true;
        }
    }
    
    /// <summary>
    /// A hit is valid when the other object has a Lata, or when an ignited explosive ball detonates
    /// on any contact. The hitted flag makes sure ballFirstHit is reported only once, and the
    /// ignition effect spawns once on the first contact after encender.
    /// </summary>
    void OnCollisionEnter(Collision col) {
        bool valid_collided = false;
        Lata l = col.gameObject.GetComponent<Lata>();
        if (l) {
            valid_collided = true;
        }
        if (encendida && !exploded && explosive) {
            valid_collided = true;
            explode(col.gameObject.transform.position);
        }
        if (valid_collided && !hitted) {
            hitted = true;
            controller.ballFirstHit(this);
        }
        if (encendida && !fx_played) {
            if (fx) {
                GameObject fx_real = (GameObject)Instantiate(fx);
                fx_real.transform.position = transform.position;
            }
            fx_played = true;
        }
    }
    
    void OnCollisionStay(Collision col) {
        // Replays the enter logic on every step of contact, so a ball ignited while already
        // touching something still explodes; the flags make the repeats harmless.
        OnCollisionEnter(col);
    }
    
    /// <summary>
    /// Ends near (1 + x) times the starting scale after about time seconds. With x = 1 and time =
    /// 0.5, scale rises by 2 per second, reaches 1 after half a second and doubles the size; the
    /// last frame may overshoot slightly.
    /// </summary>
    IEnumerator agrandar(float x, float time) {
        Vector3 start_scale = transform.localScale;
        player.playSound("clips/ninja/crecimiento");
        float scale = 0;
        while (scale < x) {
            scale += (Time.deltaTime * x / time);
            transform.localScale = start_scale + start_scale * scale;
            yield return true;
        }
    }
    
    /// <summary>
    /// Pulses emission between the stored original colour and red until the ball explodes; emmision
    /// must be read before this starts, as clickDown does.
    /// </summary>
    IEnumerator glowExplosive() {
        player.playSound("clips/general/hisspetardo", true);
        while (!exploded) {
            float t = CLib.easeLinearPingPong(Time.timeSinceLevelLoad * 2);
            Color c = Color.Lerp(emmision, Color.red, t);
            renderer.material.SetColor("_Emission", c);
            yield return true;
        }
    }
    
    /// <summary>
    /// Ignored unless the controller allows input. Stores the press time, the pointer position and
    /// the ball position as the drag origin, and makes the Rigidbody kinematic so physics does not
    /// fight the drag. Each power-up flag is cleared as it is used, so it applies to this ball
    /// only.
    /// </summary>
    public override void clickDown(Touch2 touch, int button, Vector3 mouse_pos, Vector3 input_screenpos) {
        if (controller.input_enabled) {
            controller.ballTaken(this);
            start_time = Time.time;
            click_record = new ArrayList();
            hit_offset = mouse_pos;
            start_position = transform.position;
            Rigidbody rb = rigidbody;
            if (rb == null) {
                rb = gameObject.AddComponent<Rigidbody>();
            }
            rb.mass = 1.5f;
            rb.isKinematic = true;
            taken = true;
            if (CGameController.tgetb("agrandar")) {
                CGameController.tset("agrandar", false);
                StartCoroutine(agrandar(1f, 0.5f));
                // The grown ball also gets double mass (3 instead of 1.5).
                rigidbody.mass *= 2;
            }
            if (CGameController.tgetb("explosivo")) {
                CGameController.tset("explosivo", false);
                explosive = true;
                emmision = renderer.material.GetColor("_Emission");
                StartCoroutine(glowExplosive());
            }
        }
    }
    
    public override void clickUp(Touch2 touch, int button, Vector3 mouse_pos, Vector3 input_screenpos) {
        // Throws only if the ball was grabbed and at least one drag sample exists, so a tap
        // without movement does nothing.
        if (taken && click_record.Count > 0) {
            controller.ballThrown(this);
            rigidbody.isKinematic = false;
            SphereCollider scol = GetComponent<SphereCollider>();
            scol.radius = 0.068f;
            Vector3 start = (Vector3)click_record[0];
            // Swipe from the oldest kept sample to the release point. Its length times 10 is
            // clamped to 5..10 as the speed: a 0.3 swipe gives 3, which is raised to 5.
            Vector3 new_endpos = mouse_pos - start;
            // Turns the swipe's z and y parts into rotations about y (z*45 degrees) and about z
            // (-y*25 degrees), which bend the throw away from the straight camera ray.
            Vector3 orientacion_v = new Vector3(0, new_endpos.z * 45, -new_endpos.y * 25);
            Ray screenRay = Camera.main.ScreenPointToRay(input_screenpos);
            // The launch direction is the camera ray through the release point, rotated by those
            // angles.
            rigidbody.velocity = (Quaternion.Euler(orientacion_v) * (screenRay.direction * Mathf.Clamp(new_endpos.magnitude * 10, 5, 10)));
            SendMessage("animateOnElapsed", bola_wait);
            player.playSound(clip, 1);
        }
    }
    
    public override void drag(Touch2 touch, int button, Vector3 mouse_pos, Vector3 input_screenpos) {
        if (taken) {
            click_record.Add(mouse_pos);
            if (Time.time - start_time > mouse_delay) {
                click_record.RemoveAt(0);
            }
            // Moves by the pointer's offset from the press point, so the spot that was grabbed
            // stays under the pointer.
            transform.position = start_position + (mouse_pos - hit_offset);
        }
    }
    
    /// <summary>
    /// Received before destruction (DestroyOnTrigger sends beforeDestroy) so that LatasControl can
    /// drop this ball.
    /// </summary>
    void beforeDestroy() {
        LatasControl lc = CGameController.find().GetComponent<LatasControl>();
        if (lc) {        
            lc.ballDestroy(this);
        }
    }
}
