using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A trigger zone of the hub. When the player (the object tagged Player) walks in, its listeners
/// get areaEnter and then areaAction; when it walks out, areaExit.
/// </summary>
public class MarkerArea : MonoBehaviour {
	public Camera cam;
	public bool zone;
	public bool smooth_in;
	public SpawnPoint spawn;
	public Sprite8Way turntable;
	public Sprite8WayUnity turntableunity;

	List<MarkerAreaListener> listeners = new List<MarkerAreaListener>();

	public void addListener(MarkerAreaListener l){
		listeners.Add(l);
	}

	void OnTriggerEnter(Collider col){
		if(col.tag != "Player") return;
		foreach(MarkerAreaListener l in listeners){
			l.areaEnter(col.gameObject, this);
			l.areaAction(col.gameObject, this);
		}
	}

	void OnTriggerExit(Collider col){
		if(col.tag != "Player") return;
		foreach(MarkerAreaListener l in listeners){
			l.areaExit(col.gameObject, this);
		}
	}
}
