/*
 * Animates by swapping child models. Each animation is a list of GameObject frames, only one of
 * them active at a time, and each frame is held for its time multiplied by time_multiplier. The
 * last frame hands over to the animation given by nextanimation. With enable_alpha, the active
 * frame's renderers share one colour whose alpha fade, vanish and appear move through the runFade
 * coroutine, and ignore_time_scale switches both timing paths to real time.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class ModelSwapAnimationFrame {
	[SerializeField]
	public GameObject frame;
	[SerializeField]
	public float time=1;
}

[Serializable]
public class ModelSwapAnimation {
	[SerializeField]
	public int nextanimation;
	[SerializeField]
	public ModelSwapAnimationFrame[] frames;
}

public class ModelSwapAnimator : MonoBehaviour {
	public bool ignore_time_scale=false;
	ModelSwapAnimationFrame frame=null;
	float set_time;
	public int current_animation;
	int frame_pos;
	public bool enable_alpha;
	public int start_animation;
	public GameObject[] models;
	public ModelSwapAnimation[] animations;
	public float time_multiplier=1;
	Renderer[] renderers;
	float fade_speed;
	float target_a;
	bool runFade_running;
	Color matcolor;
	float start_time;

	public void setAnimation(int animation) {
		frame_pos=0;
		current_animation=animation;

		foreach(GameObject o in models) {
			// All models are hidden first so frames of the previous animation do not stay visible.
			o.gameObject.SetActive(false);
		}

		setFrame(frame_pos);
	}

	public Vector3 getCenter() {
		if(frame!=null && frame.frame && frame.frame.renderer) {
			return frame.frame.renderer.bounds.center;
		} else {
			return transform.position;
		}
	}

	public Vector3 getBase() {
		if(frame!=null && frame.frame && frame.frame.renderer) {

			return getCenter()-new Vector3(0,frame.frame.renderer.bounds.size.y/2.0f,0);
		} else {
			return transform.position;
		}
	}

	public void clearFrame() {
		ModelSwapAnimationFrame frame=animations[current_animation].frames[frame_pos];
		if(frame!=null) {
			frame.frame.SetActive(false);
		}
	}

	public void nextFrame() {
		clearFrame();
		int next_frame=frame_pos+1;
		if(next_frame<animations[current_animation].frames.Length) {
			setFrame(next_frame);
		} else {
			setAnimation(animations[current_animation].nextanimation);
		}
	}

	void applyAlpha() {
		foreach(Renderer r in renderers) {
			r.material.color=matcolor;
		}
	}

	public void setFrame(int pframe) {
		set_time=Time.time;
		if(ignore_time_scale) { 
			set_time=Time.realtimeSinceStartup;
		}

		if(frame!=null) {
			frame.frame.SetActive(false);
		}
		
		frame=animations[current_animation].frames[pframe];
		frame.frame.SetActive(true);

		if(enable_alpha) {
			renderers=frame.frame.GetComponentsInChildren<Renderer>();
			// The colour comes from the first renderer and is applied to all of them, so a frame
			// needs at least one renderer.
			matcolor=renderers[0].material.color;
			applyAlpha();
		}

		frame_pos=pframe;
	}
	
	void Awake() {
		if(animations.Length>0) {
			setAnimation(start_animation);
		}
	}

	float getElapsed() {
		if(ignore_time_scale) {
			// Zero marks the first call; each call returns the real time since the previous one
			// and resets the baseline.
			if(start_time==0) {
				start_time=Time.realtimeSinceStartup;
			}
			float elapsed=Time.realtimeSinceStartup-start_time;
			
			start_time=Time.realtimeSinceStartup;

			return elapsed;
		}  else {
			return Time.deltaTime;
		}
	}

	IEnumerator runFade() {
		runFade_running=true;

		float alpha=matcolor.a;

		float start_alpha=alpha;
		float destination_alpha=target_a;

		float time=0;
		// Lerp reaches the destination exactly once time/fade_speed hits 1, which ends the loop;
		// fading 1 to 0 over 0.3 s gives 0.5 at 0.15 s.
		while(alpha!=destination_alpha) {
			// A new target arriving during a fade restarts the lerp from the current alpha.
			if(destination_alpha!=target_a) {
				time=0;
				destination_alpha=target_a;
				start_alpha=alpha;
			}

			time+=getElapsed();

			alpha=Mathf.Lerp(start_alpha,destination_alpha,time/fade_speed);

			matcolor.a=alpha;
			applyAlpha();

			yield return true;
		}
		
		runFade_running=false;
	}

	public void fade(float speed,float a) {
		// Resets the real-time baseline so the first fade step excludes the time since the last
		// call.
		getElapsed();
		target_a=a;
		fade_speed=speed;
		if(!runFade_running) {
			StartCoroutine(runFade());
		}
	}


	public void fixedFade(float start_alpha,float destination_alpha,float time) {
		matcolor.a=start_alpha;
		fade(time,destination_alpha);
	}

	public void vanish() {
		fade(0.3f,0);		
	}

	public void appear() {
		fade(0.3f,1);
	}

	void Update() {
		// A frame time of 0 or less holds that frame until something else changes it.
		if(frame!=null && frame.time>0) {
			float current_time=Time.time;
			if(ignore_time_scale) { 
				current_time=Time.realtimeSinceStartup;
			}

			if(current_time-set_time>=frame.time*time_multiplier) {
				nextFrame();
			}
		}
	}
}
