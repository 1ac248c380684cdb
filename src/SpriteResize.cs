/*
 * At Start, scales this object's SpriteBuilder against SpriteCam.sprite_base, either full size or
 * by perc_width and perc_height, then adds it as a child of sprite_base at offset_z.
 */
using UnityEngine;

public class SpriteResize : MonoBehaviour {

	public float perc_width;
	public float perc_height;
	public float width = 1f;
	public float height = 1f;
	public float offset_z = -100f;
	public bool ignore_perc = true;
	// Use this for initialization
	void Start () {
		SpriteBuilder sprite = gameObject.GetComponent<SpriteBuilder>();
		if(ignore_perc){
			sprite.scale(SpriteCam.sprite_base, 2, 1f, 2, 1f);
		}else{
			// A perc_height of zero or less passes mode 0 instead of 2 for the height.
			sprite.scale(SpriteCam.sprite_base, 2, perc_width, (perc_height > 0f)? 2:0, perc_height);
		}
		SpriteCam.sprite_base.addChild (sprite, 5, 0f, 0f, offset_z);
	}
	
	
}
