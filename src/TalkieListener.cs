/*
 * GUI listener that forwards every message to Talkie.handleMsg and always reports it handled.
 */
using UnityEngine;

class TalkieListener:CGUIListener{
	
	public override bool handleMessage (string msg)
	{
		Talkie.handleMsg (msg);
		
		return true;
		
	}
}
