using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A sprite drawn as a mesh of quads cut from an atlas. loader_name names the table class (a
/// SpriteLoader such as "fondines"), texture is the atlas, put on the renderer's material. The
/// colour, alpha included, is written into the mesh's vertex colours, so that is what fades change.
/// With relative_to_cam a sprite that stands alone is placed in the sprite camera's area at its
/// own position.
/// </summary>
public class SpriteBase : SpriteArea
{
	public string loader_name=string.Empty;
	public Color color=Color.white;
	public bool relative_to_cam=false;

	[System.NonSerialized]
	public SpriteLoader loader;
	public float tw=1;
	public float th=1;
	public Color current_color=Color.white;

	static Dictionary<string,SpriteLoader> loaders=new Dictionary<string,SpriteLoader>();

	Mesh mesh;
	SpriteFrame frame_data;
	bool cam_placed=false;
	Vector3 cam_position;

	int fade_id=0;
	bool fade_alpha=false;
	float alpha_from;
	float alpha_to;
	float alpha_start;
	float alpha_time;
	bool fade_rgb=false;
	Color rgb_from;
	Color rgb_to;
	float rgb_start;
	float rgb_time;

	public Texture texture
	{
		get
		{
			return renderer ? renderer.sharedMaterial.mainTexture : null;
		}
		set
		{
			CLib.GetAddComponent<MeshRenderer>(gameObject).sharedMaterial.mainTexture=value;
		}
	}

	static SpriteLoader getLoader(string name)
	{
		SpriteLoader l;
		if(!loaders.TryGetValue(name,out l))
		{
			System.Type t=typeof(SpriteLoader).Assembly.GetType(name);
			if(t==null || !typeof(SpriteLoader).IsAssignableFrom(t))
			{
				Debug.LogError("no sprite loader "+name);
				l=new SpriteLoader();
			}
			else
			{
				l=(SpriteLoader)System.Activator.CreateInstance(t,true);
			}
			loaders[name]=l;
		}
		return l;
	}

	static int powerOfTwo(int n)
	{
		int p=1;
		while(p<n)
		{
			p*=2;
		}
		return p;
	}

	/// <summary>
	/// Gets the loader, the mesh and the atlas size (the texture's, or the power of two holding
	/// every rect when the texture is smaller, as a blank placeholder is).
	/// </summary>
	public void initSprite()
	{
		if(loader==null)
		{
			loader=getLoader(loader_name);
		}
		MeshFilter filter=CLib.GetAddComponent<MeshFilter>(gameObject);
		CLib.GetAddComponent<MeshRenderer>(gameObject);
		if(mesh==null)
		{
			mesh=new Mesh();
			filter.mesh=mesh;
		}

		int w=1;
		int h=1;
		int[][] rects=loader.getRects();
		if(rects!=null)
		{
			foreach(int[] r in rects)
			{
				if(r!=null && r.Length>=4)
				{
					w=Mathf.Max(w,r[0]+r[2]);
					h=Mathf.Max(h,r[1]+r[3]);
				}
			}
		}
		Texture t=texture;
		tw=(t!=null && t.width>=w) ? t.width : powerOfTwo(w);
		th=(t!=null && t.height>=h) ? t.height : powerOfTwo(h);

		current_color=getStartColor();
	}

	public void setFrame(SpriteFrame s)
	{
		if(mesh==null)
		{
			initSprite();
		}
		frame_data=s;
		mesh.Clear();
		mesh.vertices=s.vertex;
		mesh.normals=s.normals;
		mesh.uv=s.uv;
		mesh.colors=s.colors;
		mesh.triangles=s.triangles;
		mesh.RecalculateBounds();
		bounds=mesh.bounds;
	}

	/// <summary>
	/// Places the sprite again where its last addChild put it. A sprite never placed that way,
	/// with relative_to_cam, goes back to the position it had first; one that stands alone is put
	/// in the sprite camera's area, its position counted from the area's centre.
	/// </summary>
	public void positionRelativeToCam()
	{
		if(replace() || !relative_to_cam)
		{
			return;
		}
		if(!cam_placed)
		{
			cam_position=transform.localPosition;
			cam_placed=true;
		}
		if(transform.parent==null)
		{
			// Its position counts from the centre of the camera's area.
			SpriteArea area=SpriteCam.sprite_base;
			transform.parent=area.transform;
			cam_position+=area.bounds.center;
		}
		transform.localPosition=cam_position;
	}

	public Color getStartColor()
	{
		return color;
	}

	void applyColor()
	{
		if(frame_data!=null && mesh!=null)
		{
			CLib.copyValue(frame_data.colors,current_color);
			mesh.colors=frame_data.colors;
		}
	}

	public void setAlpha(float alpha)
	{
		fade_alpha=false;
		current_color.a=alpha;
		applyColor();
	}

	public float getAlpha()
	{
		return current_color.a;
	}

	public Color getRGBColor()
	{
		return current_color;
	}

	/// <summary>
	/// Keeps the alpha; apply writes the colour into the mesh now, otherwise it shows with the next
	/// frame built.
	/// </summary>
	public void setRGBColor(Color c,bool apply)
	{
		fade_rgb=false;
		current_color=new Color(c.r,c.g,c.b,current_color.a);
		if(apply)
		{
			applyColor();
		}
	}

	public void fixedFade(float to)
	{
		fixedFade(to,.3f);
	}

	public void fixedFade(float to,float time)
	{
		fadeAlpha(current_color.a,to,time);
	}

	public void fixedFade(float from,float to,float time)
	{
		fadeAlpha(from,to,time);
	}

	public void appear()
	{
		fixedFade(1,.3f);
	}

	public void vanish()
	{
		fixedFade(0,.3f);
	}

	public void forceAppear()
	{
		setAlpha(1);
	}

	public void forceVanish()
	{
		setAlpha(0);
	}

	protected void fadeAlpha(float from,float to,float time)
	{
		setAlpha(from);
		fade_alpha=true;
		alpha_from=from;
		alpha_to=to;
		alpha_time=time;
		alpha_start=Time.realtimeSinceStartup;
		startFade();
	}

	protected void fadeColor(Color from,Color to,float time)
	{
		fade_rgb=true;
		rgb_from=from;
		rgb_to=to;
		rgb_time=time;
		rgb_start=Time.realtimeSinceStartup;
		startFade();
	}

	void startFade()
	{
		fade_id++;
		StartCoroutine(runFade(fade_id));
	}

	/// <summary>
	/// Fades run on real time, so they go on while the game is paused. A newer fade takes over
	/// from this loop.
	/// </summary>
	IEnumerator runFade(int id)
	{
		while(id==fade_id && (fade_alpha || fade_rgb))
		{
			float now=Time.realtimeSinceStartup;
			if(fade_alpha)
			{
				float t=alpha_time>0 ? Mathf.Clamp01((now-alpha_start)/alpha_time) : 1;
				current_color.a=Mathf.Lerp(alpha_from,alpha_to,t);
				fade_alpha=t<1;
			}
			if(fade_rgb)
			{
				float t=rgb_time>0 ? Mathf.Clamp01((now-rgb_start)/rgb_time) : 1;
				Color c=Color.Lerp(rgb_from,rgb_to,t);
				current_color=new Color(c.r,c.g,c.b,current_color.a);
				fade_rgb=t<1;
			}
			applyColor();
			yield return null;
		}
	}
}
