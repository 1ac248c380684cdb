/*
 * Static helpers for a Unity game, gathered on one MonoBehaviour: number and vector math, scene
 * searches, lazy singletons, cached prefab loading, array copying and shuffling, file I/O under a
 * documents folder built from the data path, time formatting, pause and resume, and coroutine
 * waits. Most methods stand alone. The shared static state is a prefab cache that loadGO fills, a
 * saved time scale that pause writes and resume reads, a tap state that initTap resets and hasTap
 * advances, and a message table that postMessage fills and waitMessage polls. Every file helper
 * resolves its path through dataPath, so all reads and writes land in one folder.
 */
using UnityEngine;
using System.Text;
using System;
using System.Collections;
using System.IO;
using System.Globalization;

/////////////////////////////////////////////////////////////////////////////////////////////////////////////////

public class CLib : MonoBehaviour {

	/// <summary>
	/// One lock guards getSingleton's double-checked creation for every singleton type.
	/// </summary>
	private static object 			singleton_lock 					= new object();
	/// <summary>
	/// Maps a Resources path to the loaded GameObject. Only loadGO writes it, and only when
	/// use_cache is true, and nothing here ever removes entries.
	/// </summary>
	private static Hashtable 		cache 							= new Hashtable();

	/// <summary>
	/// Time scale that pause saves and resume restores. It starts at 1, so calling resume without
	/// an earlier pause sets normal speed.
	/// </summary>
	public static float 			time_scale						= 1f;
	/// <summary>
	/// Tap state for hasTap: 0 means the button is up and ready, 1 means it was already held at
	/// initTap and must be released first, 2 means a fresh press was seen.
	/// </summary>
	private static int				mouse_state						= 0;
	/// <summary>
	/// Maps a message name to the posted object. waitMessage only checks that the name is present,
	/// so posting null still ends the wait.
	/// </summary>
	private static Hashtable		messages 						= new Hashtable();

	//NUMBER

	public static float parseFloat(string f) {
		// Invariant culture makes "1.5" parse the same way under any device locale. Any failure,
		// such as null or "abc", returns 0, so a caller can't tell a bad string from a real zero.
		try {
			return float.Parse(f, CultureInfo.InvariantCulture);
		} catch {
			return 0;
		}
	}
	
	public static Vector3 viewportToWorldPlane(Camera cam, GameObject plane_obj, float viewportx, float viewporty) {
		// ViewportToWorldPoint takes z as the distance in front of the camera, so the result lands
		// on the plane when the camera looks along world z.
		float z = plane_obj.transform.position.z-cam.transform.position.z;
		return cam.ViewportToWorldPoint(new Vector3(viewportx, viewporty, z));
	}

	public static float remap(float val, float min, float max, float destmin, float destmax) {
		// The input is clamped first, so out-of-range values map to the ends. E.g. remap(15, 0,
		// 10, 100, 200) clamps to 10, giving r=1 and 200, while remap(5, 0, 10, 100, 200) gives
		// r=0.5 and 150.
		val = Mathf.Clamp(val, min, max);
	    float r=(val - min) / (max - min);
	    return destmin + (destmax - destmin) * r;
	}

	//ARRAYS

	public static Transform[] getChilds(Transform t) {
		// Returns direct children only, in sibling order; grandchildren are not included.
		int n=t.childCount;
		Transform[] childs=new Transform[n];
		
		for(int i=0; i<n; i++) {
			childs[i]=t.GetChild(i);	
		}
		return childs;
	}
	
	public static void DestroyComponent<T>(GameObject obj) where T : Component {
		T comp=obj.GetComponent<T>();
		// Unity's bool test on an Object is false for a missing or destroyed component, so an
		// absent T is simply skipped.
		if(comp) {
			GameObject.Destroy(comp);
		}
	}

	//FINDING

	public static T findOne<T>() where T : Component {
		return (T)GameObject.FindObjectOfType(typeof(T));
	}
	
	public static T findOne<T>(string name) where T : Component {
		// Compares the owning GameObject's name exactly and returns the first match in the order
		// Unity lists the objects, or null if none matches.
		UnityEngine.Object[] objs= GameObject.FindObjectsOfType(typeof(T));
		foreach (T obj in objs) {
			if(obj.gameObject.name==name) {
				return obj;
			}
		}
		return null;
	}
	
	public static T[] findAll<T>() where T : Component {
		// FindObjectsOfType returns Object[], and copyArray casts each element to T into a new
		// array of the same length.
		return copyArray<T>(GameObject.FindObjectsOfType(typeof(T)));
	}

	public static T findInTree<T>(GameObject obj) where T : Component {
		T res=null;
		DebugUtils.Assert(obj!=null);
		// Searches the object's own subtree first, then each ancestor's whole subtree, climbing
		// until a match is found or the root has been searched. Siblings and cousins are reached
		// this way; the result is null only if nothing in the root's hierarchy has a T.
		for(Transform t=obj.transform; res==null && t!=null; t=t.parent) {
			res=t.GetComponentInChildren<T>();
		}
		return res;
	}

	public static GameObject findChild(GameObject src, string name) {
		return findChild(src, name, false);
	}

	public static GameObject findChild(GameObject src, string name, bool look_in_childer) {
		// Transform.Find matches a direct child by name or a slash path. The recursive search
		// below runs only when this fails and look_in_childer is true.
		Transform t=src.transform.Find(name);
		if(t!=null) {
			return t.gameObject;		
		}
		if(look_in_childer) {
			// Depth-first: the first child's whole subtree is searched before the second child, so
			// a deep match under an earlier child wins over a shallow one under a later child.
			for(int i=0; i<src.transform.childCount; i++) {
				GameObject child=findChild(src.transform.GetChild(i).gameObject, name, true);
				if(child!=null) {
					return child;	
				}
			}
		}
		return null;
	}

	public static GameObject findPlayer() {
		return GameObject.FindGameObjectWithTag("Player");
	}

	public static T findChildOfType<T>(GameObject src, string name) where T : Component {
		// GetComponentsInChildren includes src itself. The name compared is the name of the
		// component's GameObject.
		T[] arr=src.GetComponentsInChildren<T>();
		for(int i=0; i<arr.Length; i++) {
			if(arr[i].name==name) {
				return arr[i];
			}	
		}
		return null;
	}

	//SINGELTONS

	public static T getSingleton<T>(ref T sing, string name) where T : Component 
	{
		// Double-checked: the first null test skips the lock once sing is set, and the repeat test
		// inside the lock stops two callers from both creating an object. The caller's field is
		// passed by ref and filled here. An existing scene instance is reused before a new
		// GameObject named name is created.
		if (sing==null) { 
			lock (singleton_lock) { 
				if (sing==null) { 
					sing = findOne<T>();
					if (sing == null) { 
						GameObject singleton = new GameObject(name);
						sing = singleton.AddComponent<T>();
					} 
				} 
			} 
		} 
		return sing;
	} 

	//ARRAY

	public static T[] copyArray<T>(object[] arr, int start_offset, int len, int narraylength) {
		// Copies at most len elements, starting at start_offset, into a new array of length
		// narraylength; slots not copied keep default(T). E.g. a source of 5, start 3, len 4 and
		// narraylength 3 copies arr[3] and arr[4] and leaves copy[2] at default.
		T[] copy=new T[narraylength];
		if(arr!=null) {
			for(int i=0; ((i+start_offset)<arr.Length) && (i<narraylength) && (i<len); i++) {
				// Each element is cast to T, so an element of the wrong type throws
				// InvalidCastException.
				copy[i]=(T)arr[i+start_offset];
			}
		}
		return copy;
	}

	public static T[] copyArray<T>(object[] arr, int narraylength) {
		// A null source gives an all-default array of the requested length, and a longer source is
		// cut off at narraylength.
		T[] copy=new T[narraylength];
		if(arr!=null) {
			for(int i=0; (i<arr.Length) && (i<narraylength); i++) {
				copy[i]=(T)arr[i];
			}
		}
		return copy;
	}
	
	public static T[] copyArray<T>(object[] arr) {
		// arr.Length is read here, before the null check in the two-argument overload, so arr must
		// not be null.
		return copyArray<T>(arr, arr.Length);
	}

	public static void copyValue<T>(T[] arr, T val) {
		// Fills every slot with the same val; for a reference type, every slot then refers to the
		// one object.
		if(arr!=null) {
			for(int i=0; i<arr.Length; i++) {
				arr[i]=val;
			}		
		}
	}

	//LAYERS

	public static int layerNameToBit(string name) {
		int id=LayerMask.NameToLayer(name);
		// NameToLayer returns -1 for an unknown name, which comes back as an empty mask of 0.
		if(id>=0) {
			return 1<<id;
		} else {
			return 0;	
		}
	}

	public static void dumpArray<T>(T[] arr) {
		if(arr==null) {
			Debug.Log("null array");
		} else {
			Debug.Log("---------------- "+typeof(T)+", "+arr.Length+" ---------------");
			for(int i=0; i<arr.Length; i++) {
				Debug.Log(arr[i]);
			}
			Debug.Log("---------------------------------");
		}
	}

	public static void buildBoxCollider(GameObject obj, float add_x, float add_y, float add_z) {
		// Padding is added only when the collider is newly created, on top of the size Unity gives
		// it. An existing BoxCollider is left unchanged.
		BoxCollider bc=obj.GetComponent<BoxCollider>();
		if(!bc) {
			bc=obj.AddComponent<BoxCollider>();
			Vector3 size=bc.size;
			size.x+=add_x;
			size.y+=add_y;
			size.z+=add_z;
			bc.size=size;

		}
	}

	//COMPONENT

	public static T GetAddComponent<T>(GameObject gobj) where T : Component 
	{
		// Returns the existing T if there is one and adds one otherwise, so repeated calls never
		// stack duplicates.
		T comp=gobj.GetComponent<T>();	
		if(comp==null) {
			comp=gobj.AddComponent<T>();
		}
		return comp;
	}

	//OBJECTS

	public static bool isEditorMode {
		get { return !Application.isPlaying; }
	}

	public static T load<T>(string path) where T : UnityEngine.Object {
		// A missing asset gives null, and an asset of another type makes the cast throw.
		return (T)Resources.Load(path);
	}
	
	public static T loadGO<T>(string path, bool use_cache) where T : Component {
		// A cache hit returns the cached object's component even when this call passes use_cache
		// false; only a miss with use_cache true adds an entry.
		if(cache.ContainsKey(path)) {
			GameObject cacheobj=(GameObject)cache[path];
			return cacheobj.GetComponent<T>();
		} else {
			GameObject obj=load<GameObject>(path); 
			if(obj==null) {
				return null;
			}
			if(use_cache) {
				// DontDestroyOnLoad is applied to every component in the loaded object's hierarchy
				// before the object is stored.
				Component[] childs=obj.GetComponentsInChildren<Component>();
				foreach(Component c in childs) {
					UnityEngine.Object.DontDestroyOnLoad(c);
				}
				cache[path]=obj;
			}
			// What comes back belongs to the loaded asset itself, not to a scene instance; callers
			// instantiate it if they need one.
			return obj.GetComponent<T>();
		}
	}
		
	public static GameObject loadGO(string path, bool use_cache) {
		// Every GameObject has a Transform, so asking for Transform reaches the loaded root
		// object.
		return loadGO<Transform>(path, use_cache).gameObject;
	}

	public static T instantiate<T>(T src,string name) where T : Component {
		// Instantiate clones the component's whole GameObject, and setting the name replaces the
		// "(Clone)" suffix Unity appends.
		T inst=(T)GameObject.Instantiate(src);
		inst.name=name;
		return inst;
	}

	public static T instantiate<T>(T src) where T : Component {
		return instantiate<T>(src, src.name);
	}

	//GAMEPLAY

	public static void destroy(Component comp) {
		// Destroys the component's whole GameObject, not just the component.
		if(comp) {
			GameObject.Destroy(comp.gameObject);
		}
	}

	//VECTORS

	public static float angleY(Vector3 dir) {
		// Atan2(x, z) measures from +z toward +x, so (0,0,1) gives 0, (1,0,0) gives 90 and
		// (0,0,-1) gives 180. fromAngleY turns such an angle back into a direction.
		return Mathf.Atan2(dir.x, dir.z)*Mathf.Rad2Deg;
	}

	public static Vector3 fromAngleY(float angle) {
		// Gives a unit vector in the XZ plane; e.g. 90 degrees gives (1, 0, 0).
		return new Vector3(1f*Mathf.Sin(angle*Mathf.Deg2Rad), 0f, 1f*Mathf.Cos(angle*Mathf.Deg2Rad));
	}
		
	public static T getClosest<T>(T[] arr, Vector3 position) where T : Component {
		// Squared distances sort the same as real distances without needing a square root. arr
		// needs at least one element, because arr[0] is read first, and a tie keeps the earlier
		// element.
		float min_dist=float.PositiveInfinity;
		T res=arr[0];
		for(int i=0; i<arr.Length; i++) {
			float d=(arr[i].transform.position-position).sqrMagnitude;
			if(d<min_dist) {
				res=arr[i];
				min_dist=d;
			}
		}
		return res;
	}

	public static GameObject duplicate(GameObject obj) {
		// Instantiate puts the copy at the scene root, so the parent is set again to make it a
		// sibling of obj.
		GameObject res=(GameObject)GameObject.Instantiate(obj);
		res.transform.parent=obj.transform.parent;
		return res;
	}

	//IOPHONE SPECIFIC

	//iPhone Documents path
	private static string GetiPhoneDocumentsPath() {
		// Every "/Data" in the application data path becomes "/Documents", and the path is
		// unchanged if it contains none. The trailing slash lets callers append file names
		// directly.
		string path = Application.dataPath.Replace("/Data", "/Documents");
		return path + "/";
	}

	//GEOMETRY

	public static Bounds calculateBounds(GameObject obj) {
		// Starting from the first renderer's bounds keeps the default empty box at the origin out
		// of the result. With no renderers, the zero box at the origin is returned.
		Bounds bounds=new Bounds();
		Renderer[] renderers=obj.GetComponentsInChildren<Renderer>();
		if(renderers.Length>0) {
			bounds=new Bounds(renderers[0].bounds.center, renderers[0].bounds.size);
			for(int i=1; i<renderers.Length; i++) {
				bounds.Encapsulate(renderers[i].bounds);
			}
		}
		return bounds;
	}

	public static Rect calculateRect<T>(T[] arr) where T : Component  
	{
		// Positions are projected onto the ground: world x becomes the rect's x and world z its y.
		// E.g. (0,_,2) and (4,_,-1) give Rect(0, -1, 4, 3). Null or empty input gives a zero rect.
		float minx=0;
		float miny=0;
		float maxx=0;
		float maxy=0;
		if(arr!=null && arr.Length>0) {
			Vector3 vlike=arr[0].transform.position;
			minx=maxx=vlike.x;
			miny=maxy=vlike.z;
			if(arr.Length>1) {
				for(int i=1; i<arr.Length; i++) {
					vlike=arr[i].transform.position;
					minx=Mathf.Min(vlike.x, minx);
					miny=Mathf.Min(vlike.z, miny);
					maxx=Mathf.Max(vlike.x, maxx);
					maxy=Mathf.Max(vlike.z, maxy);
				}
			}
		}
		return new Rect(minx, miny, maxx-minx, maxy-miny);
	}

	//STRINGS

	public static string trim(string text) {
		return text.Trim(new char[] {' ', '\t', '\t', '\r', '\n', '\n'});		
	}

	public static string[] trimArray(string[] arr) {
		// Trims in place and returns the same array, so the caller's array changes too.
		for(int i=0; i<arr.Length; i++) {
			arr[i]=trim(arr[i]);
		}
		return arr;
	}
	
	public static string trimMultiline(string text) {
		// Treats '#' as a line separator: each segment is trimmed and the segments are joined
		// again with '#', so " a # b " becomes "a#b".
		string[] arr=text.Split(new char[] {'#'});
		arr=trimArray(arr);
		string res=string.Empty;
		for(int i=0; i<arr.Length; i++) {
			if(i<(arr.Length-1)) {
				res+=arr[i]+"#";
			} else {
				res+=arr[i];	
			}
		}
		return res;
	}

	//FILE ACCESS

	public static string dataPath() {
		return GetiPhoneDocumentsPath();
	}
	
	/// <summary>
	/// fn is appended without a separator because dataPath already ends with "/".
	/// </summary>
	public static string dataPath(string fn) {
		return dataPath()+fn;	
	}

	public static string readResourceText(string file)
	{
		// Returns null when no TextAsset exists at the Resources path, rather than throwing.
		var ta = (TextAsset)Resources.Load(file, typeof(TextAsset));
		return (ta != null) ? ta.text : null;
	}
		
	public static byte[] readFile(string path) {
		// path is relative to dataPath. FileMode.Open throws when the file is missing, so
		// fileExists can be checked first.
		FileStream fs=new FileStream(dataPath(path), FileMode.Open, FileAccess.Read);
		byte[] bytes=new byte[fs.Length];
		fs.Read(bytes, 0, (int)fs.Length);
		fs.Close();
		return bytes;
	}

	public static string bytesToString(byte[] arr) {
		string str=string.Empty;
		foreach(byte b1 in arr) {
			// Each byte becomes the char with the same code, so bytes above 127 turn into Latin-1
			// characters rather than being decoded as UTF-8.
			str+=(char)b1;
		}
		return str;
	}

	public static string readFileString(string path) {
		// ASCII decoding turns each byte above 127 into '?', unlike bytesToString.
		return Encoding.ASCII.GetString(readFile(path));
	}
	
	public static void writeFile(string path, byte[] bytes) {
		// FileMode.Create truncates an existing file or creates a new one.
		FileStream fs=new FileStream(dataPath(path), FileMode.Create);
		fs.Write(bytes, 0, bytes.Length);
		fs.Close();
	}

	public static void writeFileString(string path, string bytes) {
		// ASCII encoding writes '?' for each character outside 0-127.
		ASCIIEncoding asci = new ASCIIEncoding();
		writeFile(path, asci.GetBytes(bytes));
	}

	public static bool fileExists(string path) {
		return File.Exists(dataPath(path));
	}

	//TIME

	public static string formatNumber(float number) {
		// Uses the current culture's default float format, so the decimal separator follows the
		// device locale.
		return string.Empty+number;
	}
	
	public static string formatTime(float secs, bool include_milis) {
		// Minutes and seconds come from the truncated whole seconds, and minutes are never folded
		// into hours, so 3725 s gives "62:05".
		int intv_secs=(int)secs;
		int mins=intv_secs/60;
		int sec=intv_secs%60;
		// Hundredths of a second, e.g. 65.37 s with include_milis gives "01:05:37".
		int milis=((int)((secs%1f)*100f));
		String s="";
		if(mins<10) {
			s+="0";	
		}
		s+=mins+":";
		if(sec<10) {
			s+="0";	
		}
		s+=sec;
		if(include_milis) {
			s+=":";
			if(milis<10) {
				s+="0";
			}
			s+=milis;
		}
		return s;
	}

	//SHUFFLE

	public enum ASPECT {IPAD=0, IPHONE=1};

	public static T[] reverse<T>(T[] arr) {
		if(arr!=null) {
			T[] arr2=new T[arr.Length];
			for(int i=0; i<arr.Length; i++) {
				// Builds a new reversed array and leaves the source unchanged.
				arr2[i]=arr[arr.Length-1-i];
			}
			return arr2;
		} else {
			return null;
		}
	}

	public static void shuffle<T>(T[] arr, T[] arr2, int start_offset, int len, int times) {
		if(arr!=null && arr.Length>start_offset) {
			// Indices are drawn from [start_offset, end_offset) because the int Random.Range
			// excludes its max, and the end is clamped to the array length. Each pass swaps two
			// random positions, which may be the same slot, so times sets how well mixed the range
			// becomes. arr2 gets the same swaps, which keeps paired arrays aligned, so it must
			// cover the range too.
			int end_offset=Mathf.Clamp(start_offset+len, 0, arr.Length);
			for(int i=0; i<times; i++) {
				int pos=UnityEngine.Random.Range(start_offset, end_offset);
				int pos2=UnityEngine.Random.Range(start_offset, end_offset);
				T tmp=arr[pos];			
				arr[pos]=arr[pos2];
				arr[pos2]=tmp;
				if(arr2!=null) {
					tmp=arr2[pos];			
					arr2[pos]=arr2[pos2];
					arr2[pos2]=tmp;				
				}
			}
		}
	}
	
	public static void shuffle<T>(T[] arr, int start_offset, int len, int times) {
		// With arr2 null, only arr is shuffled.
		shuffle(arr, null, start_offset, len, times);
	}
	
	public static void shuffle<T>(T[] arr, T[] arr2, int times) {
		if(arr!=null) {
			// Shuffles the whole array; a null arr does nothing.
			shuffle<T>(arr, arr2, 0, arr.Length, times);
		}
	}

	public static void shuffle<T>(T[] arr, int times) {
		if(arr!=null) {
			shuffle<T>(arr, 0, arr.Length, times);
		}
	}

	public static void shuffle(ArrayList list, int times) {
		// Makes the same kind of random swaps over the whole list. An empty list is skipped
		// because Range(0, 0) returns 0, which is no valid index.
		if(list.Count>0) {
			for(int i=0; i<times; i++) {
				int pos=UnityEngine.Random.Range(0, list.Count);
				int pos2=UnityEngine.Random.Range(0, list.Count);
				System.Object tmp=list[pos];			
				list[pos]=list[pos2];
				list[pos2]=tmp;
			}
		}
	}

	//RANDOM

	public static int pickOne(params float[] prob) {
		// Weighted pick, where each index's weight is its share of the total. E.g. weights 1 and 3
		// give a total of 4; a draw of 0.7 stops at index 0 and a draw of 2.5 at index 1, so index
		// 1 comes up about three times in four. An empty list falls through to 0.
		float total=0;
		for(int i=0; i<prob.Length; i++) {
			total+=prob[i];	
		}
		float pos=UnityEngine.Random.Range(0f, total);
		float cur=0;
		for(int i=0; i<prob.Length; i++) {
			cur+=prob[i];
			if(pos<=cur) {
				return i;
			}	
		}
		return 0;
	}

	//MODELS

	public static Mesh getMesh(GameObject obj) {
		// MeshFilter.mesh gives this object's own mesh instance, copying a shared mesh the first
		// time it is read.
		MeshFilter mf=obj.GetComponent<MeshFilter>();
		if(mf) {
			return mf.mesh;
		}
		return null;
	}
	
	public static Rect getMeshArea(GameObject obj) {
		// obj must have a MeshFilter. Each vertex is moved to world space, and its x and z bound
		// the rect, as in calculateRect.
		Mesh mesh=getMesh(obj);
		Vector3[] vl=mesh.vertices;
		Vector3 vlike;
		float minx=0;
		float miny=0;
		float maxx=0;
		float maxy=0;
		if(vl.Length>0) {
			vlike=obj.transform.TransformPoint(vl[0]);
			minx=maxx=vlike.x;
			miny=maxy=vlike.z;
			for(int i=1; i<vl.Length; i++) {
				vlike=obj.transform.TransformPoint(vl[i]);
				minx=Mathf.Min(vlike.x, minx);
				miny=Mathf.Min(vlike.z, miny);
				maxx=Mathf.Max(vlike.x, maxx);
				maxy=Mathf.Max(vlike.z, maxy);
			}
		}
		return new Rect(minx, miny, maxx-minx, maxy-miny);
	}

	public static void getRectPos(Rect r, float coordx, float coordy, ref Vector2 outval) {
		// Normalizes a point into the rect: 0 at its min edge and 1 at its max. E.g. r=(10, 0, 20,
		// 4) and coordx=15 give x=0.25. A zero width or height divides by zero.
		outval.x=(coordx-r.x)/r.width;
		outval.y=(coordy-r.y)/r.height;
	}

	public static Rect getRectArea(Vector3 center, float width, float height) {
		// Centers the rect on center's x and y; center.z plays no part.
		return new Rect(center.x-width/2f, center.y-height/2f, width, height);
	}
	
	public static Rect getRectArea(Vector2 center, float width, float height) {
		return getRectArea(new Vector3(center.x, center.y, 0), width, height);
	}

	public static string hashtableToString(Hashtable t) {
		string str="";
		// Each key is cast to string by the foreach, so a non-string key throws. Each pair becomes
		// key="value"; on its own line, in the table's own order.
		foreach(string key in t.Keys) {
			str+=key+"=\""+t[key]+"\";\n";	
		}
		return str;	
	}	


	public static void replayLevel() {
		// Reloads the active scene by name, which recreates its objects except those marked
		// DontDestroyOnLoad.
		Application.LoadLevel(Application.loadedLevelName);
	}

	public static string getLastElement(string gpath) {
		// Returns the text after the last '.', so "a.b.c" gives "c"; with no dot the whole input
		// comes back.
		int pos=gpath.LastIndexOf('.');
		if(pos>=0) {
			return gpath.Substring(pos+1);
		} else {
			return gpath;	
		}
	}

	public static Vector3 randomVector(Vector3 sizes) {
		// Each component is uniform in [-size/2, size/2], which places the point inside a box of
		// the given sizes centered on the origin.
		return new Vector3(UnityEngine.Random.Range(0f, sizes.x)-sizes.x/2f, UnityEngine.Random.Range(0f, sizes.y)-sizes.y/2f, UnityEngine.Random.Range(0f, sizes.z)-sizes.z/2f);
	}

	public static Vector3 randomVector(Bounds bounds) {
		// Adding the center gives a uniform point inside the bounds.
		return bounds.center+randomVector(bounds.size);
	}

	public static GameObject getRoot(GameObject obj) {
		while(obj.transform.parent!=null) {
			obj=obj.transform.parent.gameObject;
		}
		return obj;
	}

	public static Transform getRoot(Transform obj) {
		while(obj.parent!=null) {
			obj=obj.parent;
		}
		return obj;
	}

	public static Color buildColor(int r, int g, int b, int a) {
		// Converts 0-255 channels to Unity's 0-1 floats; e.g. 255, 128, 0 gives (1, 0.502, 0).
		return new Color(((float)r)/255f, ((float)g)/255f, ((float)b)/255f, ((float)a)/255f);
	}

	public static Color buildColor(int r, int g, int b) {
		return buildColor(r, g, b, 255);
	}

	public static Color buildColor(int c) {
		// Reads 0xRRGGBB: red from bits 16-23, green from 8-15 and blue from 0-7, so bits above 23
		// are ignored. The three-argument Color sets alpha to 1. E.g. 0xFF8000 gives (1, 0.502,
		// 0).
		return new Color((((float)((c>>16)&0xFF))/255f), (((float)((c>>8)&0xFF))/255f), (((float)((c)&0xFF))/255f));
	}

	public static void addExplosion(Vector3 position, float strength, float radius, float upwards_modifier) {
		// Finds every collider touching the sphere and pushes each attached rigidbody. WakeUp
		// comes first so sleeping bodies respond to the force.
		Collider[] cls=Physics.OverlapSphere(position, radius);
		foreach(Collider collider in cls) {
			if(!collider) {
				continue;
			}
			if(collider.rigidbody) {
				collider.rigidbody.WakeUp();
				collider.rigidbody.AddExplosionForce(strength, position, radius, upwards_modifier); 
			}
		}
	}

	public static float pivotW(int pivot, float size) {
		// pivot_ref 1 measures from the left column.
		return pivotW(pivot, size, 1);
	}
	
	/// <summary>
	/// Horizontal offset from the pivot_ref column to the pivot column of a box of width size, on
	/// the 3x3 grid below: left 1,4,7, middle 2,5,8, right 3,6,9. It equals (pivot column minus
	/// pivot_ref column) times size/2, so pivot 3 seen from pivot_ref 4 gives +size. A pivot_ref
	/// outside 1-9 gives 0, and an unknown pivot counts as the left column.
	/// </summary>
	public static float pivotW(int pivot, float size, int pivot_ref) {
		float halfsize=size/2f;
		if(pivot_ref==1 || pivot_ref==4 || pivot_ref==7) {
			if(pivot==2 || pivot==5 || pivot==8) {
				return halfsize;
			} else if(pivot==3 || pivot==6 || pivot==9) {
				return size;
			} else {
				return 0;
			}
		} else if(pivot_ref==2 || pivot_ref==5 || pivot_ref==8) {
			if(pivot==2 || pivot==5 || pivot==8) {
				return 0;
			} else if(pivot==3 || pivot==6 || pivot==9) {
				return halfsize;
			} else {
				return -halfsize;
			}	
		} else if(pivot_ref==3 || pivot_ref==6 || pivot_ref==9) {
			if(pivot==2 || pivot==5 || pivot==8) {
				return -halfsize;
			} else if(pivot==3 || pivot==6 || pivot==9) {
				return 0;
			} else {
				return -size;
			}	
		}
		return 0;
	}

	public static float pivotH(int pivot, float size) {
		return pivotH(pivot, size, 1);
	}
	
	/// <summary>
	/// Vertical counterpart of pivotW over rows: top 1-3, middle 4-6, bottom 7-9. It equals
	/// (pivot_ref row minus pivot row) times size/2, so moving down is negative; e.g. pivot 8 seen
	/// from pivot_ref 2 gives -size. A pivot_ref outside 1-9 gives 0, and an unknown pivot counts
	/// as the top row.
	/// </summary>
	public static float pivotH(int pivot, float size, int pivot_ref) {
		float halfsize=size/2f;
		if(pivot_ref>=1 && pivot_ref<=3) {
			if(pivot>=4 && pivot<=6) {
				return -halfsize;
			} else if(pivot>=7 && pivot<=9) {
				return -size;
			} else {
				return 0;
			}		
		} else if(pivot_ref>=4 && pivot_ref<=6) {
			if(pivot>=4 && pivot<=6) {
				return 0;
			} else if(pivot>=7 && pivot<=9) {
				return -halfsize;
			} else {
				return halfsize;
			}		
		} else if(pivot_ref>=7 && pivot_ref<=9) {
			if(pivot>=4 && pivot<=6) {
				return halfsize;
			} else if(pivot>=7 && pivot<=9) {
				return 0;
			} else {
				return size;
			}
		}
		return 0;
	}

	public static void pause() {
		// The scale is saved only when not already paused, so a second pause can't overwrite the
		// saved speed with 0.
		if(Time.timeScale>0) {
			time_scale=Time.timeScale;
			Time.timeScale=0;
		}
	}

	public static void resume() {
		Time.timeScale=time_scale;
	}

	public static bool paused() {
		return Time.timeScale==0;
	}

	//WAITING
	
	public static IEnumerator waitReal(float time) {
		// Real time keeps running while Time.timeScale is 0, so this wait also ends during a
		// pause. As a coroutine it yields once per frame, plus one more frame after the time has
		// passed.
		float start=Time.realtimeSinceStartup;
		while(((Time.realtimeSinceStartup-start)<time)) {
			yield return true;
		}
		yield return true;
	}

	public static void initTap() {
		// A button already held at the start is marked 1, so a press that began earlier doesn't
		// count as a new tap.
		mouse_state=0;
		if(Input.GetMouseButton(0)) {
			mouse_state=1;
		}
	}
	
	public static bool hasTap() {
		// Call this once per frame after initTap: state 1 drops to 0 on release, 0 jumps to 2 on a
		// new press, and 2 stays until initTap resets it. E.g. held at init gives 1, releasing
		// gives 0, and pressing again gives 2 and returns true.
		if(mouse_state==1 && !Input.GetMouseButton(0)) {
			mouse_state=0;
		}
		if(mouse_state==0 && Input.GetMouseButton(0)) {
			mouse_state=2;
		}
		return mouse_state==2;
	}
	
	public static IEnumerator waitTap() {
		initTap();
		// Ends on a new left-button press or on Escape pressed that frame, checked once per frame.
		while(!hasTap() && !Input.GetKeyDown(KeyCode.Escape)) {
			yield return true;
		}
	}
	
	public static IEnumerator waitMessage(string name) {
		// Polls once per frame. The entry stays in the table, so later waits for the same name
		// return at once until clearMessages runs.
		while(!messages.Contains(name)) {
			yield return true;
		}
	}

	//MESSAGING
	
	public static void postMessage(string name, UnityEngine.Object param) {
		// Posting again under the same name replaces the stored object.
		messages[name]=param;
	}
	
	public static void clearMessages() {
		messages=new Hashtable();
	}
	
	//PERSISTENT SINGLETONS
	
	public static void dontDestroy(GameObject obj) {
		// Marks the object and every component on obj itself; components on children are not
		// visited here.
		UnityEngine.Object.DontDestroyOnLoad(obj);
		Component[] childs=obj.GetComponents<Component>();
		foreach(Component c in childs) {
			UnityEngine.Object.DontDestroyOnLoad(c);
		}
	}
	
	//EASING
	
	public static Vector3 setX(Vector3 v, float x) {
		// Vector3 is a struct, so v is a copy and the caller's vector stays unchanged until the
		// result is assigned back.
		v.x=x; return v;
	}
	public static Vector3 setY(Vector3 v, float y) {
		v.y=y; return v;
	}
	
	public static Vector3 setZ(Vector3 v, float z) {
		v.z=z; return v;
	}

	public static float easeLinearPingPong(float position) {
		// Triangle wave with period 2: 0.5 gives 0.5, 1.5 gives 0.5 and 2.25 gives 0.25. Abs
		// mirrors negative input, so -0.3 gives 0.3.
		position=Mathf.Abs(position)%2f;
		if(position>1) {
			return 2-position;
		}
		return position;
	}

	//PROBABILITY

	public static bool randomChance(float probability_true) {
		// A probability of 1 or more always gives true, and a negative one never does.
		return UnityEngine.Random.Range(0f, 1f)<=probability_true;
	}

	public static float elapsed(float time) {
		// Counts scaled game time since a Time.time stamp, so it doesn't advance while paused.
		return Time.time-time;
	}

	//MAILING TARGET

	public static void sendMail(string destination, string cc, string subject, string body) {
		
		// Builds a mailto URI. ch starts as "?" and becomes "&" after the first parameter, so only
		// the first field present gets "?". Each value is percent-escaped, but the destination is
		// appended as given. E.g. subject "Hi there" with empty cc and body adds
		// ?subject=Hi%20there after the destination.
		string queryString="mailto:"+destination;
		
		
		string ch="?";
		if(!String.IsNullOrEmpty(subject)) {
			queryString+=ch+"subject="+Uri.EscapeDataString(subject);
			ch="&";
		}
		if(!String.IsNullOrEmpty(cc)) {
			queryString+=ch+"cc="+Uri.EscapeDataString(cc);
			ch="&";	
		}
		if(!String.IsNullOrEmpty(body)) {
			queryString+=ch+"body="+Uri.EscapeDataString(body);
			ch="&";	
		}
		
		Application.OpenURL(queryString);
	}

	//HIGH QUALITY DETECION
	
	public static bool lowEndDevice() {
		return false;
	}

	//EDITOR
	public static void pauseEditor() {
	}



	//MOBILE

	public static void Vibrate() {
		Handheld.Vibrate();	
	}

	public static void DisableAutorotation() {
		Screen.autorotateToLandscapeLeft=false;
		Screen.autorotateToLandscapeRight=false;
		Screen.autorotateToPortrait=false;
		Screen.autorotateToPortraitUpsideDown=false;
	}
	
	//IPAD is bigger than IPHONE

	public static ASPECT screenAspect() {
		// Integer division compares the side ratios whatever the orientation: 1024x768 gives
		// 256==256, which reports IPAD for 4:3, and 960x640 gives 320==320 for 3:2. Every other
		// ratio also falls back to IPHONE.
		int bigger = Screen.width > Screen.height ? Screen.width : Screen.height;
		int smaller = Screen.width < Screen.height ? Screen.width : Screen.height;
		if (bigger/4==smaller/3) {
			return ASPECT.IPAD;
		} else if(bigger/3==smaller/2) {
			return ASPECT.IPHONE;
		} else {//default			
			return ASPECT.IPHONE;
		}
	}

	public static Vector3 scaleVector(Vector3 position, Vector3 scale) {
		// Component-wise product of the two vectors.
		return new Vector3(position.x*scale.x, position.y*scale.y, position.z*scale.z);
	}

	public static Vector3 absVector(Vector3 v) {
		return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z));
	}
	
	public static Bounds gameObjectBounds(Transform obj) {
		Renderer[] rb=obj.gameObject.GetComponentsInChildren<Renderer>();//might be for several meshes
		Bounds b=new Bounds(Vector3.zero, Vector3.zero);
		
		foreach(Renderer r in rb) {
			// A zero-size box means nothing has been merged yet. With no renderers the result is a
			// zero box at the origin.
			if(b.size==Vector3.zero) {
				b=new Bounds(r.bounds.center, r.bounds.size);
			} else {
				b.Encapsulate(r.bounds);	
			}
		}
		return b;
	}
	
	public static Vector3 gameObjectCenter(Transform obj) {
		return CLib.gameObjectBounds(obj).center;
	}
	
	
	//pos: where you want the aligner
	
	/*
	 * @param pivot: the pivot of the object, the points near the object to move.
	 * | 1 | 2 | 3 |
	 * | 4 | 5 | 6 |
	 * | 7 | 8 | 9 |
	 */
	public static void positionGameObject(GameObject obj, Vector3 position, int pivot_xy, int pivot_yz) {
		// Moves obj so that the chosen pivot point of its renderer bounds lands on position.
		// pivot_xy picks the x column and the y row from the grid above, and pivot_yz picks the z
		// side by its column; middle choices keep the center on that axis.
		Bounds b=CLib.gameObjectBounds(obj.transform);
		Vector3 ex=b.extents;
		//get the center of this pivot from the object's coordinate system
		Vector3 offs=new Vector3(
				(pivot_xy==1 || pivot_xy==4 || pivot_xy==7) ? (ex.x) : 
				((pivot_xy==3 || pivot_xy==6 || pivot_xy==9) ? (-ex.x) : (0)),
				
				(pivot_xy>=1 && pivot_xy<=3) ? (-ex.y) : 
				((pivot_xy>=7 && pivot_xy<=9) ? (ex.y) : (0)),
				
				(pivot_yz==1 || pivot_yz==4 || pivot_yz==7) ? (ex.z) : 
				((pivot_yz==3 || pivot_yz==6 || pivot_yz==9) ? (-ex.z) : (0))
				
				
			);
		
		// The bounds center ends up at position+offs. E.g. with x extent 1 and a left pivot, the
		// center sits 1 to the right of position, which puts the left edge on position.
		obj.transform.position=position-(b.center-obj.transform.position)+offs;
	}
	
	public static T[] mergeList<T>(T[] l1, T[] l2) {
		// Concatenates l1's items and then l2's into a new array; neither may be null.
		T[] l3=new T[l1.Length+l2.Length];
		for(int i=0; i<l1.Length; i++) {
			l3[i]=l1[i];
		}
		for(int i=l1.Length; i<(l1.Length+l2.Length); i++) {
			l3[i]=l2[i-l1.Length];
		}
		return l3;
	}
	
	public static int[] intArray(int len) {
		// E.g. len 4 gives {0, 1, 2, 3}.
		int[] ia=new int[len];
		for(int i=0; i<len; i++) {
			ia[i]=i;	
		}
		return ia;
	}
	
	public static T[] removeElement<T>(T[] arr, int index) {
		// Returns a new array one element shorter with arr[index] left out; e.g. {a, b, c} with
		// index 1 gives {a, c}. index must lie inside the array.
		T[] narr=new T[arr.Length-1];
		for(int i=0; (i<index) && (i<arr.Length); i++) {
			narr[i]=arr[i];	
		}
		for(int i=index+1; i<(arr.Length); i++) {
			narr[i-1]=arr[i];	
		}
		return narr;
	}
	
	//layers
	public static void setLayerRecursively(GameObject obj, int layer){
	    // Sets obj and then recurses depth-first into every descendant, inactive ones included.
	    obj.layer = layer;
	    foreach (Transform child in obj.transform) {
	        if( null == child ){
	            continue;
	        }
	        setLayerRecursively(child.gameObject, layer);
	    }
	}
	
	//transform a path name into the last name, ej: "system/locales/es" into "es"	
	public static string pathName(string path, char sep) {
		// Works like getLastElement, but with a chosen separator.
		int i=path.LastIndexOf(sep);
		if(i>=0) {
			return path.Substring(i+1);
		} else {
			return path;	
		}
	}
	
	//planes
	public static Plane getFrontPlane(Transform t, float distance) {
		// The plane's normal is t's forward, and it passes through forward*distance+up. That point
		// is built from direction vectors only, so t's position does not enter it.
		return new Plane(t.transform.forward, t.transform.forward*distance+t.transform.up);
	}
	
	//ipad
	public static void fixOrientation(bool doit) {
		// true locks to the current landscape side: LandscapeRight when the device reports it, and
		// LandscapeLeft for any other reading, including flat. false returns to autorotation
		// limited to the two landscape sides.
		if(doit) {
			if(Input.deviceOrientation==DeviceOrientation.LandscapeRight) {
				Screen.orientation=ScreenOrientation.LandscapeRight;
			} else {
				Screen.orientation=ScreenOrientation.LandscapeLeft;	
			}
			Screen.autorotateToLandscapeLeft=false;
			Screen.autorotateToLandscapeRight=false;
			Screen.autorotateToPortrait=false;
			Screen.autorotateToPortraitUpsideDown=false;	
		} else {
			Screen.orientation=ScreenOrientation.AutoRotation;
			Screen.autorotateToLandscapeLeft=true;
			Screen.autorotateToLandscapeRight=true;
			Screen.autorotateToPortrait=false;
			Screen.autorotateToPortraitUpsideDown=false;	
		}
	}
}
