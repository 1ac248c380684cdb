// Stand-in for the Unity engine: builds prefabs and scenes from their plain JSON form
// ({"name", "position", "rotation", "scale", "layer", "tag", "active", "components", "children"}).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine {

	public static class Prefab {
		// Builds one object tree; an asset is not in the scene and is never woken.
		public static GameObject build(JsonElement e, bool asset) {
			List<Action> refs = new List<Action>();
			Engine.defer++;
			GameObject root;
			try {
				root = node(e, null, asset, refs, null);
				foreach (Action a in refs) a();
			} finally { Engine.defer--; }
			if (!asset) Engine.flush();
			return root;
		}

		// Builds the root objects of a scene file: {"objects": [...]}.
		public static void buildScene(string json) {
			JsonElement doc = JsonDocument.Parse(json).RootElement;
			Engine.defer++;
			try {
				foreach (JsonElement o in doc.GetProperty("objects").EnumerateArray()) build(o, false);
			} finally { Engine.defer--; }
			Engine.flush();
		}

		static GameObject node(JsonElement e, Transform parent, bool asset, List<Action> refs, GameObject root) {
			JsonElement v;
			GameObject go = new GameObject(e.TryGetProperty("name", out v) ? v.GetString() : "GameObject", asset);
			if (root == null) root = go;
			if (parent != null) go.transform.setParent(parent);
			if (e.TryGetProperty("position", out v)) go.transform.localPosition = (Vector3)convert(v, typeof(Vector3), root);
			if (e.TryGetProperty("rotation", out v)) go.transform.localRotation = (Quaternion)convert(v, typeof(Quaternion), root);
			if (e.TryGetProperty("scale", out v)) go.transform.localScale = (Vector3)convert(v, typeof(Vector3), root);
			if (e.TryGetProperty("tag", out v)) go.tag = v.GetString();
			if (e.TryGetProperty("layer", out v)) go.layer = v.ValueKind == JsonValueKind.Number ? v.GetInt32() : LayerMask.NameToLayer(v.GetString());
			if (e.TryGetProperty("active", out v)) go.active_self = v.GetBoolean();
			if (e.TryGetProperty("components", out v)) {
				foreach (JsonElement c in v.EnumerateArray()) {
					string tn = c.GetProperty("type").GetString();
					Type t = findType(tn);
					if (t == null) throw new Exception("Prefab: unknown component type " + tn);
					Component comp = t == typeof(Transform) ? go.transform : go.AddComponent(t);
					serializedDefaults(comp);
					GameObject r = root;
					foreach (JsonProperty p in c.EnumerateObject()) {
						if (p.Name == "type") continue;
						JsonProperty prop = p;
						refs.Add(() => set(comp, prop.Name, prop.Value, r));
					}
				}
			}
			if (e.TryGetProperty("children", out v))
				foreach (JsonElement c in v.EnumerateArray()) node(c, go.transform, asset, refs, root);
			return go;
		}

		// A script's serialized strings and arrays left unset are empty, not null, as the editor saves them.
		static void serializedDefaults(Component c) {
			if (c.GetType().Assembly == typeof(Object).Assembly) return;
			for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.GetValue(c) != null || !Engine.serialized(f) || f.IsInitOnly) continue;
					if (f.FieldType == typeof(string)) f.SetValue(c, "");
					else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
					else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
				}
		}

		static Dictionary<string, Type> types = new Dictionary<string, Type>();
		public static Type findType(string name) {
			Type t;
			if (types.TryGetValue(name, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null) break;
			}
			types[name] = t;
			return t;
		}

		static void set(Component c, string member, JsonElement v, GameObject root) {
			for (Type t = c.GetType(); t != null; t = t.BaseType) {
				BindingFlags b = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				FieldInfo f = t.GetField(member, b);
				if (f != null) { f.SetValue(c, convert(v, f.FieldType, root)); return; }
				PropertyInfo p = t.GetProperty(member, b);
				if (p != null && p.CanWrite) { p.SetValue(c, convert(v, p.PropertyType, root)); return; }
			}
			throw new Exception("Prefab: " + c.GetType().Name + " has no member " + member);
		}

		static float f(JsonElement a, int i) { return a.GetArrayLength() > i ? a[i].GetSingle() : 0f; }

		public static object convert(JsonElement v, Type t, GameObject root) {
			if (v.ValueKind == JsonValueKind.Null) return null;
			if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
			if (t == typeof(object)) return v.ValueKind == JsonValueKind.Number ? (object)v.GetSingle() : v.ValueKind == JsonValueKind.String ? v.GetString() : v.ValueKind == JsonValueKind.True;
			if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString()) : Enum.ToObject(t, v.GetInt32());
			if (t == typeof(bool)) return v.GetBoolean();
			if (t.IsPrimitive) return Convert.ChangeType(v.GetDouble(), t);
			if (t == typeof(Vector3)) return new Vector3(f(v, 0), f(v, 1), f(v, 2));
			if (t == typeof(Vector2)) return new Vector2(f(v, 0), f(v, 1));
			if (t == typeof(Color)) return new Color(f(v, 0), f(v, 1), f(v, 2), v.GetArrayLength() > 3 ? f(v, 3) : 1f);
			if (t == typeof(Quaternion)) return v.GetArrayLength() == 4 ? new Quaternion(f(v, 0), f(v, 1), f(v, 2), f(v, 3)) : Quaternion.Euler(f(v, 0), f(v, 1), f(v, 2));
			if (t == typeof(Rect)) return new Rect(f(v, 0), f(v, 1), f(v, 2), f(v, 3));
			if (t == typeof(LayerMask)) {
				if (v.ValueKind == JsonValueKind.Number) return (LayerMask)v.GetInt32();
				int mask = 0;
				foreach (JsonElement n in v.EnumerateArray()) mask |= 1 << LayerMask.NameToLayer(n.GetString());
				return (LayerMask)mask;
			}
			if (t.IsArray) {
				Type et = t.GetElementType();
				Array a = Array.CreateInstance(et, v.GetArrayLength());
				for (int i = 0; i < a.Length; i++) a.SetValue(convert(v[i], et, root), i);
				return a;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
				IList l = (IList)Activator.CreateInstance(t);
				foreach (JsonElement e in v.EnumerateArray()) l.Add(convert(e, t.GetGenericArguments()[0], root));
				return l;
			}
			if (t == typeof(Mesh) && v.ValueKind == JsonValueKind.Array) return new Mesh { vertices = (Vector3[])convert(v, typeof(Vector3[]), root) }; // a mesh as its vertex list
			if (typeof(Object).IsAssignableFrom(t)) {
				string s = v.GetString();
				Object o;
				if (s.StartsWith("$")) {
					s = s.Substring(1).TrimStart('/');
					Transform tr = s.Length == 0 ? root.transform : root.transform.Find(s);
					if (tr == null) throw new Exception("Prefab: no object " + s + " in " + root.name);
					o = tr.gameObject;
				} else {
					s = s.TrimStart('@');
					bool isGo = typeof(Component).IsAssignableFrom(t) || t == typeof(GameObject);
					o = Resources.Load(s, isGo ? typeof(GameObject) : t);
					if (o == null) throw new Exception("Prefab: no resource " + s);
				}
				GameObject go = o as GameObject;
				if (go != null && t != typeof(GameObject) && t != typeof(Object)) return go.GetComponent(t);
				return o;
			}
			if (v.ValueKind == JsonValueKind.Object && t.IsClass) { // a [Serializable] class: its fields by name, references included
				object o = Activator.CreateInstance(t);
				foreach (JsonProperty p in v.EnumerateObject()) {
					FieldInfo fi = t.GetField(p.Name);
					fi.SetValue(o, convert(p.Value, fi.FieldType, root));
				}
				return o;
			}
			return JsonSerializer.Deserialize(v.GetRawText(), t, new JsonSerializerOptions { IncludeFields = true });
		}
	}
}
