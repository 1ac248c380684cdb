/*
 * Uses the same facing rules as Sprite8Way to choose a view of the character. With an Animator, it
 * sets "lookdirection" from animation_idle by eight-way area. While the NavMeshAgent moves faster
 * than 0.1, it uses animation_walk by four-way area instead and takes lookat_angle from the
 * velocity. Without an Animator, it swaps sprites directly. Mirroring is done by the sign of
 * localScale.x.
 */
using UnityEngine;

public class Sprite8WayUnity : MonoBehaviour {
	InputControllerGoDestination2 ncontroller;
	public float lookat_angle = 0f;
	SpriteRenderer sprrenderer;
	public Sprite[] sprites;
	public bool[] sprite_flip;
	[HideInInspector]
	public float lookat_angle_temp = 0f;

	Animator animator;
	NavMeshAgent agent;
	/// <summary>
	/// animation_idle, animation_flip, sprites and sprite_flip are indexed by an area 0..7 and need
	/// eight entries; animation_walk and animation_flip4 need four.
	/// </summary>
	public int[] animation_idle; 
	public int[] animation_walk; 
	public bool[] animation_flip;
	public bool[] animation_flip4;
	[HideInInspector]
	public bool in_area = false;

	string [] areas = new string[]{
		"t",
		"tr",
		"r",
		"br",
		"b",
		"bl",
		"l",
		"tl",
	}; 
	
	void Awake(){
		animator = GetComponent<Animator>();
		agent = GetComponent<NavMeshAgent>();
		if(agent == null && transform.parent){
			agent = transform.parent.GetComponent<NavMeshAgent>();
		}
		sprrenderer = GetComponent<SpriteRenderer>();
		if(transform.parent){
			ncontroller = transform.parent.gameObject.GetComponent<InputControllerGoDestination2>();
		}
	}
	static int getArea(float camy, float chary){
		chary += 22.5f;
		float diff = Mathf.DeltaAngle(camy, chary);
		diff %= 360f;
		diff += 360f;
		diff %= 360f;
		return (int)(diff / 45f);
	}
	/// <summary>
	/// There is no half-sector offset, so area 0 spans diff 0..90; for example, diff 100 gives area
	/// 1.
	/// </summary>
	static int getArea4(float camy, float chary){
		float diff = Mathf.DeltaAngle(camy, chary);
		diff %= 360f;
		diff += 360f;
		diff %= 360f;
		return (int)(diff / 90f);
	}
	public void setLookAtAngle(float angle){
		if(ncontroller != null){
			ncontroller.look_at = new Vector3(0, angle, 0);
		}
		lookat_angle = angle;
	}
	public float lookAtAngle(){
		if(ncontroller != null)return CLib.angleY(ncontroller.look_at);
		if(in_area){
			return lookat_angle_temp;
		}
		return lookat_angle;
	}
	void Update(){
		var cam = CameraManager.obj ().current;
		if(cam){
			bool hor_flip = false;
			float camy = CLib.angleY(transform.position - cam.transform.position);
			int area = getArea(camy, lookAtAngle());
			if(animator){
				int ni = animation_idle[area];
				if(agent){
					if(agent.velocity.magnitude > 0.1f){
						area = getArea4(camy, lookAtAngle());
						ni = animation_walk[area];
						hor_flip = animation_flip4[area];
						// Keeps the last walking heading, so the idle pose faces it after
						// stopping, unless ncontroller or in_area decides lookAtAngle.
						lookat_angle = CLib.angleY(agent.velocity);
					}else{
						hor_flip = animation_flip[area];
					}
				}else{
					hor_flip = animation_flip[area];
				}
				animator.SetInteger("lookdirection", ni);
			}else{
				sprrenderer.sprite = sprites[area];
				hor_flip = sprite_flip[area];
			}
			var scale = transform.localScale;
			// Only the sign of x changes, so the sprite's size is kept whether it faces left or
			// right.
			if(hor_flip && scale.x > 0f){scale.x *= -1;}
			if(!hor_flip && scale.x < 0f){scale.x *= -1;}
			transform.localScale = scale;
		}
	}

}
