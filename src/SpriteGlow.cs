/*
 * Pulses the sprite's colour from its starting colour to glow_color and back. position runs from 0
 * to 2 and is folded into a 0-to-1-to-0 wave, so for example 1.5 gives 0.5. Each half of the pulse
 * takes time seconds.
 */
using UnityEngine;


public class SpriteGlow : MonoBehaviour
{

    Color start_color;

    public float time = 1.0f;
    public Color glow_color = new Color(1,1,1,0);

    float position;

    SpriteBase t;

    void Start()
    {
        t = GetComponent<SpriteBase>();
        start_color = t.getRGBColor();
    }

    // Update is called once per frame
    void Update()
    {

        position += Time.deltaTime / time;
        position %= 2;

        float pos = position > 1 ? (2 - position) : position;

        Color new_c = Color.Lerp(start_color, glow_color, pos);
        t.setRGBColor(new_c,true);
    }
}
