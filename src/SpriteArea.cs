using UnityEngine;

/// <summary>
/// A layout box: bounds, in the object's own space, and the area it was placed in. Children are
/// placed at a point of the box, either one of its pivots or x, y running from -1 to 1 across it
/// from its centre, with z added to the centre's depth. Pivots are numbered as CLib's: 1 2 3 the
/// top row, 4 5 6 the middle, 7 8 9 the bottom; a child's pivot is the point of its own box that
/// lands there.
/// </summary>
public class SpriteArea : MonoBehaviour
{
	public Bounds bounds;
	[System.NonSerialized]
	public SpriteArea parent;

	// The last placement, replayed by replace(): a pivot of 0 means the child's origin.
	bool placed=false;
	int place_pivot;
	int place_parent_pivot;
	float place_x;
	float place_y;
	float place_z;
	float place_margin;

	public void addChild(SpriteArea child,int pivot,float x,float y)
	{
		addChild(child,pivot,x,y,-1);
	}

	public void addChild(SpriteArea child,int pivot,float x,float y,float z)
	{
		place(child,pivot,0,x,y,z,1);
	}

	public void addChild(SpriteArea child,float x,float y)
	{
		place(child,0,0,x,y,-1,1);
	}

	/// <summary>
	/// Puts the child's pivot on this area's parent_pivot.
	/// </summary>
	public void addChild(SpriteArea child,int pivot,int parent_pivot)
	{
		addChild(child,pivot,parent_pivot,-1);
	}

	public void addChild(SpriteArea child,int pivot,int parent_pivot,float z)
	{
		place(child,pivot,parent_pivot,0,0,z,1);
	}

	public void addChild(GameObject child,float x,float y,float z)
	{
		child.transform.parent=transform;
		child.transform.localPosition=point(0,x,y,z,1);
	}

	/// <summary>
	/// A text child keeps its pivot as its own anchor, so later texts grow from the same point;
	/// other children are placed by their pivot as addChild does.
	/// </summary>
	public void addChildFixedPivot(SpriteArea child,int pivot,float x,float y)
	{
		addChildFixedPivot(child,pivot,x,y,-1);
	}

	public void addChildFixedPivot(SpriteArea child,int pivot,float x,float y,float z)
	{
		place(child,fixPivot(child,pivot),0,x,y,z,1);
	}

	/// <summary>
	/// As addChildFixedPivot, at this area's pivot moved toward the centre by the margin factor (1
	/// is the edge).
	/// </summary>
	public void addChildFixedPivotWithMargin(SpriteArea child,int pivot,int child_pivot,float z,float margin)
	{
		place(child,fixPivot(child,child_pivot),pivot,0,0,z,margin);
	}

	public Vector3 worldCoordinate(int pivot)
	{
		return transform.TransformPoint(coordinate(pivot,1));
	}

	static Vector3 direction(int pivot)
	{
		float x=(pivot==1 || pivot==4 || pivot==7) ? -1 : ((pivot==3 || pivot==6 || pivot==9) ? 1 : 0);
		float y=(pivot>=1 && pivot<=3) ? 1 : ((pivot>=7 && pivot<=9) ? -1 : 0);
		return new Vector3(x,y,0);
	}

	Vector3 coordinate(int pivot,float margin)
	{
		return bounds.center+Vector3.Scale(direction(pivot),bounds.extents)*margin;
	}

	Vector3 point(int parent_pivot,float x,float y,float z,float margin)
	{
		Vector3 p=parent_pivot>0 ? coordinate(parent_pivot,margin) : bounds.center+new Vector3(x*bounds.extents.x,y*bounds.extents.y,0);
		p.z=bounds.center.z+z;
		return p;
	}

	static int fixPivot(SpriteArea child,int pivot)
	{
		SpriteText text=child as SpriteText;
		if(text==null)
		{
			return pivot;
		}
		if(text.text_pivot!=pivot)
		{
			// The mesh is laid out around text_pivot, so the text is set again to rebuild it.
			string t=text.text;
			text.text_pivot=pivot;
			text.setText(string.Empty);
			text.setText(t);
		}
		return 0;
	}

	void place(SpriteArea child,int pivot,int parent_pivot,float x,float y,float z,float margin)
	{
		child.parent=this;
		child.placed=true;
		child.place_pivot=pivot;
		child.place_parent_pivot=parent_pivot;
		child.place_x=x;
		child.place_y=y;
		child.place_z=z;
		child.place_margin=margin;
		child.replace();
	}

	/// <summary>
	/// Places this area again as its last placement did, measuring its current bounds; false if it
	/// was never placed.
	/// </summary>
	protected bool replace()
	{
		if(!placed || parent==null)
		{
			return false;
		}
		Transform t=transform;
		t.parent=parent.transform;
		Vector3 anchor=place_pivot>0 ? coordinate(place_pivot,1) : Vector3.zero;
		anchor.z=0;
		t.localPosition=parent.point(place_parent_pivot,place_x,place_y,place_z,place_margin)-Vector3.Scale(t.localScale,anchor);
		return true;
	}
}
