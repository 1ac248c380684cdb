/*
 * Flies the camera through a shuffled loop of ShenPath segments, each a straight line from start
 * to end at the path's speed, capped at max_time seconds. Entering a path resets position, aim,
 * field of view and roll. Each frame then advances a progress fraction from 0 to 1 and adds roll
 * in proportion. Near each path's end it sends shenEndPath, and on switching it sends
 * shenStartPath, to the components on this object.
 */
using UnityEngine;

public class ShenCam : MonoBehaviour {
	ShenPath[] paths;
	int current_path;
	Transform inicio;
	Transform fin;
	Transform lookat;
	float velocidad;
	bool update_lookat;
	Vector3 direccion;
	float largo;
	float acumulado;
	float start_rol;
	float rol_length;
	float max_time = 5f;
	float time_acumulado;

	void setTarget (Transform t) {
	}

	/// <summary>
	/// Looks the paths up once, preferring ShenCamContainerT over ShenCamContainer, and caches
	/// them; the result stays null if neither object exists.
	/// </summary>
	ShenPath[] getPaths()
	{
		if (paths == null) {
			GameObject cont = GameObject.Find("ShenCamContainerT");

			if(!cont){
				cont = GameObject.Find("ShenCamContainer");
			}

			if(cont){
				paths = cont.GetComponentsInChildren<ShenPath>();
			}
		}

		return paths;
	}

	void shuffle(int times){
		CLib.shuffle<ShenPath> (paths, times);
	}

	// Use this for initialization
	void Start () {
		// Paths must load before shuffling and selecting. setNextPath advances from index 0, so
		// the first path flown is the shuffled second one.
		getPaths ();
		shuffle (50);
		setCurrentPath (0);
		setNextPath ();
	}

	//rota el tan rol a la izq o derecha
	void rotateRol(float rot){
		transform.Rotate (lookat.position - transform.position, rot);
	}

	void updateRol(float pos){
		// pos is the fraction of the path covered this frame, so over a full path the added roll
		// sums to about rol_length and ends near fin_rol.
		float new_rot = rol_length * pos;
		rotateRol (new_rot);
	}

	void setCurrentPath(int pos){
		Camera cam = GetComponent<Camera> ();
		current_path = pos;
		inicio = paths [current_path].getInicio ();
		fin = paths [current_path].getFin ();
		lookat = paths [current_path].getLookAt ();
		velocidad = paths [current_path].velocidad;
		update_lookat = paths [current_path].update_lookat;
		// fov dinamico por path
		cam.fieldOfView = paths [current_path].fov;
		// roll
		start_rol = paths [current_path].inicio_rol;
		rol_length = paths [current_path].fin_rol - start_rol;

		direccion = fin.position - inicio.position;
		largo = direccion.magnitude;
		acumulado = 0f;
		transform.position = inicio.position;
		transform.LookAt (lookat);
		rotateRol (start_rol);
		this.time_acumulado = 0f;
	}

	void setNextPath(){
		// update path
		current_path++;
		current_path%=paths.Length;
		setCurrentPath (current_path);
	}

	void Update () {
		// Fraction of the line covered this frame: with largo 10, velocidad 2 and deltaTime 0.02
		// it is 0.004, so the path takes 5 s.
		float movement = (velocidad / largo) * Time.deltaTime;
		acumulado += movement;
		if (acumulado > 1f)
			acumulado = 1f;
		float t = (largo / velocidad);
		// t is the full travel time, and time is the seconds left, so shenEndPath repeats every
		// frame once under half a second remains.
		float time = t * (1f - acumulado);
		if (time < 0.5f || this.max_time - this.time_acumulado < 0.5f) {
			SendMessage ("shenEndPath",null,SendMessageOptions.DontRequireReceiver);//avisar que ya no miren que ya se movio la cam y estan altiro por join
		}
		transform.position = inicio.position + direccion * acumulado;
		updateRol (movement);
		if (update_lookat) {
			transform.LookAt (lookat);
		}
		time_acumulado+=Time.deltaTime;
		// Switches on whichever comes first: the end of the line or the max_time cap.
		if (acumulado >= 1f || time_acumulado > this.max_time) {
			setNextPath();
			SendMessage ("shenStartPath",null,SendMessageOptions.DontRequireReceiver);//jugar animacion de soy mounstro
		}
	}
}
