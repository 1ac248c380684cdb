/*
 * On first use, creates a GlobalMono object that survives scene loads and runs coroutines for
 * static code. Each level load starts FlowController's levelLoaded.
 */
using UnityEngine;

public class GlobalMono : MonoBehaviour {
	static MonoBehaviour mono=null;
	static object lockobj=new object();

	public static MonoBehaviour obj(){
		if(mono==null){
			lock(lockobj){
				if(mono==null){
					GameObject godie=new GameObject("GlobalMono");
					GameObject.DontDestroyOnLoad(godie);
					mono=godie.AddComponent<GlobalMono>();
					GameObject.DontDestroyOnLoad(mono);
				}
			}
		}

		return mono;
	}
	void OnLevelWasLoaded(int level) {	
			StartCoroutine(FlowController.obj.levelLoaded(level));

	}
}
