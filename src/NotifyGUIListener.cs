/*
 * Sends an action string to a CGUIListener as soon as a press begins. It uses the assigned
 * listener or else the first one found, and sends the object's name when action is empty. Releases
 * and drags are ignored.
 */
using UnityEngine;

public class NotifyGUIListener : InputListener
{
    public string action = string.Empty;

    public CGUIListener listener;

    void notifyGUIListener()
    {

        CGUIListener l = this.listener;
        if (l == null)
        {
            l = CLib.findOne<CGUIListener>();
        }

        if (l)
        {
            string _action = action == string.Empty ? gameObject.name : action;
            l.handleMessage(_action);
        }
    }

    public override void clickDown(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos)
    {
        notifyGUIListener();
    }

    public override void clickUp(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos)
    {
    }

    public override void drag(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos)
    {
    }
}
