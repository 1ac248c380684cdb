using UnityEngine;
using System.Collections;

/// <summary>
/// A banner panel (the power-up one): placed in the sprite camera's area at its own position,
/// counted from the area's centre, it slides in from above, stays for time seconds of real time
/// and slides out, then is destroyed.
/// </summary>
public class Solapa : MonoBehaviour
{
	public float time=2f;

	void Awake()
	{
		Vector3 p=transform.localPosition;
		SpriteArea area=SpriteCam.sprite_base;
		transform.parent=area.transform;
		transform.localPosition=area.bounds.center+p;
	}

	IEnumerator Start()
	{
		Vector3 up=new Vector3(0,200,0);
		iTween.MoveFrom(gameObject,iTween.Hash("position",transform.position+up,"easetype",iTween.EaseType.easeOutQuart,"looptype",iTween.LoopType.none,"time",.5f,"ignoretimescale",true));
		yield return StartCoroutine(CLib.waitReal(time));
		iTween.MoveTo(gameObject,iTween.Hash("position",transform.position+up,"easetype",iTween.EaseType.easeOutQuart,"looptype",iTween.LoopType.none,"time",.5f,"ignoretimescale",true));
		yield return StartCoroutine(CLib.waitReal(.5f));
		Destroy(gameObject);
	}
}
