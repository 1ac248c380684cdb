/*
 * Loops a fade-in and a drop from 50 units above every 1.5 seconds while runanimation is set.
 * initAnimation starts the loop by message. stopAnimation only clears the flag, so the current
 * pass finishes but does not repeat.
 */
using UnityEngine;
using System.Collections;

public class MoarAnimation : MonoBehaviour {

    bool runanimation = false;


	IEnumerator  restart () {


        
        if (runanimation)
        {
            SpriteBase s = gameObject.GetComponent<SpriteBase>();
            s.fixedFade(0, 1, .8f);
        }

		if (runanimation)
		{
			iTween.MoveFrom(gameObject, iTween.Hash(
				"position", transform.position + new Vector3(0, 50, 0),
				"easetype", iTween.EaseType.easeOutCubic,
				"looptype", iTween.LoopType.none, "time", 1.0f, "ignoretimescale", true));
		}

        yield return StartCoroutine(CLib.waitReal(1.5f));

        if (runanimation)
        {
			SendMessage("restart");
        }     
    }

    void initAnimation(){
        runanimation = true;	
		SendMessage("restart");
    }

    void stopAnimation(){
        runanimation = false;
    }
}
