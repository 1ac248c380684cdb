/*
 * On wake, shrinks the object when the screen is wider than a 900:600 aspect, in proportion to the
 * difference.
 */
using UnityEngine;
public class DatingSimSprite : MonoBehaviour {

	Vector3 local_scale;

	void Awake () {
		fixToResolution ();
	}

	void fixToResolution() {
		local_scale = this.transform.localScale;
		float w = Screen.width;
		float h = Screen.height;
		float real_ratio = h / w;
		float ratio_adjust = 600f / 900f;
		if (real_ratio < ratio_adjust) {
			// E.g. 1920x1080 gives a ratio of 0.5625, so scale = 1 - (0.6667 - 0.5625) * 1.75,
			// about 0.82.
			float scale = 1f - (ratio_adjust - real_ratio) * 1.75f;
			this.transform.localScale = local_scale * scale;
		}
	}
}
