using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Each frame, offers the current touches to receivers in list order until one returns true.
/// </summary>
public class InputManager : MonoBehaviour {
	private static InputManager imanager = null;
	private List<InputReceiver> listeners = new List<InputReceiver>();
	private InputReader handler = new InputReader();

	void Awake(){
		Input.multiTouchEnabled = true;
	}

	/// <summary>
	/// Inserts before the first receiver with an equal or higher priority, so the list stays
	/// ascending and lower numbers run first; among equal priorities the newest runs first.
	/// </summary>
	public void addListener(InputReceiver i){	
		int j;
		for(j = 0; j < listeners.Count; j++){
			if(listeners[j].priority >= i.priority)break;
		}
		listeners.Insert(j, i);
	}
	public void addListener(InputReceiver i, int priority){
		i.priority = priority;
		addListener (i);
	}

	
	void updateTouches(){
		touches = handler.touches;
	}

	public Touch2 [] touches{ get; set; }

	void processInput(){
		//processing lower priorities should be handled in the derived classes
		//Ex: if receiver one's Input requests lower priorities to not be processed, then
		//Ex: derived class has to handle the case
		bool paused = CLib.paused();
		for(int i = 0; i < listeners.Count; i++){
			if(listeners[i].processInput(touches, paused)){
				break;
			}
		}
	}

	void Update(){
		updateTouches ();
		processInput ();	
	}

	public static InputManager manager{get{
		if(imanager == null){
			CLib.getSingleton<InputManager>(ref imanager, "InputManager");
		}
		return imanager;
	}}


}
