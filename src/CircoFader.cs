/*
 * Fades a shared material's alpha with one coroutine. fade and fixedFade set a target and length
 * and start the coroutine if it is idle. runFade lerps alpha toward the target, restarting
 * whenever the target or alpha is changed from outside.
 */
using UnityEngine;
using System.Collections;

public class CircoFader : MonoBehaviour {
    public bool ignore_time_scale;
    public string color_name = "_TintColor";
    private Renderer[] renderers;
    public float addr;
    public float addg;
    public float addb;
    private Color matcolor;
    private Material mat;
    private float fade_speed;
    private float target_a;
    private bool runFade_running;
    private float start_time;


	// Use this for initialization
    void Awake () {
        renderers = GetComponentsInChildren<Renderer>();
        mat = renderers[0].material;
        matcolor = mat.GetColor(color_name);
        matcolor.r += addr;
        matcolor.g += addg;
        matcolor.b += addb;
        // Every child renderer gets the first renderer's material, with the colour offsets added
        // once, so one colour write tints them all.
        foreach (var ren in renderers) ren.material = mat;
	}

    private void applyAlpha() {
        mat.SetColor(color_name, matcolor);
    }

    private float getElapsed() {
        if (ignore_time_scale) {
            // In unscaled mode, each call returns real time since the previous call; the first
            // call returns 0.
            if (start_time == 0) start_time = Time.realtimeSinceStartup;
            var delta = Time.realtimeSinceStartup - start_time;
            start_time = Time.realtimeSinceStartup;
            return delta;
        }
        else return Time.deltaTime;
    }

	private IEnumerator runFade ()
    {
        runFade_running = true;
        var alpha = matcolor.a;
        var start_alpha = alpha;
        var destination_alpha = target_a;
        float time = 0;
        // Lerp clamps its factor, so the loop ends once the full fade time has passed and nothing
        // changed alpha meanwhile.
        while (alpha != destination_alpha || matcolor.a != alpha)
        {
            // A new target or start alpha mid-fade restarts the lerp from the alpha now set, so one
            // coroutine handles retargeting.
            if (destination_alpha != target_a || matcolor.a != alpha)
            {
                time = 0;
                destination_alpha = target_a;
                start_alpha = alpha = matcolor.a;
            }
            time += getElapsed();
            // fade_speed is the length in seconds: fading 1 to 0 over 0.3 s gives 0.5 after 0.15
            // s.
            alpha = Mathf.Lerp(start_alpha, destination_alpha, (time / fade_speed));
            matcolor.a = alpha;
			applyAlpha();
			yield return true;
		}
        runFade_running = false;

	}
    public void fade(float speed, float a)
    {
        // Resets the unscaled-time baseline so the time before this fade is not counted.
        getElapsed();
        target_a = a;
        fade_speed = speed;
        if (!runFade_running) StartCoroutine(runFade());
    }

    public void fixedFade(float start_alpha, float destination_alpha, float time)
    {
        // Changing alpha makes a running fade restart from this value.
        matcolor.a = start_alpha;
        fade(time, destination_alpha);
    }


    public void vanish()
    {
        fade(0.3f, 0f);
    }

    public void appear()
    {
        fade(0.3f, 1f);
    }
}
