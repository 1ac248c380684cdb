/*
 * Pauses and resumes the game from one persistent manager. While paused it draws a centered pause
 * image, and it forwards the Escape key to a CGUIListener as "windows_key".
 */
using UnityEngine;

public class GameDataManager : MonoBehaviour {	
	static GameDataManager _instance;
	float timescale = 1f;
	bool paused = false;
	Texture2D pause_msg;
	
	static GameObject obj = null;
    public static GameDataManager Instance
    {
        get 
        {
            // Only obj is tested, and obj is set only when this getter creates the manager itself,
            // so a manager found in the scene is searched for again on each access.
            if(obj==null) {
	            _instance = FindObjectOfType(typeof (GameDataManager)) as GameDataManager;
	              
	            if (_instance == null)
	            {
					obj = new GameObject("GameDataManager");
	                _instance = obj.AddComponent<GameDataManager>();
					DontDestroyOnLoad(_instance);	
					DontDestroyOnLoad(_instance.gameObject);			
	            }
			}
            return _instance;
        }
    }
	
	void OnGUI() {
		if(paused) {
			if(pause_msg==null) {
				pause_msg = (Texture2D)Resources.Load("windows/snapwarn_esp");
			}
			// E.g. an 800x600 screen and a 400x200 image give x=200, y=200. An image larger than
			// the screen gives a negative coordinate and is stretched over the whole screen
			// instead.
			int x = Screen.width/2-pause_msg.width/2;
			int y = Screen.height/2-pause_msg.height/2;
			if(x<0||y<0) {
				GUI.DrawTexture(new Rect(0, 0,Screen.width,Screen.height), pause_msg,ScaleMode.StretchToFill);
			} else {
				GUI.DrawTexture(new Rect(x, y,pause_msg.width,pause_msg.height), pause_msg);
			}
		}
	}
	
	public void Pause(bool paused) {
		if(paused) {
			if(!this.paused) {
				GFactory.fader(true,true);
				AudioListener.pause = true;
				// The time scale is saved before it is zeroed, so unpausing restores it. A
				// repeated Pause(true) skips this step and keeps the first saved value instead of
				// overwriting it with 0.
				this.timescale = Time.timeScale;
				Time.timeScale = 0f;
				this.paused = true;
			}
		} else {
			GFactory.fader(false,false);
			AudioListener.pause = false;
			Time.timeScale = timescale;
		}
		this.paused = paused;
	}
	
	public int GetScore() {
		return ChavoGameData.getTickets();
	}
	
	void Update() {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			CGUIListener gl = (CGUIListener)FindObjectOfType(typeof(CGUIListener));
			if(gl) {
				gl.handleMessage("windows_key");
			}
		}
	}
}
