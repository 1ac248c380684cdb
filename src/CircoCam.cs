/*
 * Moves the camera toward the player plus an offset. It uses a mirrored offset for the player's
 * facing, and a separate offset and speed while the player is grabbed.
 */
using UnityEngine;

public class CircoCam : MonoBehaviour {

    private GameObject player;
    private CircoPlayerController cplayer;
    private float start_z;

    public Vector3 offset_normal = new Vector3(7f, 2f, -20f);
    private Vector3 offset_normal_left = Vector3.zero;
    public Vector3 offset_grabbed = new Vector3(7f, 2f, -25f);
    public Vector3 speed_normal = new Vector3(3f, 10f, 0.5f);
    public Vector3 speed_grabbed = new Vector3(7f, 7f, 0.2f);

    private int last_look_direction = 1;



    // Use this for initialization
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        start_z = transform.position.z;
        cplayer = player.GetComponentInChildren<CircoPlayerController>();
        offset_normal_left = offset_normal;
        // Mirror on x so the camera leads the other way: an x offset of 7 becomes -7.
        offset_normal_left.x = -offset_normal_left.x;
        initCam();
    }

    /// <summary>
    /// Snaps x and y to the player plus the normal offset but keeps the starting depth.
    /// </summary>
    public void initCam() {
        var pos = player.transform.position + offset_normal;
        transform.position = new Vector3(pos.x, pos.y, start_z);
    }

    private void moveCam(Vector3 offset, Vector3 speed) {
        var coord = transform.position;
        var dest = player.transform.position + offset;
        // Each axis moves a fraction, deltaTime times its speed, of the remaining gap, so the
        // camera eases in and depth reacts far more slowly than x and y.
        var nuevo = new Vector3(Mathf.Lerp(coord.x, dest.x, Time.deltaTime * speed.x),
            Mathf.Lerp(coord.y, dest.y, Time.deltaTime * speed.y),
            Mathf.Lerp(coord.z, dest.z, Time.deltaTime * speed.z));
        transform.position = nuevo;
    }

    // Update is called once per frame
    void Update () {
        // While grabbed, the camera follows in Update with the grabbed offset and speeds.
        if (cplayer.isGrabbed)
            moveCam(offset_grabbed, speed_grabbed);
    }

    void FixedUpdate()
    {
        if (!cplayer.isGrabbed)
        {   if (cplayer.rigidbody.freezeRotation) last_look_direction = cplayer.look_direction;
            var loff = last_look_direction == 1 ? offset_normal : offset_normal_left;
            moveCam(loff, speed_normal);
        }
    }
}
