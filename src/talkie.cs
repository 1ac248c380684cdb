/*
 * Runs scripted dialogue scenes whose text holds bracketed commands (say, show, hide, ask, run,
 * score). Each command runs as a coroutine on the caller's MonoBehaviour. playTalkieText pauses
 * the game and turns on a filter, runs the script, then hides the character and resumes. The shown
 * character, the dialogue box, the answers and any pending jump are static, so overlapping scenes
 * share them. ask stores "0" or "1" under a variable and can redirect the script to another text
 * key.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Optional placement read by talkieShow: pivot and coordinates used instead of the default
/// position.
/// </summary>
public class TalkiePosition : MonoBehaviour{
	public int sprite_pivot=5;
	public float coordx;
	public float coordy;
};
/// <summary>
/// Grows the object uniformly by scale_add per second; a negative value shrinks it.
/// </summary>
public class TimedScale : MonoBehaviour{
	public float scale_add;
	void LateUpdate () {
		if(scale_add!=0){
			float incsc=scale_add*Time.deltaTime;
			this.transform.localScale+=new Vector3(incsc,incsc,incsc);
		}
	}
}
public class Talkie : MonoBehaviour {


	/// <summary>
	/// The character on screen and the name it was loaded for; talkieShow skips reloading when the
	/// name matches.
	/// </summary>
	static private string active_talkie_name=null;
	static private GameObject active_talkie=null;
	static private	object lockobj=new object();

	/// <summary>
	/// The dialogue box and its two text children, built on the first show.
	/// </summary>
	static private SpriteBuilder talkarea=null;
	static private SpriteText talkarea_text=null;
	static private SpriteText talkarea_name=null;
	/// <summary>
	/// A change of speaker name replays the name's entry animation.
	/// </summary>
	static private string last_talkarea_name=null;

	/// <summary>
	/// The last message from handleMsg; waitMsg clears it and then waits for a new one.
	/// </summary>
	static private string lastmsg=null;
	static private Hashtable respuestas=new Hashtable();
	/// <summary>
	/// The text key to jump to after the current command; empty means carry on.
	/// </summary>
	static private string talkie_next=string.Empty;
	/// <summary>
	/// Set by the score command, so the score tab is hidden when the script ends.
	/// </summary>
	static private bool solapa_shown=false;

	static public bool playing_talkie=false;

	static public void handleMsg(string msg){
		lastmsg=msg;
	}
	/// <summary>
	/// Yields each frame until handleMsg stores a non-null message; a message sent before the call
	/// is lost to the reset.
	/// </summary>
	static public IEnumerator waitMsg(){
		lastmsg=null;
		while(lastmsg==null){
			yield return true;
		}
	}
	/// <summary>
	/// Builds the dialogue box once, lazily, then reuses it. Hiding before the first show does
	/// nothing.
	/// </summary>
	static private SpriteBuilder talk_area(bool show,string name){
		lock(lockobj){
			if(show)
			{
				if(talkarea==null){
					talkarea=SpriteBuilder.build(GFactory.chombras,2);
					talkarea.scale(SpriteCam.sprite_base,2,1f,1,3f);
					SpriteCam.sprite_base.addChild(talkarea,8,0,-1.1f,-200);
				
					talkarea_text=(SpriteText)GameObject.Instantiate(GFactory.font1);
					talkarea_text.setText(string.Empty);
					talkarea_text.transform.localScale=Vector3.one*0.7f;
					talkarea_text.text_pivot=1;
					talkarea_text.line_height=80;
					talkarea.addChild(talkarea_text,1,-0.95f,0.4f);

					talkarea_name=(SpriteText)GameObject.Instantiate(GFactory.font1);
					talkarea_name.setText(string.Empty);
					talkarea_name.transform.localScale=Vector3.one*0.5f;
					talkarea_name.text_pivot=1;
					talkarea.addChild(talkarea_name,1,-0.95f,0.8f);

					// Starts invisible; the fixedFade below brings it in.
					talkarea.setAlpha(0f);
				}
				if(last_talkarea_name!=name){
					last_talkarea_name=name;
					talkarea_name.setText(name);
					talkarea_name.setRGBColor(new Color(1f,0.5f,0f),true);
					talkarea_name.setAlpha(0);
					talkarea_name.appear();

					// MoveFrom starts the name 100 units below and eases it up into place over
					// half a second.
					iTween.MoveFrom(talkarea_name.gameObject, iTween.Hash("position", talkarea_name.transform.position+new Vector3(0,-100,0), "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.none, "time", 0.5f, "ignoretimescale", true));
				}
				talkarea_text.setAlpha(1f);
				talkarea.fixedFade(0.7f,0.2f);
			}else if(talkarea!=null){
				talkarea.fixedFade(0,0.2f);
				talkarea_text.fixedFade(0,0.2f);
				talkarea_name.fixedFade(0,0.2f);
				// With the name cleared, the next show animates the name again even for the same
				// speaker.
				last_talkarea_name=null;
			}
		}
		return talkarea;
	}

	/// <summary>
	/// Tells the character to vanish and waits 0.3 real seconds before destroying it. Clearing its
	/// name makes the next show reload. With no character it only yields once.
	/// </summary>
	static public IEnumerator talkieHide(MonoBehaviour mono){
		if(active_talkie){
			talk_area(false,string.Empty);
			active_talkie.SendMessage("vanish",SendMessageOptions.DontRequireReceiver);
			yield return mono.StartCoroutine(CLib.waitReal(.3f));
			GameObject.Destroy(active_talkie);
			active_talkie=null;
			active_talkie_name=null;
		}
		yield return true;
	}
	static public IEnumerator talkieDisplay(MonoBehaviour mono,string text,string name){
		CLib.initTap();
		talk_area(true,name);
		text=CLib.trimMultiline(text);
		// Typewriter effect: one more character each frame, and a tap shows the rest at once. For
		// "Hi" it sets "H", yields, then sets "Hi".
		for(int c=1;c<=text.Length;c++){
			talkarea_text.setText(text.Substring(0,c));
			yield return true;
			if(CLib.hasTap()){
				talkarea_text.setText(text.Substring(0,text.Length));
				break;
			}
		}
	}
	/// <summary>
	/// Remove before Add overwrites an earlier answer, since Hashtable.Add throws on a duplicate
	/// key.
	/// </summary>
	static private void setValue(string variable,string val){
		respuestas.Remove(variable);
		respuestas.Add(variable,val);
	}
	/// <summary>
	/// Null for a variable never answered.
	/// </summary>
	static public string getValue(string variable){
		return (string)respuestas[variable];
	}
	/// <summary>
	/// Fields: [1] speaker, [2] question, [3] answer variable, [4] and [5] button texts, optional
	/// [6] and [7] jump keys. Example: ask|Guide|Ready?|ok|Yes|No|go stores "0" under ok and jumps
	/// to go when the reply is Yes.
	/// </summary>
	static public IEnumerator talkieAsk(MonoBehaviour mono,string[] options){
		yield return mono.StartCoroutine(talkieDisplay(mono,options[2],options[1]));
		SpriteBuilder svioleta=(SpriteBuilder)GameObject.Instantiate(GFactory.celeste);
		SpriteBuilder sceleste=(SpriteBuilder)GameObject.Instantiate(GFactory.celeste);
		SpriteCam.sprite_base.addChild(sceleste,9,0.9f,-0.9f,-300);
		SpriteCam.sprite_base.addChild(svioleta,9,0.55f,-0.9f,-300);
		// Lives on the caller's object only until a reply arrives.
		TalkieListener l=CLib.GetAddComponent<TalkieListener>(mono.gameObject);
		

		BotonGenerico bvioleta=svioleta.GetComponent<BotonGenerico>();
		svioleta.setRGBColor(new Color(0f,(159f/255f),1f),true); 
		bvioleta.setListener(l);
		bvioleta.font=GFactory.font1;
		bvioleta.setText(options[4]);
		bvioleta.action=options[4];

		BotonGenerico bceleste=sceleste.GetComponent<BotonGenerico>();
		sceleste.setRGBColor(new Color((255f/255f),(69f/255f),(229f/255f)),true);
		bceleste.setListener(l);
		bceleste.font=GFactory.font1;
		bceleste.setText(options[5]);
		bceleste.action=options[5];

		svioleta.fixedFade(0,1f,.2f);
		sceleste.fixedFade(0,1f,.2f);

		yield return mono.StartCoroutine(waitMsg());
		GameObject.Destroy(l);
		string result=lastmsg;
		// A reply equal to the first button's text gives "0"; any other reply gives "1".
		setValue(options[3],result==options[4]?"0":"1");
		if(options.Length>6){
			if(result==options[4]){
				talkieGoto(options[6]);
			}
			if((options.Length>7) && result==options[5]){
				talkieGoto(options[7]);
			}
		}
		// The buttons fade through vanish and are destroyed after 0.2 s.
		svioleta.BroadcastMessage("vanish");
		sceleste.BroadcastMessage("vanish");
		GameObject.Destroy(svioleta.gameObject,0.2f);
		GameObject.Destroy(sceleste.gameObject,0.2f);
		yield return true;
	}
	static public IEnumerator talkieSay(MonoBehaviour mono,string title,string txt){
		// Each "/"-separated page is typed out, then the "more" marker animates until a tap;
		// "Hi/Bye" makes two pages.
		string[] tosay=CLib.trimArray(txt.Split("/".ToCharArray()));
		SpriteBuilder moar=(SpriteBuilder)GameObject.Instantiate(GFactory.moar);
		moar.setAlpha(0f);
		SpriteCam.sprite_base.addChild(moar,9,0.9f,-0.91f,-300);
		for(int s=0;s<tosay.Length;s++){
			yield return mono.StartCoroutine(talkieDisplay(mono,tosay[s],title));
			moar.positionRelativeToCam();
			moar.SendMessage("initAnimation");
			yield return mono.StartCoroutine(CLib.waitTap());
			moar.SendMessage("stopAnimation");
		}
		GameObject.Destroy(moar.gameObject);
		yield return true;
	}
	static public IEnumerator talkieShow(MonoBehaviour mono,string personaje,string estado){
		// The same name does nothing, so a new state for the character already shown is not
		// applied.
		if(active_talkie_name!=personaje){
			if(active_talkie){
				yield return mono.StartCoroutine(talkieHide(mono));
			}

			// Loaded from "sprites/datingsim/char" plus the name.
			Transform iactive_talkie=CLib.loadGO<Transform>("sprites/datingsim/char"+personaje,false);
			active_talkie=((Transform)GameObject.Instantiate(iactive_talkie)).gameObject;

			// Sprite characters are placed by TalkiePosition or a default spot, optionally change
			// state, and fade in; other prefabs fade through ModelSwapAnimator.
			if(iactive_talkie.GetComponent<SpriteBuilder>()){
				SpriteBuilder sbactive_talkie=active_talkie.GetComponent<SpriteBuilder>();
				TalkiePosition tpos=active_talkie.GetComponent<TalkiePosition>();
				if(tpos==null){
					SpriteCam.sprite_base.addChild(sbactive_talkie,.5f,-1.4f);
				}else{
					SpriteCam.sprite_base.addChild(sbactive_talkie,tpos.sprite_pivot,tpos.coordx,tpos.coordy);
				}
				if(estado!=null && estado!=string.Empty){
					sbactive_talkie.GetComponent<SpriteState>().setState(estado);
				}

				sbactive_talkie.fixedFade(0,1f,.5f);
			}else{
				SpriteCam.sprite_base.addChild(active_talkie,.5f,-1f,-1.4f);
				active_talkie.GetComponent<ModelSwapAnimator>().fixedFade(0,1f,.5f);
			}
			
			// Slides in from 100 units to the right over half a second, and the wait lets it
			// finish.
			iTween.MoveFrom(active_talkie, iTween.Hash("position", active_talkie.transform.position+new Vector3(100f,0,0), "easetype", iTween.EaseType.easeOutExpo, "looptype", iTween.LoopType.none, "time", 0.5f, "ignoretimescale", true));
			yield return mono.StartCoroutine(CLib.waitReal(.5f));
		}
		active_talkie_name=personaje;
	}
	/// <summary>
	/// Only records the jump; playTalkieMiddle performs it after the current command.
	/// </summary>
	static private void talkieGoto(string next){
		talkie_next=next;
	}
	static public IEnumerator talkieProcessBrackets(MonoBehaviour mono,string info){
		// cmd[0] picks the command; each branch reads fixed positions after it.
		string[] cmd=CLib.trimArray(info.Split("|".ToCharArray()));
		string cmdname=cmd[0];
		if(cmdname=="say"){
			string name=cmd[1];
			string talk=cmd[2];
			yield return mono.StartCoroutine(talkieSay(mono,name,talk));
		}
		if(cmdname=="hide"){
			yield return mono.StartCoroutine(talkieHide(mono));
		}
		if(cmdname=="ask"){
			yield return mono.StartCoroutine(talkieAsk(mono,cmd));
		}
		if(cmdname=="run"){
			string param=null;
			string name=cmd[1];
			if(cmd.Length>2){
				param=cmd[2];
			}
			// Starts a coroutine method on the caller by name, with the third field as its
			// argument or null.
			yield return mono.StartCoroutine(name,param);
		}
		if(cmdname=="show"){
			string state=null;
			if(cmd.Length>2){
				state=cmd[2];
			}
			yield return mono.StartCoroutine(talkieShow(mono,cmd[1],state));
		}
		if(cmdname=="score"){
			// The stored high score for cmd[1], rounded down and 0 if missing.
			GFactory.showSolapaScore(true,Mathf.FloorToInt(ChavoGameData.info.getNumber("highscores."+cmd[1],0f)));
			solapa_shown=true;
		}
		yield return true;
	}
	static public IEnumerator playTalkieStart(MonoBehaviour mono){
		playing_talkie=true;
		CLib.pause();
		GFactory.filter(true);
		yield return true;
	}
	static public IEnumerator playTalkieMiddle(MonoBehaviour mono,string path, string talk){
		int state=0;
		int start=0;
		// Text outside brackets is ignored; a null script ends the loop at once.
		for(int c=0;(talk!=null && c<talk.Length);c++){
			if(talk[c]=='['){
				// A new '[' moves the start, so only the last '[' before a ']' counts.
				state=1;start=c+1;
			}
			if(talk[c]==']' && state==1){
				string data=talk.Substring(start,c-start);
				yield return mono.StartCoroutine(talkieProcessBrackets(mono,data));
				state=0;
				if(talkie_next!=string.Empty){
					// The jump key is appended to the script's path; a missing key makes talk
					// null, which ends the loop.
					talk=Language.lang.getTextString(path+talkie_next);
					if(talk==null){
						Debug.Log("not found: "+talkie_next);
					}
					talkie_next=string.Empty;
					// -1 so that the loop's c++ restarts the scan at index 0 of the new text.
					c=-1;
				}
			}
		}
		// Closes the score tab a score command opened.
		if(solapa_shown){
			solapa_shown=false;
			GFactory.showSolapaScore(false,0);
		}
	}
	static public IEnumerator playTalkieEnd(MonoBehaviour mono){
		yield return mono.StartCoroutine(talkieHide(mono));
		GFactory.filter(false);
		CLib.resume();
		playing_talkie=false;
	}
	/// <summary>
	/// Start, middle and end run in order, each finishing before the next begins.
	/// </summary>
	static public IEnumerator playTalkieText(MonoBehaviour mono,string path, string talk){
		yield return mono.StartCoroutine(playTalkieStart(mono));
		yield return mono.StartCoroutine(playTalkieMiddle(mono,path,talk));
		yield return mono.StartCoroutine(playTalkieEnd(mono));
	
	}
	static public IEnumerator playTalkie(MonoBehaviour mono,string nombre){
		string talk=Language.lang.getTextString(nombre);
		if(talk==null){
			Debug.Log("not found: "+nombre);
		}
		// The config path for the name is the prefix that ask jump keys are appended to.
		yield return mono.StartCoroutine(playTalkieText(mono,ConfigDataReader.getPath(nombre),talk));

	}

}
