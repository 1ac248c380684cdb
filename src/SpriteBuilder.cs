using UnityEngine;

/// <summary>
/// A sprite showing one frame of its loader's table: frame is the one shown on creation.
/// </summary>
public class SpriteBuilder : SpriteBase
{
	public int frame=0;
	[System.NonSerialized]
	public int last_frame=-1;

	void Awake()
	{
		initSprite();
		setFrame(frame);
		positionRelativeToCam();
	}

	public static SpriteBuilder build(SpriteBuilder src,int frame,string name)
	{
		SpriteBuilder sb=CLib.instantiate<SpriteBuilder>(src,name);
		sb.setFrame(frame);
		return sb;
	}

	public static SpriteBuilder build(SpriteBuilder src,int frame)
	{
		return build(src,frame,src.name);
	}

	/// <summary>
	/// Builds the frame's quads: each (rect, x, y) triple of the frame places that rect at x, y
	/// from the frame's top-left, which sits at the frame's offset from the pivot (y runs down in
	/// the sheet and up in the mesh). Frames out of the table are ignored.
	/// </summary>
	public void setFrame(int f)
	{
		if(loader==null)
		{
			initSprite();
		}
		int[][] frames=loader.getFrames();
		int[][] rects=loader.getRects();
		if(frames==null || rects==null || f<0 || f>=frames.Length)
		{
			return;
		}
		int[] parts=frames[f] ?? new int[0];
		int[][] offsets=loader.getOffsets();
		int ox=0;
		int oy=0;
		if(offsets!=null && f<offsets.Length && offsets[f]!=null && offsets[f].Length>=2)
		{
			ox=offsets[f][0];
			oy=offsets[f][1];
		}

		int cnt=parts.Length/3;
		SpriteFrame s=new SpriteFrame();
		s.vertex=new Vector3[cnt*4];
		s.normals=new Vector3[cnt*4];
		s.uv=new Vector2[cnt*4];
		s.colors=new Color[cnt*4];
		s.triangles=new int[cnt*6];
		Vector3 norm=new Vector3(0,0,-1);

		for(int i=0;i<cnt;i++)
		{
			int[] rect=rects[parts[i*3]];
			float x1=ox+parts[i*3+1];
			float y1=-(oy+parts[i*3+2]);
			float x2=x1+rect[2];
			float y2=y1-rect[3];

			float u1=rect[0]/tw;
			float u2=(rect[0]+rect[2])/tw;
			// A rect flagged 1 is drawn mirrored.
			if(rect.Length>4 && rect[4]==1)
			{
				float u=u1;
				u1=u2;
				u2=u;
			}
			float v1=1-rect[1]/th;
			float v2=1-(rect[1]+rect[3])/th;

			// Later parts sit slightly in front, as SpriteText's glyphs do.
			int q=i*4;
			s.vertex[q]=new Vector3(x1,y1,-i);
			s.vertex[q+1]=new Vector3(x2,y1,-i);
			s.vertex[q+2]=new Vector3(x1,y2,-i);
			s.vertex[q+3]=new Vector3(x2,y2,-i);
			s.uv[q]=new Vector2(u1,v1);
			s.uv[q+1]=new Vector2(u2,v1);
			s.uv[q+2]=new Vector2(u1,v2);
			s.uv[q+3]=new Vector2(u2,v2);
			for(int k=0;k<4;k++)
			{
				s.normals[q+k]=norm;
			}
			int tv=i*6;
			s.triangles[tv]=q;
			s.triangles[tv+1]=q+1;
			s.triangles[tv+2]=q+2;
			s.triangles[tv+3]=q+1;
			s.triangles[tv+4]=q+3;
			s.triangles[tv+5]=q+2;
		}
		CLib.copyValue(s.colors,current_color);
		setFrame(s);
		last_frame=f;
	}

	/// <summary>
	/// Sizes the sprite against a reference area, per axis: mode 2 makes it that fraction of the
	/// reference's size, mode 1 sets the scale itself, mode 0 takes the other axis' scale.
	/// </summary>
	public void scale(SpriteArea reference,int wmode,float w,int hmode,float h)
	{
		Vector3 s=transform.localScale;
		float sx=axisScale(wmode,w,reference.bounds.size.x,bounds.size.x,s.x);
		float sy=axisScale(hmode,h,reference.bounds.size.y,bounds.size.y,s.y);
		if(wmode==0)
		{
			sx=sy;
		}
		if(hmode==0)
		{
			sy=sx;
		}
		transform.localScale=new Vector3(sx,sy,s.z);
	}

	static float axisScale(int mode,float value,float reference,float size,float current)
	{
		if(mode==1)
		{
			return value;
		}
		if(mode==2 && size>0)
		{
			return value*reference/size;
		}
		return current;
	}

	public void callFade(float alpha,float time)
	{
		fadeAlpha(getAlpha(),alpha,time);
	}

	/// <summary>
	/// Flashes the colour c and fades back to the sprite's own colour.
	/// </summary>
	public void callFadeFromColor(Color c,float time)
	{
		fadeColor(c,getStartColor(),time);
	}

	public void callFadeToColor(Color from,Color to,float time)
	{
		fadeColor(from,to,time);
	}
}
