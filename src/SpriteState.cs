using UnityEngine;

/// <summary>
/// The sprite's state machine. Its data is the config named by data (a ConfigDataReader text
/// such as "gsm/boton"); machine names a block inside it, empty for the top level. In it:
/// start names the first state, and each state is a block that may hold
///   anim = N;           the loader's animation N (getAnimations/getTimes), or
///   frames = 3,4,5;     a frame list, with time = milliseconds per frame (0 holds the frame),
///   sub { t = 4; ... }  frame lists played by playSubAnimation,
///   e_click = pulsado;  the state an event leads to (an event the state lacks is refused),
///   end = quieto;       the state that follows the animation's end (or at once, without one),
///   send = metodo;      a message sent to the object on entering,
///   var { pegando = true; }  variables read by getVariable.
/// The object also gets state_started and state_complete with the state's name.
/// </summary>
public class SpriteState : MonoBehaviour
{
	public string data=string.Empty;
	public string machine=string.Empty;

	bool loaded=false;
	ConfigDataReader reader;
	SpriteBuilder sprite;
	string state;
	string sub;
	int[] frames;
	int[] times;
	int step;
	float elapsed;
	int played=0;

	void Start()
	{
		ready();
	}

	bool ready()
	{
		if(!loaded)
		{
			loaded=true;
			sprite=GetComponent<SpriteBuilder>();
			reader=ConfigDataReaderCache.reader(data);
			if(reader!=null)
			{
				enter(reader.getString(key(null,"start")));
			}
		}
		return state!=null;
	}

	string key(string s,string name)
	{
		string k=s==null ? name : s+"."+name;
		return machine==string.Empty ? k : machine+"."+k;
	}

	string value(string name)
	{
		return reader.getString(key(state,name));
	}

	/// <summary>
	/// Moves to the state the event leads to; false when the current state has no such event.
	/// </summary>
	public bool handle(string evt)
	{
		if(!ready())
		{
			return false;
		}
		string next=value("e_"+evt);
		if(next==null)
		{
			return false;
		}
		enter(next);
		return true;
	}

	public string getVariable(string name)
	{
		return ready() ? value("var."+name) : null;
	}

	public void setState(string name)
	{
		if(ready())
		{
			enter(name);
		}
	}

	/// <summary>
	/// Plays the current state's sub-animation of that name unless it is already playing.
	/// </summary>
	public void playSubAnimation(string name)
	{
		if(ready() && name!=sub && value("sub."+name)!=null)
		{
			sub=name;
			playList(value("sub."+name));
		}
	}

	void enter(string name)
	{
		if(name==null || !reader.existRoot(key(null,name)))
		{
			Debug.LogError("SpriteState "+data+": no state "+name);
			return;
		}
		state=name;
		sub=null;
		string anim=value("anim");
		if(anim!=null && sprite!=null && sprite.loader!=null)
		{
			int a=(int)CLib.parseFloat(anim);
			play(sprite.loader.getAnimations()[a],sprite.loader.getTimes()[a]);
		}
		else
		{
			playList(value("frames"));
		}
		int now=played;
		SendMessage("state_started",name,SendMessageOptions.DontRequireReceiver);
		string send=value("send");
		if(send!=null && played==now)
		{
			SendMessage(send,SendMessageOptions.DontRequireReceiver);
		}
		if(frames==null && played==now)
		{
			complete();
		}
	}

	/// <summary>
	/// A frame list written as text, each frame lasting the state's time.
	/// </summary>
	void playList(string list)
	{
		if(list==null)
		{
			play(null,null);
			return;
		}
		string[] parts=list.Split(',');
		int[] f=new int[parts.Length];
		int[] t=new int[parts.Length];
		int time=(int)reader.getNumber(key(state,"time"),0);
		for(int i=0;i<parts.Length;i++)
		{
			f[i]=(int)CLib.parseFloat(parts[i]);
			t[i]=time;
		}
		play(f,t);
	}

	void play(int[] f,int[] t)
	{
		played++;
		frames=f;
		times=t ?? new int[0];
		step=0;
		elapsed=0;
		if(frames!=null && frames.Length>0 && sprite!=null)
		{
			sprite.setFrame(frames[0]);
		}
	}

	void complete()
	{
		string done=state;
		int now=played;
		SendMessage("state_complete",done,SendMessageOptions.DontRequireReceiver);
		string end=value("end");
		if(end!=null && played==now)
		{
			enter(end);
		}
	}

	void Update()
	{
		if(frames==null || frames.Length==0)
		{
			return;
		}
		elapsed+=Time.deltaTime*1000f;
		int t=step<times.Length ? times[step] : 0;
		while(t>0 && elapsed>=t)
		{
			elapsed-=t;
			step++;
			if(step>=frames.Length)
			{
				step=0;
				int now=played;
				complete();
				if(played!=now)
				{
					return;
				}
			}
			if(sprite!=null)
			{
				sprite.setFrame(frames[step]);
			}
			t=step<times.Length ? times[step] : 0;
		}
	}
}
