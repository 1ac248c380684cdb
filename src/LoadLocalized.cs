/*
 * On Start, replaces the material's texture with the localized one when the current texture's
 * name, as taken by CLib.pathName, differs from the localized name.
 */
using UnityEngine;

public class LoadLocalized : MonoBehaviour 
{
public string texture=string.Empty;

public void loadLocalized()
{
	string curtexture=(renderer.sharedMaterial.mainTexture).name;
	string target=Language.localizedTextureName(texture);
	if(!CLib.pathName(curtexture,'/').Equals(target))
	{
		Debug.Log("replacing "+texture+", "+target);
		
		Texture2D newt=Language.localizedTexture(texture);
		if(newt!=null)
		{
			// Assigns to the shared material, so every renderer using that material shows the new
			// texture.
			renderer.sharedMaterial.mainTexture=newt;
		}
	}
}

void Start () 
{
	loadLocalized();
}
}
