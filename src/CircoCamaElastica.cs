using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// A trampoline that wears out. Each counted bounce darkens it and shakes it, and after its hit
/// count it breaks into a tumbling physics copy and hides. Worn trampolines are recorded in a
/// shared static list so resetAll can restore them. While the player rises through it, its collider
/// turns into a trigger.
/// </summary>
public class CircoCamaElastica : MonoBehaviour
{
    private Renderer ren;
    public int hits = 4;
    private int lhits;
    private ModelSwapAnimator anim;
    private Color original;
    private Color col;
    private Color delta;
    private float last_hit;
    private Quaternion start_rotation;
    private static Rigidbody player = null;

    private static List<CircoCamaElastica> disabled = new List<CircoCamaElastica>();

    public static void addColchon(CircoCamaElastica  colchon)
    {
        // Contains keeps a trampoline from being listed twice across several hits.
        if (!disabled.Contains(colchon)) disabled.Add(colchon);
    }

    public static void resetAll()
    {

        foreach (var colchon in disabled)
            if (colchon) colchon.reset();
        disabled = new List<CircoCamaElastica>();
    }

    IEnumerator OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            anim.setAnimation(1);
            // Bounce notice, animation and sound happen on every player contact; only the wear
            // below is limited to one hit per 0.2 s.
            player.gameObject.SendMessage("camaElastica", gameObject);
            if (audio) audio.Play();
            if (Time.time - last_hit > 0.2f)
            {
                last_hit = Time.time;
                col = col - delta;
                ren.material.color = col;
                lhits--;
                CircoCamaElastica.addColchon(this);
                // 25 / lhits is integer division: 3 hits left gives 8, 2 gives 12, and 1 gives 25,
                // so the shake grows as it wears.
                if (lhits > 0) iTween.PunchRotation(gameObject, Random.onUnitSphere * (25 / lhits), 1);
                if (lhits <= 0) {
                    iTween.Stop(gameObject);
                    // Waits one frame after stopping tweens before copying, so the copy is taken
                    // after the tween stops.
                    yield return true;
                    var copy = Instantiate(gameObject, gameObject.transform.position, gameObject.transform.rotation) as GameObject;
                    copy.AddComponent<Rigidbody>();
                    // The copy keeps only looks and physics: no collider and no trampoline logic,
                    // and it is removed after 10 s.
                    Destroy(copy.collider);
                    Destroy(copy.GetComponent<CircoCamaElastica>());
                    copy.rigidbody.AddTorque(Random.insideUnitSphere*2500);
                    Destroy(copy, 10);
                    gameObject.SetActive(false);
                }
            }
        }
    }

    public void reset() {
        lhits = hits;
        ren.material.color = original;
        col = original;
        transform.rotation = start_rotation;
        gameObject.SetActive(true);
    }

    void Awake()
    {
        start_rotation = transform.rotation;
        ren = GetComponent<Renderer>();
        anim = GetComponent<ModelSwapAnimator>();
        original = ren.material.color;
        // A hit count of 4 or less replaces the material colour with a fixed purple.
        if (hits <= 4)
            original = new Color(0.5f, 0.3f, 0.9f);
        for (int i = 0; i < transform.childCount; i++)
            transform.GetChild(i).renderer.material = ren.material;
        col = original;
        // Each hit removes 0.9 / hits of the colour, so when worn out it is at 10% of the start;
        // with hits 4 each step takes 22.5%.
        delta = col / hits;
        delta *= 0.9f;
        reset();
    }

	// Use this for initialization
	void Start () {
        // Shared by all instances through the static field.
        player = CircoGameController.player.rigidbody;
    }

    void OnBecameVisible()
    {
        enabled = true;
        collider.enabled = true;
        anim.enabled = true;
    }

    void OnBecameInvisible()
    {
        // Off-screen, Update, the collider and the animator are switched off.
        enabled = false;
        collider.enabled = false;
        anim.enabled = false;
    }

    // Update is called once per frame
    void Update () {
        if (player.velocity.y > 0)
        {
            // Only while roughly upright, within 40° about z, is the player let through from below
            // as a trigger.
            if (Mathf.Abs(Mathf.DeltaAngle(0, transform.localEulerAngles.z)) < 40)
                collider.isTrigger = true;
        }
        else
        {
            // Falling or still, it stays solid so the player lands on it.
            collider.isTrigger = false; 
        }   
    }

    
}
