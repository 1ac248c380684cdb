// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Transform),
// the lifecycle of scripts, coroutines and messages, as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }

	[AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute {}
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute {}
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute {}

	public class Object {
		string object_name = "";
		internal bool destroyed;

		public virtual string name { get { return object_name; } set { object_name = value; } }

		static bool isNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !isNull(o); }
		public static bool operator ==(Object a, Object b) {
			if (isNull(a) || isNull(b)) return isNull(a) && isNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && isNull(this)); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t) { if (o) Engine.destroyLater(o, Time.time + t); }
		public static void DestroyImmediate(Object o) { if (o) Engine.destroyNow(o); }
		public static void DontDestroyOnLoad(Object o) {
			GameObject go = o as GameObject ?? (o is Component ? ((Component)o).gameObject : null);
			if (go != null) go.transform.root.gameObject.keep = true;
		}

		public static Object Instantiate(Object original) { return Engine.instantiate(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Object copy = Engine.instantiate(original, position, rotation);
			return copy;
		}

		public static Object[] FindObjectsOfType(Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.sceneObjects()) {
				if (!go.activeInHierarchy) continue;
				if (type == typeof(GameObject)) { found.Add(go); continue; }
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
			}
			Array arr = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
			return (Object[])arr;
		}
		public static Object FindObjectOfType(Type type) {
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
	}

	public class Component : Object {
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return go.GetComponentsInChildren<T>(); }

		public void SendMessage(string m) { go.SendMessage(m); }
		public void SendMessage(string m, object v) { go.SendMessage(m, v); }
		public void SendMessage(string m, SendMessageOptions o) { go.SendMessage(m, o); }
		public void SendMessage(string m, object v, SendMessageOptions o) { go.SendMessage(m, v, o); }
		public void BroadcastMessage(string m) { go.BroadcastMessage(m); }

		public Renderer renderer { get { return go.renderer; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public Collider collider { get { return go.collider; } }
		public Camera camera { get { return go.camera; } }
		public AudioSource audio { get { return go.audio; } }
		public ParticleSystem particleSystem { get { return go.particleSystem; } }
	}

	public class Behaviour : Component {
		bool is_enabled = true;
		public bool enabled {
			get { return is_enabled; }
			set {
				if (is_enabled == value) return;
				is_enabled = value;
				if (this is MonoBehaviour && go != null && go.activeInHierarchy && ((MonoBehaviour)this).awoken)
					Engine.call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class YieldInstruction {}
	public class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waiting;
		internal float resume_at;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		public static void print(object m) { Debug.Log(m); }

		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine c = new Coroutine();
			c.owner = this;
			c.stack.Push(routine);
			coroutines.Add(c);
			Engine.advance(c);
			return c;
		}
		public Coroutine StartCoroutine(string method, object value) {
			MethodInfo m = Engine.findMethod(GetType(), method);
			if (m == null) { Debug.LogError("Coroutine '" + method + "' couldn't be started!"); return null; }
			IEnumerator e = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null);
			Coroutine c = StartCoroutine(e);
			return c;
		}
		public void StopAllCoroutines() { foreach (Coroutine c in coroutines) c.done = true; }
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		Transform trans;
		internal bool active_self = true, asset, keep;
		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") {}
		public GameObject(string name) : this(name, false) {}
		internal GameObject(string name, bool asset) {
			this.name = name;
			this.asset = asset;
			trans = new Transform();
			trans.go = this;
			components.Add(trans);
			if (!asset) Engine.register(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return trans; } }
		public bool activeSelf { get { return active_self; } }
		public bool activeInHierarchy {
			get { return active_self && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value) {
			if (active_self == value) return;
			bool was = activeInHierarchy;
			active_self = value;
			if (!asset && was != activeInHierarchy) Engine.activeChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t) {
			Component c = (Component)Activator.CreateInstance(t, true);
			c.go = this;
			components.Add(c);
			if (!asset) Engine.added(c);
			return c;
		}

		public Component GetComponent(Type t) {
			foreach (Component c in components) if (t.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() where T : Component {
			List<T> l = new List<T>();
			foreach (Component c in components) if (c is T && !c.destroyed) l.Add((T)c);
			return l.ToArray();
		}
		public T GetComponentInChildren<T>() where T : Component {
			if (!activeInHierarchy && !asset) return null;
			T c = GetComponent<T>();
			if (c != null) return c;
			foreach (Transform child in trans.children.ToArray()) {
				if (!child.gameObject.active_self) continue;
				c = child.gameObject.GetComponentInChildren<T>();
				if (c != null) return c;
			}
			return null;
		}
		public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool inactive) where T : Component {
			List<T> l = new List<T>();
			collect(this, l, inactive);
			return l.ToArray();
		}
		static void collect<T>(GameObject g, List<T> l, bool inactive) where T : Component {
			if (!inactive && !g.active_self) return;
			l.AddRange(g.GetComponents<T>());
			foreach (Transform child in g.trans.children.ToArray()) collect(child.gameObject, l, inactive);
		}
		public T GetComponentInParent<T>() where T : Component {
			for (Transform t = trans; t != null; t = t.parent) {
				T c = t.GetComponent<T>();
				if (c != null) return c;
			}
			return null;
		}

		public void SendMessage(string m) { SendMessage(m, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string m, object v) { SendMessage(m, v, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string m, SendMessageOptions o) { SendMessage(m, null, o); }
		public void SendMessage(string m, object v, SendMessageOptions o) {
			if (!Engine.send(this, m, v) && o == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + m + " has no receiver!");
		}
		public void BroadcastMessage(string m) { BroadcastMessage(m, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string m, object v) { BroadcastMessage(m, v, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string m, object v, SendMessageOptions o) {
			if (!broadcast(this, m, v) && o == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + m + " has no receiver!");
		}
		static bool broadcast(GameObject g, string m, object v) {
			bool any = Engine.send(g, m, v);
			foreach (Transform child in g.trans.children.ToArray()) any |= broadcast(child.gameObject, m, v);
			return any;
		}

		public static GameObject Find(string name) {
			foreach (GameObject go in Engine.sceneObjects()) {
				if (!go.activeInHierarchy) continue;
				if (name.Contains("/")) {
					string path = name.TrimStart('/');
					int slash = path.IndexOf('/');
					if (go.trans.parent == null && go.name == path.Substring(0, slash)) {
						Transform t = go.trans.Find(path.Substring(slash + 1));
						if (t != null) return t.gameObject;
					}
				} else if (go.name == name) return go;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag) {
			foreach (GameObject go in Engine.sceneObjects()) if (go.activeInHierarchy && go.tag == tag) return go;
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
	}

	public class Transform : Component, IEnumerable {
		internal List<Transform> children = new List<Transform>();
		Transform parent_t;
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parent_t; }
			set {
				Vector3 p = position; Quaternion r = rotation; Vector3 s = lossyScale;
				setParent(value);
				position = p; rotation = r;
				Vector3 ps = parent_t == null ? Vector3.one : parent_t.lossyScale;
				localScale = new Vector3(div(s.x, ps.x), div(s.y, ps.y), div(s.z, ps.z));
			}
		}
		internal void setParent(Transform p) {
			if (parent_t != null) parent_t.children.Remove(this);
			parent_t = p;
			if (p != null) p.children.Add(this);
		}
		static float div(float a, float b) { return b == 0 ? 0 : a / b; }

		public Transform root { get { return parent_t == null ? this : parent_t.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				Transform next = null;
				foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
		public bool IsChildOf(Transform p) {
			for (Transform t = this; t != null; t = t.parent_t) if (t == p) return true;
			return false;
		}

		public Vector3 position {
			get { return parent_t == null ? localPosition : parent_t.TransformPoint(localPosition); }
			set { localPosition = parent_t == null ? value : parent_t.InverseTransformPoint(value); }
		}
		public Quaternion rotation {
			get { return parent_t == null ? localRotation : parent_t.rotation * localRotation; }
			set { localRotation = parent_t == null ? value : Quaternion.Inverse(parent_t.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return parent_t == null ? localScale : Vector3.Scale(parent_t.lossyScale, localScale); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 p) {
			Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parent_t == null ? local : parent_t.TransformPoint(local);
		}
		public Vector3 InverseTransformPoint(Vector3 p) {
			if (parent_t != null) p = parent_t.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(div(v.x, localScale.x), div(v.y, localScale.y), div(v.z, localScale.z));
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

		public void Translate(Vector3 t) { Translate(t, Space.Self); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(Vector3 t, Space space) { position += space == Space.Self ? TransformDirection(t) : t; }
		public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(Vector3 euler, Space space) {
			Quaternion q = Quaternion.Euler(euler);
			if (space == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space space) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			if (space == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 point) {
			Vector3 d = point - position;
			if (d.sqrMagnitude > 0) rotation = Quaternion.LookRotation(d);
		}
	}

	// The frame loop's side of the object model: the live scene, lifecycle calls, messages,
	// coroutines, destroys and copies.
	internal static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static int defer;
		internal static List<Component> pending = new List<Component>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void reset() {
			objects.Clear(); behaviours.Clear(); doomed.Clear(); pending.Clear(); defer = 0;
		}
		internal static void register(GameObject go) { objects.Add(go); }
		internal static IEnumerable<GameObject> sceneObjects() {
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed) yield return go;
		}

		internal static MethodInfo findMethod(Type t, string name) {
			var key = (t, name);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type b = t; b != null && m == null; b = b.BaseType) {
				foreach (MethodInfo c in b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (c.Name == name && c.GetParameters().Length <= 1 && !c.IsGenericMethodDefinition) {
						if (m == null || c.GetParameters().Length == 1) m = c;
					}
				}
			}
			methods[key] = m;
			return m;
		}

		// Calls a message method; exceptions are reported like the engine does and the frame goes on.
		internal static bool call(Component c, string name, object arg = null) {
			MethodInfo m = findMethod(c.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = null;
			if (ps.Length == 1) {
				object a = arg;
				if (a != null && !ps[0].ParameterType.IsInstanceOfType(a)) {
					try { a = Convert.ChangeType(a, ps[0].ParameterType); } catch { a = null; }
				}
				if (a == null && ps[0].ParameterType.IsValueType) a = Activator.CreateInstance(ps[0].ParameterType);
				args = new object[] { a };
			}
			try {
				object r = m.Invoke(c, args);
				if (r is IEnumerator && c is MonoBehaviour) ((MonoBehaviour)c).StartCoroutine((IEnumerator)r);
			} catch (TargetInvocationException e) {
				Host.fail(e.InnerException);
			}
			return true;
		}

		internal static bool send(GameObject go, string name, object arg) {
			if (!go.activeInHierarchy) return false;
			bool any = false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed && !go.destroyed) any |= call(c, name, arg);
			return any;
		}

		internal static void added(Component c) {
			if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
			if (defer > 0) pending.Add(c);
			else wake(c);
		}
		static void wake(Component c) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.awoken || mb.destroyed || !mb.go.activeInHierarchy) return;
			mb.awoken = true;
			call(mb, "Awake");
			if (mb.enabled && !mb.destroyed) call(mb, "OnEnable");
		}
		internal static void flush() {
			if (defer > 0) return;
			List<Component> now = new List<Component>(pending);
			pending.Clear();
			foreach (Component c in now) wake(c);
		}

		internal static void activeChanged(GameObject go, bool nowActive) {
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null) continue;
				if (nowActive) {
					if (!mb.awoken) wake(mb);
					else if (mb.enabled) call(mb, "OnEnable");
				} else {
					foreach (Coroutine co in mb.coroutines) co.done = true;
					if (mb.awoken && mb.enabled) call(mb, "OnDisable");
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.active_self) activeChanged(child.gameObject, nowActive);
		}

		// Coroutines: run until the next yield, then wait on what was yielded.
		internal static void advance(Coroutine c) {
			while (!c.done) {
				if (c.owner.destroyed || c.owner.go == null || c.owner.go.destroyed) { c.done = true; break; }
				IEnumerator e = c.stack.Peek();
				bool more;
				try { more = e.MoveNext(); } catch (Exception ex) { Host.fail(ex); c.done = true; break; }
				if (!more) {
					c.stack.Pop();
					if (c.stack.Count == 0) c.done = true;
					continue;
				}
				object y = e.Current;
				if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
				c.waiting = y;
				if (y is WaitForSeconds) c.resume_at = Time.time + ((WaitForSeconds)y).seconds;
				break;
			}
		}
		internal static bool ready(Coroutine c) {
			object w = c.waiting;
			if (w is WaitForSeconds) return Time.time >= c.resume_at;
			if (w is Coroutine) return ((Coroutine)w).done;
			return true;
		}
		internal static void runCoroutines() {
			foreach (MonoBehaviour mb in behaviours.ToArray()) {
				if (mb.destroyed || mb.coroutines.Count == 0) continue;
				foreach (Coroutine c in mb.coroutines.ToArray()) {
					if (!c.done && ready(c)) { c.waiting = null; advance(c); }
				}
				mb.coroutines.RemoveAll(c => c.done);
			}
		}

		internal static bool live(MonoBehaviour mb) {
			return !mb.destroyed && mb.enabled && mb.awoken && mb.go.activeInHierarchy;
		}
		internal static void startPending() {
			for (int round = 0; round < 10; round++) {
				bool any = false;
				foreach (MonoBehaviour mb in behaviours.ToArray()) {
					if (mb.started || !live(mb)) continue;
					mb.started = true;
					any = true;
					call(mb, "Start");
				}
				if (!any) break;
			}
		}
		internal static void callAll(string name) {
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && live(mb)) call(mb, name);
		}

		internal static void destroyLater(Object o, float at) {
			doomed.Add(new KeyValuePair<Object, float>(o, at));
		}
		internal static void destroyDue() {
			foreach (KeyValuePair<Object, float> d in doomed.ToArray()) {
				if (d.Value <= Time.time) {
					doomed.Remove(d);
					destroyNow(d.Key);
				}
			}
		}
		internal static void destroyNow(Object o) {
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform.children.ToArray()) destroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) destroyComponent(c);
				go.destroyed = true;
				go.transform.setParent(null);
				objects.Remove(go);
			} else if (o is Transform) {
				destroyNow(((Transform)o).gameObject);
			} else if (o is Component) {
				destroyComponent((Component)o);
				((Component)o).go.components.Remove((Component)o);
			} else o.destroyed = true;
		}
		static void destroyComponent(Component c) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.awoken && !mb.destroyed) {
				if (mb.enabled && mb.go.activeInHierarchy) call(mb, "OnDisable");
				call(mb, "OnDestroy");
			}
			c.destroyed = true;
			if (mb != null) behaviours.Remove(mb);
		}

		// Instantiate: copies a tree, its components' serialized fields, with references inside
		// the tree pointed at the copy.
		internal static Object instantiate(Object original) {
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			return instantiate(original, src.transform.localPosition, src.transform.localRotation);
		}
		internal static Object instantiate(Object original, Vector3 pos, Quaternion rot) {
			if (!(original is GameObject) && !(original is Component)) return original;
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			defer++;
			GameObject copy;
			try {
				copy = copyTree(src, null, map);
				copy.name = src.name + "(Clone)";
				copy.transform.position = pos;
				copy.transform.rotation = rot;
				foreach (KeyValuePair<Object, Object> kv in map)
					if (kv.Value is Component && !(kv.Value is Transform)) copyFields((Component)kv.Key, (Component)kv.Value, map);
			} finally { defer--; }
			flush();
			return original is GameObject ? copy : map[original];
		}
		static GameObject copyTree(GameObject src, Transform parent, Dictionary<Object, Object> map) {
			GameObject g = new GameObject(src.name);
			map[src] = g;
			map[src.transform] = g.transform;
			g.layer = src.layer; g.tag = src.tag; g.active_self = src.active_self;
			if (parent != null) g.transform.setParent(parent);
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components) {
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children) copyTree(child.gameObject, g.transform, map);
			foreach (Component c in g.components) if (!(c is Transform)) added(c);
			return g;
		}
		static void copyFields(Component from, Component to, Dictionary<Object, Object> map) {
			if (from is Behaviour) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
			bool engine = from.GetType().Assembly == typeof(Object).Assembly;
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					if (!engine && !serialized(f)) continue;
					f.SetValue(to, remap(f.GetValue(from), map));
				}
			}
		}
		internal static bool serialized(FieldInfo f) {
			if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
			Type t = f.FieldType;
			if (t.IsArray) t = t.GetElementType();
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) t = t.GetGenericArguments()[0];
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| (t.IsValueType && t.Namespace == "UnityEngine") || (t.IsSerializable && !typeof(ICollection).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t));
		}
		static object remap(object v, Dictionary<Object, Object> map) {
			Object o = v as Object;
			if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			if (v is Array) {
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(remap(a.GetValue(i), map), i);
				return a;
			}
			if (v is IList && v.GetType().IsGenericType) {
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in (IList)v) l.Add(remap(e, map));
				return l;
			}
			return v;
		}
	}
}
