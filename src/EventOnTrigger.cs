/*
 * When a collider on a layer in the mask enters, sends the named event to FlowController; if
 * accepted and spawn isn't "none", sends spawn to setSpawnPoint.
 */
using UnityEngine;

public class EventOnTrigger : MonoBehaviour 
{
public string name="none";
public string spawn="none";

public LayerMask layer=0xfff;



void OnTriggerEnter(Collider col)
{
	// Shifts a single bit to the collider's layer index and tests it against the mask.
	if((1 << col.gameObject.layer & layer) != 0)
	{
		if(FlowController.obj.handleEvent(name))
		{
		if(spawn!="none")
		{
			CGameController.find().gameObject.SendMessage("setSpawnPoint",spawn,SendMessageOptions.DontRequireReceiver);
		}
		}
	}
}
}
