/*
 * Manual test component for the sprite system. Each test builds sprites or text labels from the
 * spr1 and font1 prefabs under SpriteCam.sprite_base, or logs how Color values behave. Start runs
 * test1.
 */
using UnityEngine;
using System.Collections;

public class SpriteTest : MonoBehaviour 
{
	public SpriteBuilder spr1;
	public SpriteText font1;
	public GameObject s;
void test1()
{
	SpriteArea parent=SpriteCam.sprite_base;

	// Creates nine half-scale sprites, each with nine quarter-scale children from the same prefab,
	// 90 instances in all, and passes the loop index twice to addChild.
	for(int i=1;i<=9;i++)
	{
		SpriteBuilder b=(SpriteBuilder)Instantiate(spr1);
		b.transform.localScale=Vector3.one/2.0f;
		// Each instance is put on the SpriteGUI layer, looked up by name.
		b.gameObject.layer=LayerMask.NameToLayer("SpriteGUI");
		parent.addChild(b,i,i);
		
		for(int j=1;j<=9;j++)
		{
			SpriteBuilder b2=(SpriteBuilder)Instantiate(spr1);
			b2.transform.localScale=Vector3.one/4.0f;
			b2.gameObject.layer=LayerMask.NameToLayer("SpriteGUI");
			b.addChild(b2,j,j);
		}
		
	
		
	}
}

void test2()
{
	SpriteArea parent=SpriteCam.sprite_base;
	SpriteBuilder b=(SpriteBuilder)Instantiate(spr1);
	b.transform.localScale=Vector3.one;
	b.gameObject.layer=LayerMask.NameToLayer("SpriteGUI");
	parent.addChild(b,1,1);
	
	
	Debug.Log(b.transform.position);
}

void test3()
{
	SpriteArea parent=SpriteCam.sprite_base;
	SpriteBuilder b=(SpriteBuilder)Instantiate(spr1);
	b.gameObject.layer=LayerMask.NameToLayer("SpriteGUI");
	b.transform.localScale=Vector3.one;
	
	// Parent and child get 200 and -100 as their extra addChild argument.
	parent.addChild(b,1,1,200);
	
	SpriteBuilder b2=(SpriteBuilder)Instantiate(spr1);
	b2.gameObject.layer=LayerMask.NameToLayer("SpriteGUI");
	b2.transform.localScale=Vector3.one/2.0f;
	

	
	b.addChild(b2,1,1,-100);
	
}

void test4()
{
	Color[] clist=new Color[3];

	Color c=new Color(1.0f,1.0f,1.0f,1.0f);

	
	// Color is a struct, so the later change to c leaves the array entries as they were; both
	// dumps should print the same values.
	CLib.copyValue(clist,c);
	

	CLib.dumpArray(clist);
	

	c.b=0.5f;
	

	Debug.Log(c);

	CLib.dumpArray(clist);
	
}

void test5()
{
	Color a=new Color(1,1,1,1);
	Color b=new Color(1,1,1,1);
	Color c=new Color(1,0.99f,1,1);
	
	// a and b have equal components and c differs in green by 0.01, so this should log "True,
	// False".
	Debug.Log(a.Equals(b)+", "+a.Equals(c));
}

void test6()
{
	Color a=new Color(1,1,1,1);
	Color b=new Color(1,1,1,1);
	Color c=new Color(1,0.99f,1,1);

	Debug.Log(a.Equals(b)+", "+a.Equals(c));
}

void test7()
{
	SpriteArea parent=SpriteCam.sprite_base;
	SpriteBuilder b=(SpriteBuilder)Instantiate(spr1);
	b.transform.localScale=Vector3.one;
	b.gameObject.layer=LayerMask.NameToLayer("SpriteGUI");
	parent.addChild(b,2,2);
	
	SpriteText s1=(SpriteText)Instantiate(font1);
	s1.setText("hola");
	// The two labels share one parent and differ only in their last argument, 0.5 and -0.5.
	b.addChild(s1,5,0.0f,0.5f);
	
	SpriteText s2=(SpriteText)Instantiate(font1);
	s2.setText("soy bebin");
	b.addChild(s2,5,0.0f,-0.5f);
}

/// <summary>
/// Writes an increasing counter into the label, advancing once a frame until the coroutine stops
/// with its component.
/// </summary>
IEnumerator updateSprite(SpriteText txt)
{
	int count=0;
	while(true)
	{
		txt.setText(string.Empty+count);
		count++;
		yield return true;
	}
}

void test8()
{
	SpriteArea parent=SpriteCam.sprite_base;
	SpriteBuilder b=(SpriteBuilder)Instantiate(spr1);
	b.transform.localScale=Vector3.one;
	b.gameObject.layer=LayerMask.NameToLayer("SpriteGUI");
	parent.addChild(b,1,5);
	
	SpriteText s1=(SpriteText)Instantiate(font1);
	s1.setText("hola");
	// Attaches the label with addChildFixedPivot, so test8 exercises that call while updateSprite
	// changes the text each frame.
	b.addChildFixedPivot(s1,5,0,0);
	
	StartCoroutine(updateSprite(s1));
}
	// Use this for initialization
	void Start () 
	{
	test1();
	}
}
