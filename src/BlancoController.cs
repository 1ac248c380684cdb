/*
 * Drives one target's motion from a comma-split config line. setMoveInfo stores the tokens and a
 * start offset, then salir runs animarse, which reads movement codes with their arguments and
 * starts iTween moves for them. Movement 4 ends by calling entrar, which reports the target as
 * lost unless blancoHit already marked it hit. blancoHit arrives from a Blanco through its parent
 * and reports the hit instead, and either way the object destroys itself.
 */
using UnityEngine;

public class BlancoController : MonoBehaviour {
	string[] move_info;
	int movinfo_offset;
	bool mirror;
	bool hitted;
	GomeraConfigBuilderLinear builder;

	float scale=1;
	float speed=1;
	string line=string.Empty;
	string config=string.Empty;
	class twinfo {
		public twinfo(float speed,float c1,float c2) {
			this.speed=speed;
			this.coord1=c1;
			this.coord2=c2;
		}

		public float speed;
		public float coord1;
		public float coord2;
	}

	void salir(float delay) {
		animarse();
	}

	void entrar() {
		terminar();
	}

	void terminar() {
		if(!hitted) {
			builder.targetLost(gameObject);
		}
		destroy();
	}

	Vector3 getScale() {
		return new Vector3(scale,scale,scale);
	}

	void setBlancoScale(float scale) {
		Blanco hijo=GetComponentInChildren<Blanco>();
		if(hijo) {
			// Mirroring flips only the child's x scale, so the art faces the other way while its
			// size stays at scale.
			Vector3 scale_vector=new Vector3(scale*(mirror?-1:1),scale,scale);
			hijo.gameObject.transform.localScale=scale_vector;
		}
	}

	float getSpeed(float perc) {
		return speed*perc;
	}
	
	public void setMoveInfo(string line,string config,float scale,float speed,int start_offset,string[] movinfo) {
		this.line=line;
		this.config=config;
		this.scale=scale;
		this.speed=speed;
		move_info=movinfo;
		movinfo_offset=start_offset;

		setBlancoScale(scale);
	}

	void contMov1Info(twinfo info) {
		// Moves by the span x2-x1 and ping-pongs, so after reaching x1 the target swings between
		// the two limits.
		iTween.MoveBy(gameObject,iTween.Hash("x",info.coord2-info.coord1,"speed",info.speed,"space",Space.World,"easetype",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.pingPong));
	}

	void loadMov1Info(float speed,float limit1,float limit2) {
		speed=getSpeed(speed);
		float x1=builder.posH(limit1);
		float x2=builder.posH(limit2);
		// This first leg only brings the target from its spawn x to limit1; on completion
		// contMov1Info takes over with the same speed.
		iTween.MoveBy(gameObject,iTween.Hash("x",x1-transform.position.x,"speed",speed,"space",Space.World,"easetype",iTween.EaseType.easeInOutSine,"oncomplete","contMov1Info","oncompleteparams",new twinfo(speed,x1,x2),"looptype",iTween.LoopType.none));
	}

	void loadMov2Info(float speed,float limit1) {
		speed=getSpeed(speed);
		float total=0.6f;
		// limit1 scales a fixed 0.6 world units: 0.5 gives a 0.3-unit downward bob that
		// ping-pongs.
		float amount=limit1*total;
		Vector3 vamount=new Vector3(0,-amount,0);
		iTween.MoveAdd(gameObject,iTween.Hash("amount",vamount,"speed",speed,"space",Space.World,"easetype",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.pingPong));
	}

	void contMov3Info(twinfo info) {
		float rot=(90*info.coord1);

		// After the first turn to +rot, ping-ponging by -2·rot swings between +rot and -rot;
		// limit1 0.5 gives 45° and then a swing between 45° and -45°.
		iTween.RotateAdd(gameObject,iTween.Hash("z",-rot*2,"space",Space.World,"time",1.0f/info.speed,"easetype",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.pingPong));

	}

	void loadMov3Info(float speed,float limit1) {
		speed=getSpeed(speed);
		float rot=(90*limit1);

		iTween.RotateAdd(gameObject,iTween.Hash("z",rot,"space",Space.World,"time",1.0f/speed,"easetype",iTween.EaseType.easeInOutSine,"oncomplete","contMov3Info","oncompleteparams",new twinfo(speed,limit1,0),"looptype",iTween.LoopType.none));
	}

	void loadMov4Info(float speed,float limit1) {
		speed=getSpeed(speed);
		float x=builder.posH(limit1);

		if(x>transform.position.x) {
			mirror=true;
			setBlancoScale(scale);
		}


		iTween.MoveBy(gameObject,iTween.Hash("x",x-transform.position.x,"speed",speed,"space",Space.World,"easetype",iTween.EaseType.linear,"oncomplete","entrar","looptype",iTween.LoopType.none));
	}

	string getP(int index) {
		return move_info[index].Trim();
	}

	void animarse() {
		if(move_info==null) {
			return;
		}

		int pos=movinfo_offset;

		try {
			// Tokens after the offset form groups: code 1 takes a speed and two limits, and codes
			// 2 to 4 take a speed and one limit. "|" and empty tokens are skipped, and each group
			// starts its tween without waiting, so several movements can run at once.
			while(pos<move_info.Length) {
				string stmov=getP(pos++);
				
				if(stmov=="|" || stmov==string.Empty) {
					continue;
				}
				
				int mov=int.Parse(stmov);

				
				if(mov>=1 && mov<=4) {
					if(mov==1) {
						loadMov1Info(CLib.parseFloat(getP(pos++)),CLib.parseFloat(getP(pos++)),CLib.parseFloat(getP(pos++)));
					}
					
					if(mov==2) {
						loadMov2Info(CLib.parseFloat(getP(pos++)),CLib.parseFloat(getP(pos++)));
					}
					if(mov==3) {
						loadMov3Info(CLib.parseFloat(getP(pos++)),CLib.parseFloat(getP(pos++)));
					}

					if(mov==4) {
						loadMov4Info(CLib.parseFloat(getP(pos++)),CLib.parseFloat(getP(pos++)));
					}

				}  else {
					// Any other code stops parsing the remaining tokens; movements already started
					// keep running.
					Debug.Log("invalid entry");
					break;
				}
			}
		} catch(System.Exception e) {
			// pos-1 is the token that failed to parse; the last one when arguments ran out.
			Debug.Log(e.Message+"["+config+"]["+getP(Mathf.Min(pos,move_info.Length)-1)+"]["+line+"]");
		}
	}

	void irse() {
		destroy();
	}

	void blancoHit(Blanco blanco) {
		hitted=true;

		builder.targetHit(blanco);
		irse();
	}

	void destroy() {
		Destroy(gameObject);
	}

	void Awake () {
		builder=(GomeraConfigBuilderLinear)FindObjectOfType(typeof(GomeraConfigBuilderLinear));
	}
	
}
