/*
 * Turns a touch swipe into a thrown ball. touchHit collects the samples of one gesture from Began
 * until Ended or Canceled, then starts throwBall. throwBall measures the swipe over about its last
 * 0.2 seconds and asks the SBallController for a throw, which spends a life. It then spawns a
 * normal or gold ball under the "pelotas" container, moving at a speed derived from the swipe
 * length. Start must run first, because it loads both templates and finds the controller.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DragSBallAire : MonoBehaviour {
	private GameObject sball_template;
	private GameObject sballgold_template;
	private SBallController controller;
	private GameObject container;
	public float fuerza_mul=1;
	public float fuerza_min=6;
	
	public string nombre_pelotasball="toysprefabs/PelotaSBall";
	public string nombre_pelotasballgold="toysprefabs/PelotaSBallGold";
	private List<HitData> list=new List<HitData>();
	// Use this for initialization
	void Start () {
		container = new GameObject("pelotas");
		controller= CGameController.find<SBallController>();
		sball_template = CLib.loadGO(this.nombre_pelotasball, false);
		sballgold_template = CLib.loadGO(this.nombre_pelotasballgold, false);
	}
	private IEnumerator throwBall(List<HitData> list){
		HitData lastflick = list[list.Count-1];
		HitData firstflick= list[0];
		HitData firsttouch = list[0];
		if(list.Count > 1){
			float t = lastflick.time;
			int c=list.Count-2;
				// Walks back from the second-to-last sample while samples stay within 0.2 s of the
				// last one; c stops at index 0 or at the first older sample, and that sample
				// starts the flick. With two samples c starts at 0, so the first sample is used.
				while(c>0 && (t-list[c].time) <= 0.2F){
				c--;
			}
			firstflick = list[c];
		}
		
		// With one sample taken the swipe is empty, so no ball is thrown.
		Vector3 dir = (Vector3) (lastflick.touch.position-firstflick.touch.position);
		Vector2 rel=(Vector2) Camera.main.ScreenToViewportPoint(dir);
		if(rel.magnitude>0.01F && controller.ballThrown()){
			GameObject iball=(GameObject)GameObject.Instantiate(controller.isgold?sballgold_template: sball_template);
			controller.isgold=false;
			iball.transform.parent=container.transform;
			Vector3 initpos = (Vector3)lastflick.touch.position;
			// The ball starts at the x where the gesture began, at the screen height where it
			// ended. Its depth is this object's distance from the main camera, before y is fixed
			// at -1.35 and x is held within ±0.6.
			initpos.x=firsttouch.touch.position.x;
			initpos.z = Camera.main.WorldToViewportPoint(this.transform.position).z;
			Vector3 pos = Camera.main.ScreenToWorldPoint(initpos);
			pos.x = Mathf.Clamp(pos.x, -0.6F, 0.6F);
			pos.y=-1.35F;
			iball.transform.position=pos;
			iball.rigidbody.interpolation=RigidbodyInterpolation.Interpolate;
			iball.rigidbody.collisionDetectionMode=CollisionDetectionMode.Continuous;
			// Sideways swipe counts a third as much as vertical swipe, which becomes forward z
			// motion; the next lines rescale nvel so its length equals speed and its direction is
			// kept.
			Vector3 nvel=new Vector3(rel.x/3F, 0, rel.y);
			float speed = CLib.remap(nvel.magnitude, 0.016F, 0.6F, fuerza_min, 10*fuerza_mul);
			nvel*=speed/nvel.magnitude;
			iball.rigidbody.velocity=nvel;
			
			// After 1.5 s the ball returns to plain interpolation and discrete collision checks;
			// the iball checks skip balls destroyed in the meantime.
			yield return new WaitForSeconds(1.5F);
			if(iball)iball.rigidbody.interpolation=RigidbodyInterpolation.None;
			if(iball)iball.rigidbody.collisionDetectionMode=CollisionDetectionMode.Discrete;
		}
	}
	private int fingerid=-1;
	private void touchHit(HitData data){
		if(data.touch.phase== TouchPhase.Began){
			if(fingerid!=-1)return;
			list = new List<HitData>();
			list.Add(data);
		}
		if(data.touch.phase==TouchPhase.Moved){
			list.Add(data);
		}
		if(data.touch.phase==TouchPhase.Ended || data.touch.phase==TouchPhase.Canceled){
			fingerid=-1;
			if(data.touch.phase==TouchPhase.Ended){
				list.Add(data);
			}
			this.StartCoroutine(throwBall(list));
		}
	}
}
