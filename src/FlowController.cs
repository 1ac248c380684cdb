/*
 * Scene flow state machine driven by a config read once, on the first initFlow call. handleEvent
 * looks up "<state>.e_<event>", falling back to "default.e_<event>", to get the next state.
 * setState then starts loadState, which reads "<state>.scene", fades out over a loading background
 * and loads that scene. Controls stay locked from the start of the fade until levelLoaded clears
 * the flag. The getValue overloads read keys under the current state's name, and getDefault reads
 * them under "default.".
 */
using UnityEngine;
using System.Collections;

public class FlowController
{
	ConfigDataReader config=null;
	string current_state=null;
	string previous_state=null;
	string[] random_loading_screens=null;
	public string first_state=null;
	public string flowname="flow";
	
	/// <summary>
	/// Shared instance used by callers such as EventOnTrigger.
	/// </summary>
	public static FlowController obj=new FlowController();
	
	bool lcontrol_locked=false;
	public bool control_locked
	{
		get
		{
			return lcontrol_locked;
		}
	}
	
	/// <summary>
	/// Later calls return the cached config and ignore the flowname argument. first_state only
	/// matters if it is set before this first call; otherwise the scene loaded at that moment
	/// becomes the state.
	/// </summary>
	public ConfigDataReader initFlow(string flowname)
	{
		if(config==null)
		{
			config=ConfigDataReaderCache.reader(flowname);
			if(first_state==null)
			{
				current_state=Application.loadedLevelName;
			}
			else
			{
			current_state=first_state;
			}
			
			previous_state=current_state;
			
			// Reads the numbered keys "loading_screens.loading0", "loading_screens.loading1" and
			// so on.
			random_loading_screens=config.getKeys("loading_screens.loading");
		}
		return config;
	}
	
	public ConfigDataReader initFlow()
	{
		return initFlow(flowname);
	}
	
	void setState(string nstate)
	{
	    // The coroutine gets the state being left before the fields change, so bg_loading and
	    // out_wait come from that old state. It runs up to its first yield during this call.
	    GlobalMono.obj().StartCoroutine(loadState(current_state,nstate));
		previous_state=current_state;
		current_state=nstate;
	}
	
	public void reloadState()
	{
		if(current_state==null)current_state=Application.loadedLevelName;
		GlobalMono.obj().StartCoroutine(loadState(current_state,current_state));
	}
	
	public IEnumerator levelLoaded(int level)
	{
		Fader.obj().hideScreen();
		yield return(true);
		GlobalMono.obj().StartCoroutine(Fader.obj().fadeInAndWait());
		lcontrol_locked=false;
	}
	
	public bool handleEvent(string evtname)
	{
		// For example, in state "menu" the event "play" reads the key "menu.e_play".
		string nstate=initFlow().getString(current_state+".e_"+evtname);
		
		if(nstate==null)
		{
			nstate=getDefault("e_"+evtname);
		}
		
		Debug.Log("state: "+current_state+", event: "+evtname+", new state: "+nstate);
		
		if(nstate==null)
		{
			Debug.Log("FlowController:evt "+evtname+" not found");
			return false;
		}
		else
		{
			
			// "pop" returns to previous_state, and setState then stores the state being left as
			// the new previous. Two pops in a row therefore switch back and forth between two
			// states.
			if(nstate=="pop")
			{
				if(previous_state==string.Empty)
				{
				previous_state=getDefault("pop");
				}
				
				setState(previous_state);
			}
			else
			{
			previous_state=current_state;
			setState(nstate);
			}
		}
		
		return true;
	}
	
	public string getDefault(string key,string def)
	{
		return initFlow().getString("default."+key,def);
	}
	
	public string getDefault(string key)
	{
		return getDefault(key,null);
	}
	
	public int getDefault(string key,int def)
	{
		// The default travels as text, so a default of 3 becomes "3" and parses back to 3 when the
		// key is missing.
		return int.Parse(getDefault(key,string.Empty+def));
	}
	
	
	public string getRootValue(string key,string def)
	{
		return initFlow().getString(key,def);
	}
	
	public string getValue(string key,string def)
	{
		return initFlow().getString(current_state+"."+key,def);
	}
	
	public long getValue(string key,long def)
	{
		return long.Parse(getValue(key,string.Empty+def));
	}
	
	public bool getValue(string key,bool def)
	{
		string s=getValue(key,string.Empty+def);
		// Only "true", in any letter case, gives true, so a stored "True" counts.
		return s.ToLower().Equals("true");
	}
	
  
	IEnumerator loadState(string prev_state,string nstate)
	{
		// A state with no scene key loads nothing and leaves controls unlocked, although
		// current_state has already changed.
		string nscene=initFlow().getString(nstate+".scene");

		if(nscene!=null)
		{
			lcontrol_locked=true;
	    string bgloading=initFlow().getString(prev_state+".bg_loading");
	    
	    // A background set on the state being left takes priority; otherwise one entry of the
	    // loading list is picked at random.
	    if(bgloading==null || bgloading==string.Empty)
	    {
	      if(random_loading_screens!=null)
	      {
	        bgloading=random_loading_screens[Random.Range(0,random_loading_screens.Length)];
	      }
	    }
	    
	    if(bgloading!=null && bgloading!=string.Empty)
	    {
		    Fader.obj().setTexture((Texture2D)Resources.Load(bgloading));
	    }
	    
	    
	    SpriteText loading=(SpriteText)Object.Instantiate(GFactory.loading);
	    loading.appear();
	    yield return GlobalMono.obj().StartCoroutine(Fader.obj().fadeOutAndWait());
	    
	    // getNumber gives 0 for a missing key, so states without out_wait skip the extra real-time
	    // wait.
	    float wait=initFlow().getNumber(prev_state+".out_wait");
	    
	    if(wait>0)
	    {
	      yield return GlobalMono.obj().StartCoroutine(CLib.waitReal(wait));
	    }
	    
	    CLib.resume();
		Application.LoadLevel(nscene);
	}
		
	yield return true;
	}
}
