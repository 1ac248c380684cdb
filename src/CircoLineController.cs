/*
 * Sends each new touch to event_handler with its screen position and viewport point.
 */
using UnityEngine;

public class CircoLineController : MonoBehaviour
{
    public System.Action<Vector2, Vector3, Touch> event_handler;

    void handleTouch(Vector2 touch, Touch info)
    {
        var viewportTouch = Camera.main.ScreenToViewportPoint(new Vector3(touch.x, touch.y, 0f));
        if (event_handler != null)
            event_handler(touch, viewportTouch, info);
    }
    Vector2 mousePos(Vector3 mouse)
    {
        return new Vector2(mouse.x, mouse.y);
    }

    void Update()
    {
        if (Input.touches.Length > 0)
        {
            foreach (var touch in Input.touches)
            {
                // Only Began is handled, so every finger that touches down in a frame fires its
                // own event.
                if (touch.phase == TouchPhase.Began)
                {
                    // The screen point is also converted to viewport coordinates in handleTouch.
                    handleTouch(touch.position, touch);
                }
            }
        }
    }

}
