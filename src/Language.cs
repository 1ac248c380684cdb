/*
 * Gives access to the cached "lang" config, and loads textures named "<name>_<language>" from
 * Resources, falling back to the plain name.
 */
using UnityEngine;

public static class Language{
public static ConfigDataReader lang
{
  get
  {
    return ConfigDataReaderCache.reader("lang");
  }
}


public static void setLanguage(string nlang)
{
  lang.setLanguage(nlang);
}
  
  public static string localizedTextureName(string strtex)
  {
  	// For example, "logo" with language "es" gives "logo_es".
  	return strtex+"_"+lang.language;
  }
  
  public static Texture2D localizedTexture(string strtex)
  {
    Texture2D ret;
    
    object lg=Resources.Load(localizedTextureName(strtex));
    
    if(lg!=null)
    {
      ret=(Texture2D)lg;
    }
    else
    {
		ret=(Texture2D)Resources.Load(strtex);
    }

	return ret;
  }
}
