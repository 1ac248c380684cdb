/*
 * Keeps one shared full-screen overlay whose alpha is 1 when the screen is covered and 0 when it
 * is visible. obj() loads a prefab from Resources and instantiates it once, then applies the last
 * texture set by any caller. Awake caches the SpriteBuilder that holds the alpha. fadeIn drives
 * the alpha to 0 and fadeOut drives it to 1, while the wait variants yield CLib.waitReal for
 * fade_time plus 0.05.
 */
using UnityEngine;
using System.Collections;

public class Fader:MonoBehaviour
{
    private static GameObject fader_info;
    private static GameObject fader_object;
    public static float fade_time = 0.3f;
	public Texture def_texture;
    /// <summary>
    /// Static, so an instance created after destroy() gets this texture again from obj().
    /// </summary>
    private static Texture last_texture;
	
	private SpriteBuilder sprite;
	
	private static object lockobj = new object();
	public static Fader obj()
	{
		lock (lockobj)
		{
	        if (!fader_info)
	        {
	            fader_info = (GameObject)Resources.Load("fader_gameobject");
	        }
	
	        if (!fader_object)
	        {
	            fader_object = (GameObject)Object.Instantiate(fader_info);
	        }
	        if (last_texture)
	        {
	            fader_object.GetComponent<Fader>().setTexture(last_texture);
	        }
		}

        return fader_object.GetComponent<Fader>();	
	}
	
	public static void destroy()
	{
        Object.Destroy(fader_object);
        fader_object = null;
	}
	
	public void setTexture(Texture tex)
	{
		last_texture = tex;
        Material new_mat = this.renderer.material;
        // A null texture falls back to def_texture and leaves last_texture null, so obj() stops
        // reapplying a texture.
        if (last_texture!=null)
        {
            new_mat.mainTexture = tex;
        }
        else
        {
            new_mat.mainTexture = def_texture;
        }
            this.renderer.material = new_mat;
	}
	
    public void hideScreen()
    {
        sprite.setAlpha(1.0f);
    }
	
    public void showScreen()
    {
        sprite.setAlpha(0.0f);
    }
	
    void Awake()
    {
		sprite = this.GetComponent<SpriteBuilder>();
    }

    public void fadeIn()
    {
        fadeIn(fade_time);
    }
	
	public IEnumerator fadeInAndWait()
	{
        fadeIn(fade_time);
        yield return StartCoroutine(CLib.waitReal(fade_time+0.05f));
	}

    public void fadeIn(float time)
    {
        // From fully clear, the overlay first jumps to opaque; any other alpha fades from its
        // current value.
        if (sprite.getAlpha()==0f)
        {
            sprite.setAlpha(1.0f);
        }
        fade(time, 0f);
    }
	
	
    public void fadeOut()
    {
        fadeOut(fade_time);
    }
	
	public IEnumerator fadeOutAndWait()
	{
        fadeOut(fade_time);
        yield return StartCoroutine(CLib.waitReal(fade_time+0.05f));
	}
	
    public void fadeOut(float time)
    {
        // From fully opaque, the overlay first jumps to clear before fading back in.
        if (sprite.getAlpha() == 1f)
        {
            sprite.setAlpha(0f);
        }
        fade(time, 1f);
    }

    public void fade(float time, float alpha)
    {
        fade(time, sprite.getAlpha(), alpha);
    }

    public void fade(float time, float start_alpha, float alpha)
    {
        sprite.setFrame(0);
        sprite.setAlpha(start_alpha);
        // A zero time sets the target alpha at once instead of calling callFade.
        if (time == 0f)
        {
            sprite.setAlpha(alpha);
        }
        else
        {
            sprite.callFade(alpha, time);
        }
    }
}
