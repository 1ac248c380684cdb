/*
 * Reads brace-and-assignment config text into a flat table of dotted keys. getTokens splits the
 * text into bare words, quoted strings and one-character symbols. parseBlock walks these
 * recursively, so "menu { scene = m; }" becomes key "menu.scene" with value "m", and each block's
 * path is recorded in roots. Getters look values up by full dotted path; getTextString reads under
 * "text.<language>.". ConfigDataReaderCache builds one reader per resource id on first request and
 * reuses it. ToString writes the table as flat key="value"; lines that parseConfigData can read
 * back.
 */
using System;
using System.Text;
using System.Collections;

using UnityEngine;



// clase para manejar archivos de configuración del estilo:
// node.valor = "string";
// node.subnode.subnode2.nodevalor="string2";
// node.subnode.subnode2.boolvalor=false;
// node.subnode.subnode2.numvalor=10;

internal struct Token
{
	public string token;
	/// <summary>
	/// 1 is a bare word, 2 the contents of a quoted string, 3 a single symbol character.
	/// </summary>
	public int ttype;
	
	public Token(string t,int ty)
	{
		token=t;
		ttype=ty;
	}
}

public static class ConfigDataReaderCache
{
 /// <summary>
 /// Keyed by resource id; a load that fails isn't stored, so the next request tries again.
 /// </summary>
 static Hashtable cache=new Hashtable();
 static object lockobj=new object();
 
 /// <summary>
 /// After clearing, the next reader call for that id reads and parses the resource again.
 /// </summary>
 public static void clear(string id)
 {
   if(cache.ContainsKey(id))
   {
     cache.Remove(id);
   }
 }
 
 public static ConfigDataReader reader(string id)
 {
   ConfigDataReader reader;
   
   if(!cache.ContainsKey(id))
   {
      // The id is checked again inside the lock so two threads can't both parse and store the same
      // resource.
      lock(lockobj)
      {
        if(!cache.ContainsKey(id))
        {
     		  reader=new ConfigDataReader();
     		  string data=CLib.readResourceText(id);
     		  
     		 if(data==null)
           {
             Debug.LogError("error cargando configuracion: "+id);
             return null;
           }
           
     		  if(!reader.parseConfigData(data))
     		  {
             Debug.LogError("error parsing configuracion");
             
             return null;
     		  }
     		  
     		  cache[id]=reader;
   }
   else
   {
     reader=(ConfigDataReader)cache[id];
   }
   }
}
else
{
  reader=(ConfigDataReader)cache[id];
}
 return reader;
 }
 
 public static ConfigDataReader lang()
 {
   return reader("config/lang");
 }
}

public class ConfigDataReader
{
  /// <summary>
  /// blocks maps each dotted key to its string value. roots maps each block path to the token
  /// position just past its "{".
  /// </summary>
  Hashtable blocks=new Hashtable();
  Hashtable roots=new Hashtable();

  public string language="es";
  string base_text="text";
  
  public ConfigDataReader()
  {
    initConfig(); 
  }
  
/// <summary>
/// Only block declarations add to roots, so text made only of top-level assignments, such as
/// ToString output, leaves this false.
/// </summary>
public bool ready
{
get
{
  return roots.Count>0;}
}
  
bool isBlank(char ch)
{
  return ch=='\r' || ch=='\n'  || ch=='\n'  || ch==' ' || ch=='\t';
}  
  
/// <summary>
/// '.' counts as a word character so "a.b" is one token, and '#' and '|' stay inside words.
/// </summary>
bool isAlpha(char ch)
{
  return Char.IsLetterOrDigit(ch)
  || ch=='#'
  || ch=='_'
  || ch=='@'
  || ch=='.'
  || ch==','
  	  || ch=='|'
  	  || ch=='/'
  || ch=='!'
  || ch=='-';
}

Token[] buildTokenList(ArrayList list)
{
  Token[] tokens=new Token[list.Count];
  
  for(int i=0;i<tokens.Length;i++)
  {
    tokens[i]=(Token)list[i];
  }
  
  return tokens;
}

/// <summary>
/// Example: a.b = "x y"; gives a.b as type 1, = as 3, x y as 2 and ; as 3. Returns null for null
/// input.
/// </summary>
Token[] getTokens(string data)
{
	int state=0;
	
  ArrayList tokens=new ArrayList(200);
  StringBuilder current=new StringBuilder(1024);

  if(data==null)return null;

  for(int i=0;i<data.Length;i++)
  {
    char ch=data[i];
   
    if(state==0)
    {
      // Clears the buffer at the start of each token.
      current.Remove(0,current.Length);

    if(isBlank(ch))continue;
    
    if(isAlpha(ch))
    {
	  state=1;
    }
    else if(ch=='"')
    {
      state=2;
      // The opening quote isn't kept and there are no escapes, so a string ends at the next quote.
      continue;
    }
    else
    {
      // Any other character, such as =, {, } or ;, falls through to state 3 in the same iteration
      // and becomes its own token.
      state=3;
      }
    }
    
    if(state==1)
    {
    if(isAlpha(ch))
    {
      current.Append(ch);
    }
    else
    {
      // Steps back so the character that ended the word is read again, in state 0, as the start of
      // the next token.
      i--;
      tokens.Add(new Token(current.ToString(),1));
      state=0;
      continue;
      }
    }
    
    if(state==2)
    {
      if(ch=='"')
      {
        tokens.Add(new Token(current.ToString(),2));
        state=0;
        continue;
      }
      else
      {
        current.Append(ch);
      }
    }
    
    if(state==3)
    {
      current.Append(ch);
      tokens.Add(new Token(current.ToString(),3));
      state=0;
      continue;
    }
  }
  
  return buildTokenList(tokens);
}

/// <summary>
/// getIdent("", "x") gives "x" and getIdent("a", "x") gives "a.x".
/// </summary>
public static string getIdent(string root,string key)
{
	if(root!=string.Empty)
	{
		root=root+".";
	}
	
	return root+key;
}

/// <summary>
/// Returns the position after this block's closing "}", or where parsing stopped. Keys are built by
/// prefixing the block's dotted rootname.
/// </summary>
int parseBlock(Hashtable rootblock,Hashtable roots,string rootname,Token[] tokens,int pos)
{
	// Counted per block, so repeated "seqval" keys become seqval0, seqval1 and so on instead of
	// overwriting each other.
	int seqcnt=0;
	
  while(pos<tokens.Length)
  {
    Token current=tokens[pos++];

    if(current.token=="}")break;

    if(current.ttype!=1)
    {
      Debug.LogError("error 1 pos: "+pos);
      // Logs and stops the current block.
      break;
    }
    
    string cvalue=current.token;
    if(cvalue=="seqval")
    {
    	cvalue="seqval"+seqcnt++;
    }
    
      current=tokens[pos++];
    
      
    if(current.ttype!=3)
    {
      Debug.LogError("error 2 pos: "+pos+", "+new System.Diagnostics.StackTrace().ToString());
      break;
    }

    if(current.token=="=")
    {
      string value=string.Empty;
      if(pos==tokens.Length)return pos+1;
      current=tokens[pos++];
      
      // Value tokens are joined with single spaces, so w = 10 20; stores "10 20", and quoted
      // strings lose their quotes.
      while(current.token!=";")
      {
		if(value!=string.Empty)
		{
			value+=" ";
		}
		value+=current.token;
		if(pos==tokens.Length)return pos+1;
        current=tokens[pos++];
      }
      
      // An empty value, as in k = ""; or k = ;, isn't stored and leaves any older value for that
      // key in place.
      if(value!=string.Empty)
      {
	      //ojo que no anda asi nomas, los this. no van en los bloques genericos, en unity3d, solo en los scripts
      	value=value.Replace("this.",rootname+".");
      	string key=getIdent(rootname,cvalue);
      	// Hashtable.Add throws on a duplicate key, so the old entry is removed first and later
      	// definitions win.
      	rootblock.Remove(key);
		rootblock.Add(key,value);
      }
    }
    else if(current.token=="{")
    {
		string rootident=getIdent(rootname,cvalue);
		roots.Remove(rootident);
    	roots.Add(rootident,pos);
    	// The nested call gets the longer path and returns after consuming its own "}".
    	pos=parseBlock(rootblock,roots,getIdent(rootname,cvalue),tokens,pos++);
    }
	else
	{
      break;
	}
  }
  
 return pos;
}

void dumpTokens(Token[] tokens)
{
  for(int i=0;i<tokens.Length;i++)
  {
    Debug.Log(tokens[i].token);
  }
}


/// <summary>
/// "a.b" becomes "a.b."; null, empty or already dotted paths come back unchanged.
/// </summary>
public static string fixPath(string path)
{
  if(path!=null && path.Length>0 && path[path.Length-1]!='.')
  {
    path=path+".";
  }
  
  return path;
}

/// <summary>
/// "a.b.c" gives "a.b", and a path with no dot gives an empty string.
/// </summary>
public static string pop(string path)
{
	string r=string.Empty;
	string[] split=getPathSplit(path);
	
	if(split.Length>1)
	{
		r=split[0];
	}

	for(int i=1;i<split.Length-1;i++)
	{
		r=r+"."+split[i];
	}

	return r;
}

/// <summary>
/// "a.b.c" gives "a.b." with the trailing dot; text with no dot gives an empty string.
/// </summary>
public static string getPath(string ident)
{
	if(ident==null || ident==string.Empty)
	{
		return ident;
	}
	
	int idx=ident.LastIndexOf('.');
	
	if(idx>=0)
	{
		return ident.Substring(0,idx+1);
	}

	return string.Empty;
}

public static string[] getPathSplit(string path)
{
	// "."[0] is the '.' character, so this splits on dots.
	return path.Split("."[0]);
}

public static string getPathPosition(string path,int pos)
{
	string[] split=getPathSplit(path);
	// A pos beyond the number of segments throws an index exception.
	return split[pos];
}

public string getKey(string root,string key)
{
  // getKey("menu", "scene") reads "menu.scene".
  root=fixPath(root);
  return getString(root+key);
}

public bool getBool(string key,bool defvalue)
{
  if(blocks.ContainsKey(key))
  {
    object bvalue=blocks[key];

    if(bvalue!=null)
    {   
	   // "True" as written by setBool, or "true" as config files write it.
	   return ((string)bvalue).ToLower().Equals("true");
	}
  }
  
   return defvalue;
}

public void setBool(string key,bool val)
{
	addString(key,val ? "True" : "False");
}
  
/// <summary>
/// A missing key and a stored null both return defvalue.
/// </summary>
public string getString(string key,string defvalue)
{
  if(blocks.ContainsKey(key))
  {
    object bvalue=blocks[key];

    if(bvalue!=null)
    {    
      return (string)bvalue;
    }
  }
  
  return defvalue;
}

public string getString(string key)
{
  return getString(key,null);
}

public void setLanguage(string lang)
{
  language=lang;
}

public string getTextString(string name)
{
	// With language "es" and name "title", this reads "text.es.title" and returns null when it is
	// missing.
	string ident=base_text+"."+language+"."+name;
  return getString(ident);
}

public string getTextString(string name,string replace0)
{
	string ret=getTextString(name);
  return replacePos(ret,0,replace0);
}

public string getTextString(string name,string replace0,string replace1)
{
  // Placeholders are filled in order, {0} first, then {1} and {2}.
  string ret=getTextString(name,replace0);
  return replacePos(ret,1,replace1);
}

public string getTextString(string name,string replace0,string replace1,string replace2)
{
  string ret=getTextString(name,replace0,replace1);
  return replacePos(ret,2,replace2);
}

/// <summary>
/// Swaps each {name} for the current language's text entry. For example, "Hi {greet}!" with
/// text.es.greet = "Hola" gives "Hi Hola!".
/// </summary>
public string buildTextString(string text)
{
	int start=0;

	if(text==null || text==string.Empty)
	{
		return text;
	}

	for(int i=0;i<text.Length;i++)
	{
		if(text[i]=='{')
		{
			// A later '{' restarts the span, so the '{' nearest to each '}' starts the
			// placeholder.
			start=i;
		}
		
		if(text[i]=='}')
		{
			string ident=text.Substring(start,i-start+1);
			string value=getTextString(ident.Substring(1,ident.Length-2).Trim());
			// Replace swaps every copy of the placeholder, and a null value removes them.
			text=text.Replace(ident,value);
			// Goes on after the text put in, where the rest of the string now starts.
			i=start+(value==null ? 0 : value.Length)-1;
		}
	}
	
	return text;
}

public string replacePos(string src,int pos,string newstr)
{
	// "{0} pts" with "5" gives "5 pts"; a null or empty replacement leaves the placeholder as it
	// is.
	if((src!=null) && (newstr!=null) && (newstr.Length>0))
	{
		return src.Replace("{"+pos+"}",newstr);
	}
	
	return src;
}

public float getNumber(string key,float defvalue)
{
  string value=getString(key);
  float result=defvalue;
  
  if(value!=null)
  {
    // Only a key that exists is handed to CLib.parseFloat; otherwise defvalue is returned.
    result=CLib.parseFloat(value);
  }
  
  return result;
}

public float getNumber(string key)
{
  return getNumber(key,0.0f);
}

public void addString(string key,string strval)
{
  blocks.Remove(key);
  blocks[key]=strval;
}

public void addNumber(string key,float number)
{
  addString(key,string.Empty + number);
}

public void initConfig()
{
  blocks=new Hashtable();
  roots=new Hashtable();
}

/// <summary>
/// Merges into the existing tables without clearing them; null or empty text returns false.
/// </summary>
public bool parseConfigData(string data)
{
  int pos=0;
  Token[] tokens=getTokens(data);
  if(tokens==null)return false;
  if(tokens.Length>0)
  {
  pos=parseBlock(blocks,roots,"",tokens,0);
  }
  
// Succeeds only if every token was consumed; a stray '}' or a syntax error leaves pos short of the
// end, a value left open at the end past it.
return tokens.Length>0 && pos==tokens.Length;
}

/// <summary>
/// Plain prefix match, so the root "ab" also counts a key like "abc.x".
/// </summary>
public int countKeys(string root)
{

  int cnt=0;

   foreach(string s in blocks.Keys)
   {
     if(s.StartsWith(root))
     {
       cnt++;
     }
   }
   
   return cnt;
}
  
public string[] keys(string root,bool abs)
{
  ArrayList keys=new ArrayList();
  
  // With abs, "menu" matches "menu.scene" but not "menus.x".
  if(abs)root=root+".";

   foreach(string s in blocks.Keys)
   {
     if(s.StartsWith(root))
     {
       keys.Add(s);
     }
   }
  
  return CLib.copyArray<string>(keys.ToArray());
}

public string[] keys(string root)
{
	return keys(root,false);
}

public bool existRoot(string name)
{
	return roots.Contains(name);
}

/// <summary>
/// Expects keys numbered from 0: "list" with "list0" and "list1" gives two values. Any number
/// missing from that run comes back null.
/// </summary>
public string[] getKeys(string key)
{
  int cnt=countKeys(key);
  
  string[] keys=new string[cnt];
  
  for(int i=0;i<cnt;i++)
  {
    keys[i]=getString(key+i);
  }
  
  return keys;
}
  
public static string hashtableToString(Hashtable t)
{
  string str=string.Empty;
  foreach(string s in t.Keys)
  {
    // Each entry becomes a line such as a.b="v"; in Hashtable order.
    str=str+s+"=\""+t[s]+"\";\n";
  }
  
  return str;
}

public override string ToString()
{
  return hashtableToString(blocks);
}
}
