using UnityEngine;

public class ShakeReload : MonoBehaviour {
	private const float accelerometerUpdateInterval = (1.0f / 60.0f);
	private const float lowPassKernelWidthInSeconds = 1.0f;
	
	/// <summary>
	/// 1/60 ÷ 1 ≈ 0.0167, so the low-pass value moves about 1.7% of the way toward each new reading
	/// and tracks slow tilts, not sudden jolts.
	/// </summary>
	private float lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds; 
	
    private Vector3 lowPassValue = new Vector3();
	
	private float shakeDetectionThreshold = 6.0f;
	
	private Vector3 acceleration = new Vector3();
	private Vector3 deltaAcceleration = new Vector3();
	
	void Update () {
		testShake();
	}
	
	private void testShake() {
		acceleration = Input.acceleration;
		
        lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
        deltaAcceleration = acceleration - lowPassValue;
 
        // Squared deviation of 6 is about 2.45 g; the one-second guard keeps a fresh load from
        // reloading again at once.
        if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold  && Time.timeSinceLevelLoad > 1.0f) {
			Application.LoadLevel(Application.loadedLevel);
        }
	}
}
