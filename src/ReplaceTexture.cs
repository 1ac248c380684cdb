/*
 * On Awake, loads a Texture2D from Resources named ntexture and sets it on the shared material,
 * which changes every renderer using that material.
 */
using UnityEngine;

public class ReplaceTexture : MonoBehaviour {

	public string ntexture = string.Empty;
	public bool random = false;
	public int offset1 = 1;
	public int offset2 = 1;
	public void replaceTexture(string tex){
		renderer.sharedMaterial.mainTexture = (Texture2D) Resources.Load(tex);		
	}
	
	void Awake () {
		if(ntexture != string.Empty){
			string ctex = ntexture;
			if(random){
				// The exclusive upper bound plus one makes offset2 reachable; with 1 and 3, the
				// suffix is 1, 2 or 3.
				int n = Random.Range(offset1, offset2 + 1); 
				if(n > offset2)n = offset2;
		
				ctex += n;
			}
			replaceTexture(ctex);
		}
	}
}
