/*
 * Timer that counts from its last reset. In realtime mode it uses Time.realtimeSinceStartup, which
 * Time.timeScale doesn't affect, and works out its own frame delta. Otherwise it uses Time.time
 * and Time.deltaTime.
 */
using UnityEngine;



public class SpriteTimer : MonoBehaviour 
{
	
	public bool realtime;
	float start_time;
	float last_time;
	float last_time_rel;
	float last_time_delta;
	
	public float time
	{
		get
		{
			if(realtime)
			{
				return Time.realtimeSinceStartup-start_time;
			}
			else
			{
				return Time.time-last_time_rel;
			}
		}
	}
	
	public float deltaTime
	{
		get
		{
			if(realtime)
			{
				return last_time_delta;
			}
			else
			{
				return Time.deltaTime;
			}
		}
	}
	
	public void reset()
	{
		last_time=Time.realtimeSinceStartup;
		last_time_rel=Time.time;
		start_time=last_time;
		// Update runs only when enabled, so only realtime mode tracks its own delta; that delta
		// reads 0 until the first Update after a reset.
		enabled=realtime;
	}
	
	void Start () 
	{
		reset();
	}
	
	void Update () 
	{
		last_time_delta=Time.realtimeSinceStartup-last_time;
		last_time=Time.realtimeSinceStartup;
	}
}
