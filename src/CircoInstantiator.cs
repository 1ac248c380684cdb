/*
 * Spawns the model at each child's position, rotation and scale when something enters the trigger.
 * The 3D trigger can remove the copies after a delay and limit how many times it fires; the 2D
 * trigger does neither.
 */
using UnityEngine;

public class CircoInstantiator : MonoBehaviour {

    public GameObject model;
    public int instance_count_per_run;
    public float destroy_after_secs;
    public int run_count = 1;

	void OnTriggerEnter () {
        for (int i = 0; i < transform.childCount; i++)
        {
            var t = transform.GetChild(i);
            var copy = Instantiate(model, t.transform.position, t.transform.rotation) as GameObject;
            copy.transform.localScale = t.transform.localScale;
            // With a delay of 0 or less, copies are kept.
            if (destroy_after_secs > 0) Destroy(copy, destroy_after_secs);
        }
        // A run_count of 0 or less means no limit; with 2, the second trigger destroys the
        // spawner.
        if (run_count > 0)
        {
            run_count--;
            if (run_count <= 0)
                Destroy(gameObject);
        }
	}

    void OnTriggerEnter2D()
    {
        // The 2D trigger spawns the same set but sets no lifetime and no run limit.
        for (int i = 0; i < transform.childCount; i++)
        {
            var t = transform.GetChild(i);
            var copy = Instantiate(model) as GameObject;
            copy.transform.position = t.transform.position;
            copy.transform.rotation = t.transform.rotation;
            copy.transform.localScale = t.transform.localScale;
        }
    }
}
