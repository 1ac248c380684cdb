/*
 * Holds two SpriteLoader subclasses that return fixed sprite tables, and two power-up behaviours:
 * a shield that pushes balls away and sends explode to whatever enters it, and a pickup thrown
 * along an arc that applies its power-up once when touched.
 */
using UnityEngine;

class furioso2 : SpriteLoader {
	/// <summary>
	/// All seven tables have five rows, and each animation row has a time row of the same length.
	/// </summary>
	private int[][] get_rects = new int[][]{
		new int[]{719,26,270,228,0},
		new int[]{668,266,356,278,0},
		new int[]{739,557,264,199,0},
		new int[]{52,766,352,200,0},
		new int[]{703,715,50,47,0}
	};
	private int[][] get_frames = new int[][]{
		new int[]{0,0,0,},
		new int[]{2,0,0,},
		new int[]{3,0,0,},
		new int[]{1,0,0,},
		new int[]{4,0,0,}
	};
	private int[][] get_offsets = new int[][]{
		new int[]{-135,-45},
		new int[]{-130,-47},
		new int[]{-168,-45},
		new int[]{-167,-121},
		new int[]{-25,-23}
	};
	private int[][] get_refs = new int[][]{
		new int[]{},
		new int[]{},
		new int[]{},
		new int[]{},
		new int[]{}
	};
	private int[][] get_size = new int[][]{
		new int[]{270,228},
		new int[]{264,199},
		new int[]{352,200},
		new int[]{356,278},
		new int[]{50,47}
	};
	private int[][] get_animations = new int[][]{
		new int[]{1,},
		new int[]{3,},
		new int[]{2,1,0,1,},
		new int[]{2,4,},
		new int[]{4,}
	};
	private int[][] get_times = new int[][]{
		new int[]{0,},
		new int[]{1500,},
		new int[]{100,50,100,0,},
		new int[]{100,50,},
		new int[]{0,}
	};
	/// <summary>
	/// The getters return these arrays themselves, so changes by a caller stay.
	/// </summary>
	public override int[][] getRects(){
		return get_rects;
	}
	public override int[][] getFrames(){
		return get_frames;
	}
	public override int[][] getOffsets(){
		return get_offsets;
	}
	public override int[][] getRefs(){
		return get_refs;
	}
	public override int[][] getSize(){
		return get_size;
	}
	public override int[][] getAnimations(){
		return get_animations;
	}
	public override int[][] getTimes(){
		return get_times;
	}
}
class ninja_powerup : SpriteLoader {
	/// <summary>
	/// Six rows per table; the animation and time tables are empty.
	/// </summary>
	private int[][] get_rects = new int[][]{
		new int[]{415,628,66,68,0},
		new int[]{595,56,76,96,0},
		new int[]{486,172,80,79,0},
		new int[]{502,55,40,82,0},
		new int[]{528,773,225,222,0},
		new int[]{756,770,226,225,0}
	};
	private int[][] get_frames = new int[][]{
		new int[]{0,0,0,},
		new int[]{1,0,0,},
		new int[]{2,0,0,},
		new int[]{4,0,0,},
		new int[]{5,0,0,},
		new int[]{3,0,0,}
	};
	private int[][] get_offsets = new int[][]{
		new int[]{-33,-40},
		new int[]{-38,-50},
		new int[]{-40,-39},
		new int[]{-112,-111},
		new int[]{-113,-112},
		new int[]{-20,-41}
	};
	private int[][] get_refs = new int[][]{
		new int[]{},
		new int[]{},
		new int[]{},
		new int[]{},
		new int[]{},
		new int[]{}
	};
	private int[][] get_size = new int[][]{
		new int[]{66,68},
		new int[]{76,96},
		new int[]{80,79},
		new int[]{225,222},
		new int[]{226,225},
		new int[]{40,82}
	};
	private int[][] get_animations = new int[][]{
	};
	private int[][] get_times = new int[][]{
	};
	public override int[][] getRects(){
		return get_rects;
	}
	public override int[][] getFrames(){
		return get_frames;
	}
	public override int[][] getOffsets(){
		return get_offsets;
	}
	public override int[][] getRefs(){
		return get_refs;
	}
	public override int[][] getSize(){
		return get_size;
	}
	public override int[][] getAnimations(){
		return get_animations;
	}
	public override int[][] getTimes(){
		return get_times;
	}
}
class ninja_powerup_escudo :MonoBehaviour {

	void OnTriggerEnter(Collider col){
		NinjaBallController nballc = col.GetComponent<NinjaBallController>();
		if (nballc != null) {
			// The ball is pushed straight away from the shield center at speed 10, through the
			// same ballHitted call the player's swing uses.
			Vector3 ball_dir = nballc.transform.position - transform.position;
			ball_dir = ball_dir.normalized*10;
			nballc.ballHitted(ball_dir);
		}
		// Sent to every collider that enters; objects without an explode method are skipped with
		// no error.
		col.SendMessage("explode",SendMessageOptions.DontRequireReceiver);
	}

}
class ninja_powerup_take :MonoBehaviour {
	public string powerup_type = string.Empty;
	bool taken=false;

	void OnTriggerEnter(Collider col){
		// The flag keeps the power-up single-use even if several triggers fire before Destroy
		// takes effect at the end of the frame.
		if (!taken) {
			taken = true;
			CGameController.find ().usePowerUp (powerup_type);
			Destroy (gameObject);
		}
	}

	Vector3 force;

	void setDestination(Vector3 force){
		// Horizontal speed is the given vector times 5, and the vertical speed is replaced by a
		// whole number from 5 to 9; for (0.6, 0, 0.8) and a roll of 7 the force is (3, 7, 4).
		this.force = force*5;
		this.force.y = Random.Range(5,10);
	}

	void Update(){
		Vector3 grav = Physics.gravity;
		//si estoy bajando no puedo bajar más abajo del suelo
		if (Vector3.Dot(force, grav) > 0) {
			//comprobamos si estamos en la tierra, si sí, no bajamos, pe!
			if(transform.position.y <= 1.5f){
				return;
			}
		}

		// Gravity is added to the velocity each frame, and the body moves by velocity × deltaTime.
		force += grav * Time.deltaTime;
		rigidbody.MovePosition(rigidbody.position + force * Time.deltaTime);
	}
}
