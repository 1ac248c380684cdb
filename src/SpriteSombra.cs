using UnityEngine;

[ExecuteInEditMode]
public class SpriteSombra : MonoBehaviour
{

    SpriteBuilder p;
    SpriteBuilder s;
    Vector3 offset = new Vector3(0, -1, 1);
    int plast_frame = -1;

    // Use this for initialization
    void Start()
    {
        p = transform.parent.GetComponent<SpriteBuilder>();
        s = this.GetComponent<SpriteBuilder>();

        // Only the start position uses the world offset; Update then sets it in local space.
        transform.position = p.transform.position + offset;
    }




    // Update is called once per frame
    void Update()
    {

        // Shadow drops further as the parent rises; at or below y 0 it sits on the parent.
        float mult = Mathf.Clamp(p.transform.position.y, 0, Mathf.Infinity);
        transform.localPosition = offset * mult * 8f;


        int force_sprite_frame = p.last_frame;
        // Copies the parent's frame once each time it changes.
        if (force_sprite_frame != plast_frame && force_sprite_frame >= 0)
        {
            s.setFrame(force_sprite_frame);
            plast_frame = force_sprite_frame;
        }

    }
}
