/*
 * Turns a finished touch into a swipe. The start position of each finger is stored when it begins,
 * and on release the travel since then, with its viewport conversion, goes to event_handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class CircoController
{
    public System.Action<Vector2, Vector3, Touch> event_handler;

    /// <summary>
    /// Start positions by finger id; each Began overwrites the entry.
    /// </summary>
    private Dictionary<int, Vector2> table = new Dictionary<int, Vector2>();

    void handleTouch(Vector2 touch, Touch info) {
        var viewportTouch = Camera.main.ScreenToViewportPoint(new Vector3(touch.x, touch.y, 0f));
        if (event_handler != null)
            event_handler(touch, viewportTouch, info);
    }
    Vector2 mousePos(Vector3 mouse) {
        return new Vector2(mouse.x, mouse.y);
    }

    void Update() {
        if (Input.touches.Length > 0)
        {
            foreach (var touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    table[touch.fingerId] = touch.position;
                }
                if (touch.phase == TouchPhase.Ended)
                {
                    // The finger must have been stored at Began, or this lookup throws; e.g. start
                    // (100,200) and end (160,180) give (60,-20).
                    Vector2 delta = (touch.position - table[touch.fingerId]);
                    handleTouch(delta, touch);
                }

            }
        }
    }
}
