/*
 * Finds or loads one sprite camera and builds under it a "sprites" SpriteArea whose bounds match
 * the camera's view. The camera comes from the scene or is instantiated from a resource. coords
 * then creates the area once and sizes it through fixToResolution, which first sets the
 * orthographic size. new_root makes areas with the same bounds.
 */
using UnityEngine;

class SpriteCam : MonoBehaviour {
	static object static_lock=new object();
	public static string default_sprite_cam="util/DefaultSpriteCam";
	public static float reference_w=480f;
	public static float reference_h=320f;
	public static float SpriteCam_Width=480;
	public static float SpriteCam_Height=320;
	SpriteArea lcoords=null;
	static SpriteCam lcam=null;
	public static SpriteCam sprite_cam{
		get{
			if(lcam==null){
				lock(static_lock){
					if(lcam==null){
						lcam=CLib.findOne<SpriteCam>();
						if(lcam==null){
							lcam=CLib.instantiate<SpriteCam>(CLib.loadGO<SpriteCam>(default_sprite_cam, false),"SpriteCam");
						}
						lcam.coords();
					}
				}
			}
			return lcam; 
		}
	}
	public static SpriteArea sprite_base{
		get{
			return sprite_cam.coords(); 
		}
	}

	void fixToResolution(){
		adjustScreenSize();	
		float dist=Mathf.Abs(transform.position.z);

		// Centred dist ahead of the camera, twice the half width and height, and deep enough to
		// reach back to the camera.
		lcoords.bounds=new Bounds(Vector3.forward*dist,new Vector3(SpriteCam_Width*2,SpriteCam_Height*2,dist*2));
	}
	public SpriteArea coords(){
		if(lcoords==null){
			lock(this){
				if(lcoords==null){
					GameObject coobj=CLib.findChild(this.gameObject,"sprites");
					if(coobj==null){
						coobj=new GameObject("sprites");
					}

					lcoords=CLib.GetAddComponent<SpriteArea>(coobj);
					coobj.transform.parent=this.transform;		

					fixToResolution();
				}
			}
		}
		return lcoords;
	}
	public SpriteArea new_root(string name){
		SpriteArea parentra=coords();
		GameObject child=new GameObject(name);
		SpriteArea childra=child.AddComponent<SpriteArea>();
		// The new root gets no parent; it only copies the bounds.
		childra.bounds=parentra.bounds;
		return childra;
	}
	void adjustScreenSize(){
		// Example: aspect 1.5 gives 480/1.5 = 320, so the orthographic size and SpriteCam_Height
		// become 320.
		float referenceOrto=reference_w/camera.aspect;
		if(referenceOrto>1){
			camera.orthographicSize=referenceOrto;
		}
		SpriteCam_Width=reference_w;
		SpriteCam_Height=camera.orthographicSize;
	}
	void Start () {
		coords();
		
	}
}
