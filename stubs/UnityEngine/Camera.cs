// Stand-in for the Unity engine: Camera with real perspective/orthographic projection (looks along its transform's +z).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float fieldOfView = 60f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public float depth;
		public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0.02f);
		public Rect rect = new Rect(0, 0, 1, 1);
		float fixedAspect = -1f;

		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
		public float aspect {
			get { if (fixedAspect > 0f) return fixedAspect; Rect r = pixelRect; return r.height > 0 ? r.width / r.height : 1f; }
			set { fixedAspect = value; }
		}

		static Camera[] Enabled() {
			List<Camera> l = new List<Camera>();
			foreach (Object o in FindObjectsOfType(typeof(Camera))) {
				Camera c = (Camera)o;
				if (c.enabled && c.gameObject.activeInHierarchy) l.Add(c);
			}
			return l.ToArray();
		}
		// The enabled camera tagged MainCamera, else the first enabled one.
		public static Camera main {
			get {
				Camera[] all = Enabled();
				foreach (Camera c in all) if (c.gameObject.tag == "MainCamera") return c;
				return all.Length > 0 ? all[0] : null;
			}
		}
		public static Camera[] allCameras {
			get {
				Camera[] all = Enabled();
				Camera[] sorted = new Camera[all.Length];
				int i = 0;
				foreach (Camera c in System.Linq.Enumerable.OrderBy(all, c => c.depth)) sorted[i++] = c;
				return sorted;
			}
		}

		// Half size of the view at a depth along the view direction.
		Vector2 HalfSize(float z) {
			float h = orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector2(h * aspect, h);
		}

		public Vector3 ViewportToWorldPoint(Vector3 v) {
			Vector2 h = HalfSize(v.z);
			Vector3 local = new Vector3((v.x * 2f - 1f) * h.x, (v.y * 2f - 1f) * h.y, v.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 WorldToViewportPoint(Vector3 p) {
			Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			Vector2 h = HalfSize(local.z);
			return new Vector3(local.x / h.x * 0.5f + 0.5f, local.y / h.y * 0.5f + 0.5f, local.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 s) {
			Rect r = pixelRect;
			return new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z);
		}
		public Vector3 ViewportToScreenPoint(Vector3 v) {
			Rect r = pixelRect;
			return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
		// The ray starts on the near plane.
		public Ray ViewportPointToRay(Vector3 v) {
			Vector3 o = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
			return new Ray(o, orthographic ? transform.rotation * Vector3.forward : o - transform.position);
		}
		public Ray ScreenPointToRay(Vector3 s) { return ViewportPointToRay(ScreenToViewportPoint(s)); }
	}
}
