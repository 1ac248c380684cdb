/*
 * Tracks one can. It starts asleep and counts as knocked down once it tips past 40 degrees; while
 * special, it pulses its emission toward white until the ball hits it. Knock-downs and special
 * hits are reported to the LatasControl found at Start, and a fall also sends initAnimation.
 */
using UnityEngine;

public class Lata : MonoBehaviour {
    bool hit = false;
    float hit_angle = 40;
    private bool lspecial = false;
    private LatasControl control;
    Color emmision;
    
    public bool special {
        get {
            return this.lspecial;
        }
        set {
            this.lspecial = value;
        }
    }
    
    void Awake() {
        // Starts at rest, so the can doesn't move until something disturbs it.
        rigidbody.Sleep();
    }
    
// Use this for initialization
    void Start() {
        // Materials without an emission property fall back to white as the base colour.
        if (renderer.material.HasProperty("_Emission")) {
            emmision = renderer.material.GetColor("_Emission");
        }
        else {
            emmision = Color.white;
        }
        control = (LatasControl)FindObjectOfType(typeof(LatasControl));
    }
    
    void OnCollisionEnter(Collision c) {
        // Only an object named bola clears the special state, and only once; the can gets its
        // original emission back and spawns a particle burst parented to itself.
        if (c.collider.gameObject.name == "bola" && lspecial) {
            lspecial = false;
            renderer.material.SetColor("_Emission", emmision);
            control.special();
            GameObject partic = (GameObject)Instantiate(CLib.loadGO("particles/explosion_lata", false));
            partic.transform.parent = this.transform;
            partic.transform.localPosition = Vector3.zero;
        }
    }
    
// Update is called once per frame
    void Update() {
        if (special) {
            float t = CLib.easeLinearPingPong(Time.timeSinceLevelLoad * 2);
            Color c = Color.Lerp(emmision, Color.white, t);
            renderer.material.SetColor("_Emission", c);
        }
        Vector3 angle_t = transform.rotation.eulerAngles;
        if (!hit) {
            // Euler angles run 0 to 360, so a 40-degree tilt either way falls outside 0..40 and
            // 320..360: z = 50 or z = 300 both count. The check stops after the first knock-down.
            if ((angle_t.z < 360 - hit_angle && angle_t.z > hit_angle) || (angle_t.x < 360 - hit_angle && angle_t.x > hit_angle)) {
                hit = true;
                if (control) {
                    control.hit(gameObject);
                }
                SendMessage("initAnimation");
            }
        }
    }
}
