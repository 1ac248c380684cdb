/*
 * Breaks a target when a ball named "bola" enters its trigger or when an explosion message
 * arrives. It either swaps itself for a random broken-piece prefab or falls away under physics,
 * then tells its former parent, spends any power-up once and counts hits.
 */
using UnityEngine;

public class Blanco : MonoBehaviour {
	public GameObject[] rotos;
	public string sonido;
	public string powerup;
	int hits;

	void exploded(Vector3 position) {
		romper(Vector3.zero);
	}

	void romper(Vector3 fuerza) {
		// The parent is read before the fall branch sets it to null, so blancoHit still reaches it
		// afterwards.
		Transform t=transform.parent;


		if(rotos!=null && rotos.Length>0) {
			int random_pos=Random.Range(0,rotos.Length);
			
			GameObject o=(GameObject)Instantiate(rotos[random_pos]);
			o.transform.localScale=transform.localScale;
			o.transform.position=transform.position;
			o.transform.Rotate(0,0,Random.Range(0,360));
			o.BroadcastMessage("initParte",fuerza);
			Destroy(gameObject);
		} else {
			iTween.Stop(gameObject);
			
			transform.parent=null;
			
			if(gameObject.rigidbody==null) {
				gameObject.AddComponent<Rigidbody>();
			}
			
			// Launch velocity is this times 3: x in [0, 1.5) and y exactly 3.
			Vector3 force=new Vector3(Random.Range(0,0.5f),1,0);
			
			gameObject.rigidbody.velocity=force*3f;
			gameObject.rigidbody.angularVelocity=new Vector3(0,0,Random.Range(-360,360));

			if(sonido!=null && sonido!=string.Empty) {
				SoundPlayer player=CLib.GetAddComponent<SoundPlayer>(gameObject);
				player.playSound(sonido);
			}


			Destroy(gameObject,5);
		}
		
		if(t!=null) {
			t.SendMessage("blancoHit",this);
		}


		if(powerup!=null && powerup!=string.Empty) {
			CGameController.find().usePowerUp(powerup);
			powerup=null;
		}

		hits++;

		if(hits==5) {
			ChavoGameData.reportAchievement(1394092);
		}
	}

	void OnTriggerEnter(Collider other) {
		if(other.gameObject.name=="bola") {
			romper(other.rigidbody.velocity);
			Destroy(other.gameObject);
		}
	}
}
