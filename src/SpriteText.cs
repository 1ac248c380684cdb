/*
 * Text sprite that turns its string into one mesh, with a quad for each character found in the
 * TextLoader's alphabet, using glyph rects, widths and offsets from the loader. setText first
 * swaps {name} placeholders for entries of the language table. setTextMesh then lays the text out
 * line by line: '#' starts a new line, and '|' plus a digit picks the texture row set for the
 * glyphs after it. The finished frame goes to setFrame. While CLib.isEditorMode held at Awake,
 * Update watches the public fields and rebuilds the mesh when any of them changes.
 */
using UnityEngine;



[ExecuteInEditMode()]
public class SpriteText : SpriteBase 
{
public string text=string.Empty;
public int space=5;
public float separacion=1.0f;
public float line_height=45.0f;
public int cartoncito_offset_y=0;
public int cartoncito_offset_y_position=0;
public int text_pivot=8;

/// <summary>
/// Copies of the public fields, updated in Update to detect inspector edits.
/// </summary>
private string last_text=string.Empty;
private int last_space=5;
private float last_separacion=1.0f;
private int last_cartoncito_offset_y=0;
private int last_cartoncito_offset_y_position=0;
private int last_text_pivot;

/// <summary>
/// last_set is the set to go back to when the markup asks for set 9. total_cartoncito_offsety is
/// the pixel shift added to glyph rect y in the UVs.
/// </summary>
private int last_set=0;
private int total_cartoncito_offsety=0;
/// <summary>
/// Guards setText against rebuilding for the same string, separately from last_text, which Update
/// watches.
/// </summary>
private string lasttext;

private Color last_color=Color.white;


void Awake()
{
	initSprite();
	refresh();
	// A disabled component gets no Update calls, so changes are only watched when that flag holds.
	enabled=CLib.isEditorMode;
}

string getText()
{
	return text;
}

void refresh()
{
	// Clearing lasttext forces setText to rebuild, so colour or spacing changes show even when the
	// text is the same.
	current_color=getStartColor();
	lasttext=string.Empty;
	setText(getText());
	positionRelativeToCam();
}

void Update()
{	
	if(last_text!=text 
	|| last_text_pivot!=text_pivot
	|| last_space!=space 
	|| !last_color.Equals(getStartColor())
	|| last_separacion!=separacion
	|| last_cartoncito_offset_y!=cartoncito_offset_y
	|| last_cartoncito_offset_y_position!=cartoncito_offset_y_position
	)
	{
		last_text=text;
		last_text_pivot=text_pivot;
		last_space=space;
		last_color=getStartColor();
		last_separacion=separacion;
		last_cartoncito_offset_y=cartoncito_offset_y;
		last_cartoncito_offset_y_position=cartoncito_offset_y_position;
		
		refresh();
	}
}

/// <summary>
/// Example: with cartoncito_offset_y 50, moving from set 0 to set 2 gives a shift of 100. Asking
/// for set 9 next returns to set 0 and stores 2 as the set to come back to.
/// </summary>
public void setCartoncitoSet(int set)
{
		if(set==9)
		{
			set=last_set;
		}
		last_set=cartoncito_offset_y_position;
		total_cartoncito_offsety=cartoncito_offset_y*set;
		cartoncito_offset_y_position=set;
}

SpriteFrame setTextMesh(string txt)
{
	int[][] rects=loader.getRects();

	
	int[] voffset=((TextLoader)loader).getVerticalOffsets();
	
	if(voffset==null)
	{
		// With no vertical offsets from the loader, each glyph's offset is the negated y of the
		// loader's offsets, or 0 when there are none either.
		voffset=new int[rects.Length];
		
		int[][] soffsets=loader.getOffsets();
		
		if(soffsets!=null)
		{
			for(int i1=0;i1<voffset.Length;i1++)
			{
				voffset[i1]=-soffsets[i1][1];
			}
		}
	}
		
		TextLoader tl=(TextLoader)loader;
		int[][] fontoffset=tl.getFontOffset();
		string alphabet=tl.getAlphabet();
		
		if(fontoffset==null)
		{
			// A one-element array of null lets the index checks below pass with no per-glyph
			// offsets.
			fontoffset=new int[1][];
		}

		
	SpriteFrame s=new SpriteFrame();

	int cnt=0;
	int len=txt.Length;
	int lines=1;

	// First pass only counts drawable glyphs and '#' line breaks. '|' skips its digit, so the
	// digit gets no quad.
	for(int i=0;i<len;i++)
	{
		char ch=txt[i];
		
		int xid=alphabet.IndexOf(ch);
		if(xid>=0)
		{
			cnt++;
		}
		else
		{
			if(ch=='#')lines++;
			if(ch=='|')i++;
			
			}
	}
	
	// Four vertices and six indices per glyph; characters outside the alphabet only advance the
	// pen.
	int vertices=cnt*4;
	int indices=cnt*6;
	
	s.vertex=new Vector3[vertices];
	s.normals=new Vector3[vertices];
	s.uv=new Vector2[vertices];
	s.colors=new Color[vertices];
	s.triangles=new int[indices];
	
		
	Vector3 norm=new Vector3(0,0,-1);
	
	int voffseti=0;
	int i2=0;
	int tc=0;
	
	float text_height=(float)lines*line_height;
	// The starting height comes from CLib.pivotH for the whole block, lines times line_height, so
	// 3 lines at 45 give 135.
	float cth=-CLib.pivotH(text_pivot,text_height);
		// Recomputes the row shift from the set in effect before any markup in this string.
		setCartoncitoSet(cartoncito_offset_y_position);
		
	for(;i2<len;i2++)
	{
		float textw=0;
		int last=i2;
		// Measures one line, stopping at '#'; the outer loop's increment then steps past that '#'.
		for(;i2<len;i2++)
		{
			char ch=txt[i2];
			
			if(ch=='|')
			{
				// Together with the loop's own increment this skips both '|' and its digit.
				i2++;
				continue;
			}
			
			if(ch=='#')
			{
				break;
			}
			
			int xid=alphabet.IndexOf(ch);
			
			int sep=space;
			if(xid>=0)
			{
            	 sep=rects[xid][2];
				
				if(xid<fontoffset.Length)
				{
				    int[] charoffset=fontoffset[xid];
				    if(charoffset!=null)
				    {
						// Width counted for a glyph is its rect width minus its left and right
						// font offsets, which matches the pen advance in the drawing pass.
						sep=sep-(charoffset[0]+charoffset[1]);
					}
				}
			}
			textw=textw+sep+separacion;
		}
		
		// Removes the spacing added after the last character, so "ab" measures width a plus
		// separacion plus width b.
		textw-=separacion;
          // Each line gets its own starting x from CLib.pivotW with that line's width, so lines of
          // different length are placed separately.
          float ctw=-CLib.pivotW(text_pivot,textw);

		for(int i=last;i<i2;i++)
		{
			
			if(txt[i]=='|')
			{
				i++;
				// Subtracting 48 turns the digit character into its number, so '3' selects set 3.
				setCartoncitoSet(txt[i]-48);
			}
			else
			{
		
			int id=alphabet.IndexOf(txt[i]);

			if(id==-1)
			{
				ctw=ctw+space+separacion;
				continue;
			}
			
			int[] rect=rects[id];
			
			float minoffx=0.0f;
			float maxoffx=0.0f;
			
			if(id<fontoffset.Length)
			{
    		    int[] charoffset=fontoffset[id];
			    if(charoffset!=null)
			    {
				minoffx=charoffset[0];
				maxoffx=charoffset[1];
			    }
			}
		
		    
			int offsety=voffset[id];
				// Pulls the quad left by the glyph's left offset; the right offset is taken off
				// the advance further down.
				ctw-=minoffx;
			float x1=(ctw);
			float y1=cth+offsety;

			float x2=x1+rect[2];
			float y2=y1-rect[3];
			
			
			
			int tcs=tc*4;
			// The z value is the character's index in the string, so each glyph gets its own
			// depth.
			s.vertex[tcs]=new Vector3(x1,y1,-i);
			s.vertex[tcs+1]=new Vector3(x2,y1,-i);
			s.vertex[tcs+2]=new Vector3(x1,y2,-i);
			s.vertex[tcs+3]=new Vector3(x2,y2,-i);
			
			// UVs come from the glyph's pixel rect: x is divided by tw, and y plus the set shift
			// is divided by th and subtracted from 1.
			float xo1=rect[0]/tw;
			float yo1=1-((float)(rect[1]+total_cartoncito_offsety))/th;
			
			float xo2=(float)(rect[0]+rect[2])/tw;
			
			float yo2=1-((float)(rect[1]+total_cartoncito_offsety+rect[3]))/th;
			
			s.uv[tcs]=new Vector2(xo1,yo1);
			s.uv[tcs+1]=new Vector2(xo2,yo1);
			s.uv[tcs+2]=new Vector2(xo1,yo2);
			s.uv[tcs+3]=new Vector2(xo2,yo2);
			
			s.normals[tcs]=norm;
			s.normals[tcs+1]=norm;
			s.normals[tcs+2]=norm;
			s.normals[tcs+3]=norm;
			
			int tcv=tc*6;
			// Two triangles per quad, (0,1,2) and (1,3,2), over the top-left, top-right,
			// bottom-left and bottom-right vertices.
			s.triangles[tcv]=tcs;
			s.triangles[tcv+1]=tcs+1;
			s.triangles[tcv+2]=tcs+2;
			s.triangles[tcv+3]=tcs+1;
			s.triangles[tcv+4]=tcs+3;
			s.triangles[tcv+5]=tcs+2;
			
			// The net advance is width minus both offsets plus separacion. It must stay equal to
			// the measuring pass or pivot alignment drifts.
			ctw+=rect[2]+separacion-maxoffx;		
			tc++;
			}
		}
		
		// Moves down one line height for the next line.
		cth-=line_height;
		voffseti++;
		
	}

	CLib.copyValue(s.colors,current_color);
	
	return s;
}

public static SpriteText build(SpriteText font,string label_name,string text)
{
	SpriteText label=CLib.instantiate<SpriteText>(font,label_name);
	label.setText(text);
	return label;
}

public static SpriteText build(SpriteText font,string label_name)
{
	return build(font,label_name,label_name);
}

public void setText(string txt)
{
	// Null is treated as empty text.
	if(txt==null)
	{
		txt=string.Empty;
	}
	
	if(lasttext!=txt)
	{
	text=txt;
	// text keeps the raw string with its placeholders; only the mesh uses the expanded one.
	SpriteFrame s=setTextMesh(Language.lang.buildTextString(text));
	setFrame(s);
	lasttext=txt;
	}
}
}
