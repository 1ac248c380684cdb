/*
 * Reports an achievement only by logging its id, as a coroutine run on the shared GlobalMono
 * object.
 */
using UnityEngine;
using System.Collections;



public static class GameCenterAPI {
	private static IEnumerator reportAchievement(string id,float percent){
		Debug.Log("unlocked : "+id);
		yield return true;
	}
	private static void reportAchievement(string id){
		GlobalMono.obj().StartCoroutine(reportAchievement(id,1f));
	}
}
