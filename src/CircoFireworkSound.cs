using UnityEngine;

/// <summary>
/// Caches the particle system; Update does nothing.
/// </summary>
public class CircoFireworkSound : MonoBehaviour {

    private ParticleSystem particles;

    // Use this for initialization
    void Start()
    {
        particles = particleSystem;
    }

    // Update is called once per frame
    void Update()
    {

    }

}
