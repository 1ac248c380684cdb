/*
 * Maps each Colors value to a fixed colour by using the enum's integer value as an index into the
 * colors array.
 */
using UnityEngine;

public static class StandardColors
{
	

public enum Colors
{
	None,
	Madera,
	Celeste,
	Rosa,
	Azul,
	Fuchsia,
	Rojo
}

/// <summary>
/// The entries must keep the Colors enum's order and count, because getColor indexes by the enum
/// value.
/// </summary>
static Color[] colors={
	new Color(0/255.0f,0/255.0f,0/255.0f),
	new Color(255/255.0f,161/255.0f,74/255.0f),
	new Color(0/255.0f,159/255.0f,255/255.0f),
	new Color(236/255.0f,77/255.0f,77/255.0f),
	new Color(78/255.0f,51/255.0f,255/255.0f),
	new Color(255/255.0f,69/255.0f,229/255.0f),
	new Color(255/255.0f,0/255.0f,0/255.0f)
	};
	
	public static Color getColor(Colors col)
	{
		return colors[(int)col];
	}
}
