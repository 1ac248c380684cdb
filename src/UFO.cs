/*
 * Spins the object about Y at one full turn per second every frame. Meanwhile iTween tilts it 10
 * degrees on world Z in 0.4 seconds, then rocks it 20 degrees back and forth in a ping-pong loop.
 * A trigger contact stops the rocking, but the Y spin in Update continues.
 */
using UnityEngine;

public class UFO : MonoBehaviour {
    float time = 0.4f;
    float amount = 10;
    void Start()
    {
        load();
    }

    void moveLoop()
    {
        iTween.RotateAdd(gameObject, iTween.Hash("z", -amount * 2, "space", Space.World, "time", time * 2, "easetype", iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.pingPong));
    }
    void load()
    {
        iTween.RotateAdd(gameObject, iTween.Hash("z", amount, "space", Space.World, "time", time, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "moveLoop", "looptype", iTween.LoopType.none));
    }
    void Update()
    {

        transform.Rotate(new Vector3(0, 360 * Time.deltaTime, 0));
    }

    void OnTriggerEnter(Collider other)
    {
        iTween.Stop(gameObject);
    }



}
