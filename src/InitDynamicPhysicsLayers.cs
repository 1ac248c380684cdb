/*
 * At Start, sets all the listed layers to ignore collisions with one another and with themselves.
 * Each entry of pairs then turns collision back on for two names joined by a comma. names[i]
 * labels layers[i]; for example, with names {"a","b"}, the pair "a,b" re-enables layers[0] against
 * layers[1].
 */
using UnityEngine;
using System;
using System.Collections;

public class InitDynamicPhysicsLayers: MonoBehaviour {
	/*
	 * initializes dynamic physics for the given layers
	 * 
	 */
	
	public string[] names;
	public string[] layers;
	public string[] pairs;
	private int[] rlayers;
	// Use this for initialization
	void Start () {
		rlayers = new int[layers.Length];
		for(int a=0;a<layers.Length;a++){
			rlayers[a] = LayerMask.NameToLayer(layers[a]);
		}
		
		Hashtable name_index = new Hashtable();
		for(int a=0;a<names.Length;a++){
			name_index.Add(names[a], a);
		}
		for(int a=0;a<rlayers.Length;a++){
			for(int b=0;b<rlayers.Length;b++){
				Physics.IgnoreLayerCollision(rlayers[a], rlayers[b], true);
			}
		}
		for(int a=0;a<pairs.Length;a++){
			String[] pair = pairs[a].Split(new char[]{','});
			Physics.IgnoreLayerCollision(rlayers[(int)name_index[pair[0]]], rlayers[(int) name_index[pair[1]]], false);
		}
	}
}
