/*
 * Spawns the player character at a saved or default spawn point, subscribes to every MarkerArea in
 * the scene, and answers area enter, exit and action events by switching cameras and toggling
 * turntables. Awake creates the camera container, registers with the areas, spawns the character,
 * then starts a coroutine that may play a tutorial before background audio and initGame. Cameras
 * work in two modes: with new_cam_anim, the main camera's CamChase is fixed and unfixed. Otherwise
 * each area camera is cloned once, cached, and enabled through CameraManager, with cam_general
 * holding the current zone camera.
 */
using UnityEngine;
using System.Collections;

public class VecindadGameController : CGameController, MarkerAreaListener{
	public GameObject personaje;
	GameObject ipersonaje;
	
	private Camera cam_general;
	public string[] backgroundbg;
	public bool es_vecindad = true;
	public bool new_cam_anim;
	
	/// <summary>
	/// Maps each area's template camera to its single clone, so re-entering an area reuses that
	/// clone instead of instantiating again.
	/// </summary>
	private Hashtable cameras = new Hashtable();
	private GameObject camera_container;
	/// <summary>
	/// Stays true until the first zone area is entered; that first zone camera gets fixRotation
	/// rather than taking the previous camera's pose.
	/// </summary>
	bool first_cam = true;
	
	void audio_complete()
	{	player.playSound(backgroundbg[Random.Range(0, backgroundbg.Length)], gameObject); }
	
	public void areaEnter(GameObject src, MarkerArea area){
		if(area.cam)
		{
			if(new_cam_anim)
			{
				Camera.main.GetComponent<CamChase>().fixedCamera(area.cam.transform,3);
			}
			else
			{
				Camera cam = CameraManager.obj().current;
				// Seeds cam_general with the active camera so a non-zone area entered before any
				// zone still has a start pose to animate from.
				if(cam_general == null) cam_general = cam;
				
				Camera tcam;
				if(!cameras.Contains(area.cam))
				{
					tcam = (Camera)Instantiate(area.cam);
					tcam.transform.parent = camera_container.transform;
					cameras[area.cam] = tcam;
				}
				else
				{
					tcam = (Camera)cameras[area.cam];
				}
				
				
				
				if(area.zone)
				{
					cam_general = tcam;
					CameraManager.obj().enableCam(cam_general);
					
					// With smooth_in the new zone camera starts from the old camera's pose;
					// without it the camera is told to jump to its final position.
					if(cam && !first_cam)
					{
						if(area.smooth_in)
						{
							cam_general.transform.position = cam.transform.position;
							cam_general.transform.rotation = cam.transform.rotation;
						}
						else {
							cam_general.SendMessage("fixFinalPosition", SendMessageOptions.DontRequireReceiver);
						}
						
					}
					
					if(first_cam)
					{
						cam_general.SendMessage("fixRotation", SendMessageOptions.DontRequireReceiver);
					}
					
					first_cam = false;
				}
				else
				{
					CameraManager.obj().enableCam(tcam);
					SimpleMoveCam move_cam = tcam.GetComponent<SimpleMoveCam>();
					
					// Non-zone cameras animate from the zone camera's current transform and field
					// of view.
					if(move_cam && cam_general)
					{
						move_cam.start_transform = cam_general.transform;
						move_cam.start_fov = cam_general.fieldOfView;
						move_cam.play();
					}
				}
				
				
			}
				
		}
	}
	
	public void areaExit(GameObject src, MarkerArea area){
		if(new_cam_anim)
		{
			if(area.cam)
				Camera.main.GetComponent<CamChase>().unfixCamera();
		}
		
		// Leaving a non-zone area returns to cam_general, first copying the active camera's pose
		// and field of view onto it so the switch does not jump; exiting a zone leaves the camera
		// unchanged.
		if(!area.zone)
		{
			if(!new_cam_anim && cam_general)
			{
				Debug.Log(CameraManager.obj().current.gameObject.name);
				cam_general.transform.position = CameraManager.obj().current.transform.position;
				cam_general.transform.rotation = CameraManager.obj().current.transform.rotation;
				cam_general.camera.fieldOfView = CameraManager.obj().current.camera.fieldOfView;
				
				CameraManager.obj().enableCam(cam_general);
			}
			
			if(area.turntable)
			{
				area.turntable.in_area = false;
			}
			if(area.turntableunity)
			{
				area.turntableunity.in_area = false;
			}
		}
	}
	
	
	public void setSpawnPoint(string name)
	{	ChavoGameData.info.addString("spawn_point", name); }
	public string getSpawnPoint()
	{
		string val = ChavoGameData.info.getString("spawn_point");
		// With no saved spawn point, falls back to the level-specific key, for a level named A
		// that is "A.spawn_inicial".
		if(val == null)
			val = ChavoGameData.info.getString(Application.loadedLevelName+".spawn_inicial");
		return val;
	}
	
	public void areaAction(GameObject src, MarkerArea area){
		GameObject personaje = getPersonaje();
		
		if(area.turntable)
		{
			personaje.GetComponentInChildren<InputControllerFollowMouse>().look(area.turntable.transform.position);
			
			// Records the Y angle of the direction from the turntable to the character.
			area.turntable.lookat_angle_temp = CLib.angleY(personaje.transform.position - area.turntable.transform.position);
			area.turntable.in_area = true;
		}
		
		if(area.turntableunity)
		{
			personaje.GetComponentInChildren<InputControllerFollowMouse>().look(area.turntableunity.transform.position);
			
			area.turntableunity.lookat_angle_temp = CLib.angleY(personaje.transform.position - area.turntableunity.transform.position);
			area.turntableunity.in_area = true;
		}
		if(area.spawn)
			setSpawnPoint(area.spawn.name);
	}
	
	void initScene(){
		Object[] os = FindObjectsOfType(typeof(MarkerArea));
		foreach(MarkerArea area in os){
			area.addListener(this);
		}
	}
	
	void initPersonaje(){
		string spawn_point = getSpawnPoint();
		
		//personaje
		ipersonaje = (GameObject)Instantiate(personaje, new Vector3(0,100,0), Quaternion.identity);
		// The character starts 100 units up and is only moved if some SpawnPoint is found.
		spawn(ipersonaje, spawn_point, true);
		
	}
	
	IEnumerator startTutorial(){
		yield return new WaitForSeconds(2);
		yield return StartCoroutine(Talkie.playTalkie(this, "vecindad"));
	}
	
	public GameObject getPersonaje(){
		return ipersonaje;
	}
	
	void spawn(GameObject obj, string spawnpoint, bool setcamera){
		SpawnPoint sp = CLib.findOne<SpawnPoint>(spawnpoint);
		
		// An unknown or null name falls back to any SpawnPoint in the scene.
		if(sp == null){
			sp = CLib.findOne<SpawnPoint>();
		}
		
		if(sp){
			Vector3 pos = sp.transform.position;
			// Height is forced to 0.01 whatever the spawn point's own height.
			obj.transform.position = new Vector3(pos.x, 0.01f, pos.z );
			obj.BroadcastMessage("setLookAtAngle", sp.lookat, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	
	IEnumerator  playStartSequence (){
		
		//init start
		if(es_vecindad && firstLoad()){
			ChavoGameData.info.addString("first_load", "f");
			yield return StartCoroutine(startTutorial());
		}
		
		//play std
		player.playSound(backgroundbg[Random.Range(0, backgroundbg.Length)], gameObject);
		
		initGame();
		
	}
	
	void Awake(){		
		camera_container = new GameObject("CameraContainer");
		
		// Areas are subscribed and the character spawned before the start sequence, since
		// areaAction reads the spawned character through getPersonaje.
		initScene();
		initPersonaje();
		
		StartCoroutine(playStartSequence());
	}
}
