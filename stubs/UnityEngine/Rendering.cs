// Stand-in for the Unity engine: rendering, GUI, particle and animation components, state only (nothing is drawn).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Shader : Object {}

	public class Material : Object {
		public Shader shader;
		Dictionary<string, Color> colors = new Dictionary<string, Color> { { "_Color", Color.white } };
		Dictionary<string, Texture> textures = new Dictionary<string, Texture> { { "_MainTex", null } };
		internal Object owner; // the renderer this instance was made for by Renderer.material

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) {
			name = source.name;
			shader = source.shader;
			colors = new Dictionary<string, Color>(source.colors);
			textures = new Dictionary<string, Texture>(source.textures);
		}
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Color GetColor(string p) { Color c; return colors.TryGetValue(p, out c) ? c : new Color(0, 0, 0, 0); }
		public void SetColor(string p, Color c) { colors[p] = c; }
		public Texture GetTexture(string p) { Texture t; return textures.TryGetValue(p, out t) ? t : null; }
		public void SetTexture(string p, Texture t) { textures[p] = t; }
		public bool HasProperty(string p) { return colors.ContainsKey(p) || textures.ContainsKey(p); }
		public bool SetPass(int pass) { return true; }
	}

	public class Texture : Object {
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object {}

	public class Mesh : Object {
		Vector3[] verts = new Vector3[0], norms = new Vector3[0];
		Vector2[] uvs = new Vector2[0];
		Color[] cols = new Color[0];
		int[] tris = new int[0];
		internal Object owner; // the filter this copy was made for by MeshFilter.mesh

		public Mesh() {}
		internal Mesh(Mesh m) {
			name = m.name; verts = m.verts; norms = m.norms; uvs = m.uvs; cols = m.cols; tris = m.tris; bounds = m.bounds;
		}
		static T[] copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }
		// As Unity, the getters hand out copies; changes take effect when assigned back.
		public Vector3[] vertices { get { return copy(verts); } set { verts = copy(value); } }
		public Vector3[] normals { get { return copy(norms); } set { norms = copy(value); } }
		public Vector2[] uv { get { return copy(uvs); } set { uvs = copy(value); } }
		public Color[] colors { get { return copy(cols); } set { cols = copy(value); } }
		public int[] triangles { get { return copy(tris); } set { tris = copy(value); RecalculateBounds(); } }
		public int vertexCount { get { return verts.Length; } }
		public Bounds bounds { get; set; }
		public void RecalculateBounds() {
			if (verts.Length == 0) { bounds = new Bounds(); return; }
			Bounds b = new Bounds(verts[0], Vector3.zero);
			foreach (Vector3 v in verts) b.Encapsulate(v);
			bounds = b;
		}
		public void Clear() {
			verts = new Vector3[0]; norms = new Vector3[0]; uvs = new Vector2[0]; cols = new Color[0]; tris = new int[0];
			bounds = new Bounds();
		}
	}

	public class MeshFilter : Component {
		Mesh shared;
		public Mesh sharedMesh { get { return shared; } set { shared = value; } }
		// The filter's own copy, made on first access as Unity does.
		public Mesh mesh {
			get {
				if (shared == null) shared = new Mesh { owner = this };
				else if (!ReferenceEquals(shared.owner, this)) shared = new Mesh(shared) { owner = this, name = shared.name + " Instance" };
				return shared;
			}
			set { shared = value; }
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public bool castShadows = true;
		public bool receiveShadows = true;
		public int sortingOrder;
		Material mat;

		public Material sharedMaterial {
			get { if (mat == null) mat = new Material((Shader)null) { name = "Default-Diffuse" }; return mat; }
			set { mat = value; }
		}
		// The renderer's own copy, made on first access as Unity does; assigning one does not copy it.
		public Material material {
			get {
				Material m = sharedMaterial;
				if (!ReferenceEquals(m.owner, this)) mat = m = new Material(m) { owner = this, name = m.name + " (Instance)" };
				return m;
			}
			set { mat = value; }
		}
		// World box of the mesh's bounds (a unit box when there is no mesh) through the transform.
		public Bounds bounds {
			get {
				MeshFilter mf = GetComponent<MeshFilter>();
				Bounds local = mf != null && mf.sharedMesh != null ? mf.sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.one);
				Vector3 c = local.center, e = local.extents;
				Bounds b = new Bounds(transform.TransformPoint(c + new Vector3(-e.x, -e.y, -e.z)), Vector3.zero);
				for (int i = 1; i < 8; i++)
					b.Encapsulate(transform.TransformPoint(c + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z)));
				return b;
			}
		}
	}

	public class MeshRenderer : Renderer {}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class LineRenderer : Renderer {
		internal Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 p) {
			if (index >= 0 && index < positions.Length) positions[index] = p;
			else Debug.LogError("LineRenderer.SetPosition index out of bounds!");
		}
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class GUIText : Behaviour {}

	public enum ScaleMode { StretchToFill }

	public static class GUI {
		public static void DrawTexture(Rect position, Texture image) {}
		public static void DrawTexture(Rect position, Texture image, ScaleMode mode) {}
	}

	public static class GL {
		public const int QUADS = 7;
		public static void Begin(int mode) {}
		public static void End() {}
		public static void Color(Color c) {}
		public static void TexCoord(Vector3 v) {}
		public static void Vertex3(float x, float y, float z) {}
		public static void PushMatrix() {}
		public static void PopMatrix() {}
		public static void LoadOrtho() {}
	}

	public static class Gizmos {
		public static Color color = Color.white;
		public static void DrawLine(Vector3 from, Vector3 to) {}
		public static void DrawRay(Vector3 from, Vector3 direction) {}
		public static void DrawSphere(Vector3 center, float radius) {}
		public static void DrawWireSphere(Vector3 center, float radius) {}
		public static void DrawWireCube(Vector3 center, Vector3 size) {}
	}

	public static class RenderSettings {
		public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
	}

	public class ParticleSystem : Component {
		public void Play(bool withChildren = true) {}
		public void Stop(bool withChildren = true) {}
	}

	public class ParticleEmitter : Component {
		public float minEmission = 50f, maxEmission = 50f;
	}

	public class Animation : Behaviour {
		public bool Play() { return true; }
		public void Stop() {}
	}

	public class Animator : Behaviour {
		public void SetInteger(string n, int v) {}
	}

	public class NavMeshAgent : Behaviour {
		public Vector3 velocity;
	}
}
