/*
 * Lets the player drag a card with the pointer and throw it on release. clickDown turns the card
 * into a kinematic rigidbody and records where the press began. drag moves the card and keeps a
 * short history of pointer positions, and clickUp hands the card back to physics with a velocity
 * taken from that history.
 */
using UnityEngine;
using System.Collections;

public class CartasDrag : InputListener
{
    private float start_time;
    private ArrayList click_record = new ArrayList();
    private Vector3 hit_offset = Vector3.zero;
    private float mouse_delay = 0.2f;
    private bool taken;
    private Vector3 start_position = Vector3.zero;
    private CartasGameController controller;

    private void Start()
    {
        controller = (CartasGameController)CGameController.find();
    }

    public override void clickDown(Touch2 touch, int button, Vector3 mouse_pos, Vector3 input_screenpos)
    {
        if (!controller.input_enabled) return;
        start_time = Time.time;
        click_record = new ArrayList();
        hit_offset = mouse_pos;
        start_position = transform.position;
        var rb = rigidbody;
        if (rb == null) rb = gameObject.AddComponent<Rigidbody>();
        rb.mass = 1.5f;
        rb.isKinematic = true;
        taken = true;
        // The depth at press time is reused by drag and clickUp so the card stays in its plane.
        z = transform.position.z;
    }

    private float z;

    public override void clickUp(Touch2 touch, int button, Vector3 mouse_pos, Vector3 input_screenpos)
    {
        if (!taken) return;
            taken = false;
            var position = rigidbody.position;
            position.z = z;
            rigidbody.position = position;
            rigidbody.isKinematic = false;
            if (click_record.Count > 0)
            {
                var before = (Vector3)click_record[0];
                var vel = mouse_pos - before;
                // The throw is three times the pointer travel across the kept window: oldest
                // sample (1,0,0) and release at (3,0,0) give velocity (6,0,0).
                rigidbody.velocity = vel * 3;
            }

    }

    public override void drag(Touch2 touch, int button, Vector3 mouse_pos, Vector3 input_screenpos)
    {
        if (!taken) return;
        click_record.Add(mouse_pos);
        // After 0.2 s from the press, each new sample drops the oldest, so the list keeps a
        // fixed-length window of recent positions.
        if (Time.time - start_time > mouse_delay)
            click_record.RemoveAt(0);
        // The card moves by the pointer's travel since the press, not to the pointer itself, so
        // the grabbed point stays under it.
        var delta = mouse_pos - (hit_offset);
        var final_pos = start_position + delta;
        final_pos.z = z;
        rigidbody.position = final_pos;
    }
}
