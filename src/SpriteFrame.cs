using UnityEngine;

/// <summary>
/// One mesh worth of quads, handed to SpriteBase.setFrame.
/// </summary>
public class SpriteFrame
{
	public Vector3[] vertex;
	public Vector3[] normals;
	public Vector2[] uv;
	public Color[] colors;
	public int[] triangles;
}
