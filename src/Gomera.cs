/*
 * Slingshot pouch driven by pointer input. clickDown records the grab point, drag moves the pouch
 * by the pointer's offset, clamped to the parent's BoxCollider bounds, and clickUp springs it back
 * and fires a ball if the pull was long enough. While playMetralleta is active, dragging also
 * fires repeatedly.
 */
using UnityEngine;

public class Gomera : InputListener {
	Vector3 gomera_pos;
	Vector3 fixed_pos;
	Vector3 start_local;
	Vector3 got_pos;
	float metralla_total_time=5;
	float metralla_wait=0.15f;
	bool metralleta=false;
	float metralleta_start_time=0;
	float metralla_time=0;
	Vector3 fuerza;
	Vector3 aim_modifier=new Vector3(1.5f,1.2f,1.5f);

	public GameObject[] bolas;
	int bola_pos;

	GameObject current_bola;

	public GameObject mano;

	BoxCollider move_area;

	Vector3 getFixedPos() {
		return Vector3.zero;
	}
	
	public void playMetralleta(float total_time) {
		metralleta=true;
		metralleta_start_time=Time.time;
		metralla_total_time=total_time;
	}
	
	SoundPlayer player;
	
	void Start () {
		
		player=CLib.GetAddComponent<SoundPlayer>(gameObject);
		move_area=transform.parent.GetComponent<BoxCollider>();
		bola_pos=Random.Range(0,bolas.Length);
		fixed_pos=transform.position;
		start_local=transform.localPosition;
		gomera_pos=transform.parent.position;
	}
	
	GameObject getBola() {
		bola_pos=0;
		current_bola=(GameObject)Instantiate(bolas[bola_pos]);
		bola_pos++;
		
		if(bola_pos>=bolas.Length) {
			bola_pos=0;
		}
		
		return current_bola;
	}
	
	public override void clickDown (Touch2 touch, int button,Vector3 mouse_pos,Vector3 input_screenpos)
	{
		got_pos=mouse_pos;
		iTween.Stop(gameObject);
	}

	void shootBall(int button,Vector3 mouse_pos,Vector3 input_screenpos) {
		fuerza=(mouse_pos-got_pos);
		current_bola=getBola();
		// Named "bola" so that Blanco's trigger recognises it.
		current_bola.name="bola";
		current_bola.transform.position=transform.position+transform.forward*0.05f+transform.up*0.08f;

		// Pulling back in z lifts the shot: a fuerza.z of -0.2 gives y = (0.24 - 0.1) × 22 = 3.08.
		// x runs against the pull, so a fuerza.x of 0.1 gives -3, and z is always 15.
		float y=(((-fuerza.z*aim_modifier.y)-0.1f)*22f);
		float x=-fuerza.x*aim_modifier.x*20;

		float z=(aim_modifier.z*10.0f);
		Vector3 vel=new Vector3(x,y,z);

		// The caps keep the ball within ±12.5 sideways and ±7 vertically.
		vel.x=Mathf.Clamp(vel.x,-12.5f,12.5f);
		vel.y=Mathf.Clamp(vel.y,-7,7);

		current_bola.rigidbody.velocity=vel;

		player.playSound("clips/general/swoosh");
	}

	public override void clickUp (Touch2 touch, int button,Vector3 mouse_pos,Vector3 input_screenpos)
	{
		iTween.MoveTo(gameObject,iTween.Hash("position",start_local,"islocal",true,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.none));

		fuerza=(mouse_pos-got_pos);
		// Offsets of 0.05 or less count as a tap: the pouch still springs back but nothing is
		// fired.
		if(fuerza.magnitude>0.05f) {
			// The frame dips 0.5 units and, after 0.3 s, eases back to its starting position.
			iTween.MoveTo(transform.parent.gameObject,iTween.Hash("position",gomera_pos+new Vector3(0,-0.5f,0),"time",0.2f,"easetype",iTween.EaseType.easeOutSine,"looptype",iTween.LoopType.none));
			iTween.MoveTo(transform.parent.gameObject,iTween.Hash("position",gomera_pos,"delay",0.3f,"time",0.5f,"easetype",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
			shootBall(button,mouse_pos,input_screenpos);
		}
	}
	
	public override void drag (Touch2 touch, int button,Vector3 mouse_pos,Vector3 input_screenpos)
	{
		Vector3 new_pos=fixed_pos+(mouse_pos-got_pos);
		new_pos=move_area.ClosestPointOnBounds(new_pos);
		transform.position=new_pos;

		// Shots come at least 0.15 s apart; the time limit is checked only after a shot, so firing
		// stops at the first shot past it.
		if(metralleta && (Time.time-metralla_time)>metralla_wait) {
			metralla_time=Time.time;
			shootBall(button,mouse_pos,input_screenpos);

			if(Time.time-metralleta_start_time>metralla_total_time) {
				metralleta=false;
			}
		}
	}

}
