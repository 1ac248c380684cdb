/*
 * Reports a lost ball to the controller's GomeraConfigBuilderLinear, if one is attached.
 */
using UnityEngine;

public class BolaBeforeDestroy : MonoBehaviour {
	void beforeDestroy() {
		GomeraConfigBuilderLinear builder=CGameController.find().GetComponent<GomeraConfigBuilderLinear>();
		if(builder) {
			builder.ballLost();
		}
	}
}
