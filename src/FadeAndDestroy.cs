/*
 * Waits idle_time, then fades alpha from its current value to end_alpha over fade_time, on either
 * the renderer's material colour or the mesh's vertex colours. It then sends beforeDestroy and, if
 * destroy_object is set, destroys this object or its parent. The fade starts from Start when
 * autodestroy is set, or when initAnimation, handleTaken or handleMultiTaken is called; the
 * started flag makes every later start do nothing.
 */
using UnityEngine;
using System.Collections;

public class FadeAndDestroy: MonoBehaviour {
	
	//avoid invoking start twice
	private bool started=false;
	
	public float idle_time=1;
	public float fade_time=0.5F;
	
	public bool destroy_object=true;
	
	public float end_alpha = 0;
	private float current_alpha;
	public Material newmaterial;
	
	public bool autodestroy=false;
	
	public bool destroy_parent=false;
	public bool use_vertices_colors=false;
	// Use this for initialization
	void Start () {
		if(autodestroy){
			initAnimation();
		}
	}
	private IEnumerator fadeAndDestroy(){
		if(!started){
			started = true;
			// Materials without a _Color property fade from mid grey at full alpha.
			Color col = new Color(1F/2, 1F/2, 1F/2, 1F);
			if(this.renderer.material.HasProperty("_Color")){
				col = this.renderer.material.color;
			}
			float start_alpha = col.a;
			// mov is the total alpha change: with start 1 and end_alpha 0, mov is -1, so halfway
			// through fade_time alpha is 0.5.
			float mov = end_alpha-start_alpha;
			float elapsed=0;
			
			// idle_time is counted down in place, so the wait is used up by the first run.
			while(idle_time>0){
				idle_time-=Time.deltaTime;
				yield return true;	
			}
			
			if(newmaterial){
				this.renderer.material = newmaterial;
			}
			Mesh mm=null;
			Color[] colors=null;
			if(use_vertices_colors){
				mm = this.GetComponent<MeshFilter>().mesh;
				colors = mm.colors;
				// Meshes without vertex colours give an empty array; they get one zero-filled by C#,
				// so only alpha is set.
				if(colors==null || colors.Length==0){
					colors = new Color[mm.vertexCount];
				}
			}
			while(elapsed < fade_time){
				float delta = Time.deltaTime;
				current_alpha = start_alpha + ( mov*elapsed/fade_time);
				if(use_vertices_colors){
					int i=0;
					while(i<colors.Length){
						colors[i].a = current_alpha;
						i++;
					}
					//need to alter mesh
					mm.colors = colors;
				}else{
					col.a = current_alpha;
					this.renderer.material.color = col;
				}
				elapsed+=delta;
				yield return true;
				
			}
			// beforeDestroy reaches every component on this object, one frame before destruction.
			SendMessage("beforeDestroy", SendMessageOptions.DontRequireReceiver);
			yield return true;
			if(destroy_object){
				if(destroy_parent){
					GameObject.Destroy(transform.parent.gameObject);
				}else{
					GameObject.Destroy(this.gameObject);
				}
			}
		}
		yield return true;
		
	}
	private void initAnimation(){
		StartCoroutine(fadeAndDestroy());
	}
	private void handleTaken(){
		StartCoroutine(fadeAndDestroy());
	}
	private void handleMultiTaken(){
		StartCoroutine(fadeAndDestroy());
	}
}
