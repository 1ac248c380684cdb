// Stand-in for the Unity engine: plain physics (bounds overlaps, ray tests, velocity and gravity; no solver).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine {

public enum ForceMode { Force, Impulse }
public enum RigidbodyInterpolation { None, Interpolate }
public enum CollisionDetectionMode { Discrete, Continuous }
[Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

public class Rigidbody : Component {
	Vector3 v, w;
	bool sleeping;
	public Vector3 velocity { get { return v; } set { v = value; if (value.sqrMagnitude > 0) sleeping = false; } }
	public Vector3 angularVelocity { get { return w; } set { w = value; if (value.sqrMagnitude > 0) sleeping = false; } }
	public float mass { get; set; } = 1;
	public bool useGravity { get; set; } = true;
	public bool isKinematic { get; set; }
	public bool freezeRotation { get; set; }
	public RigidbodyInterpolation interpolation { get; set; }
	public CollisionDetectionMode collisionDetectionMode { get; set; }
	public Vector3 position { get { return transform.position; } set { transform.position = value; } }
	public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
	internal bool awake { get { return !sleeping; } }

	// Forces act at once over one fixed step, as Unity applies them at the next step.
	static Vector3 Change(Vector3 f, ForceMode mode, float mass) {
		switch (mode) {
			case ForceMode.Force: return f * (Time.fixedDeltaTime / mass);
			case ForceMode.Impulse: return f / mass;
			default: return f;
		}
	}
	public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) {
		if (isKinematic) return;
		sleeping = false;
		v += Change(force, mode, Mathf.Max(mass, 1e-6f));
	}
	public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) {
		if (isKinematic) return;
		sleeping = false;
		w += Change(torque, mode, Mathf.Max(mass, 1e-6f));
		if (w.magnitude > 7) w = w.normalized * 7; // Unity's default maxAngularVelocity
	}
	public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0, ForceMode mode = ForceMode.Force) {
		Vector3 p = transform.position;
		float dist = (p - explosionPosition).magnitude;
		if (explosionRadius > 0 && dist > explosionRadius) return;
		float k = explosionRadius > 0 ? 1 - dist / explosionRadius : 1;
		Vector3 dir = p - (explosionPosition - Vector3.up * upwardsModifier);
		dir = dir.sqrMagnitude < 1e-12f ? Vector3.up : dir.normalized;
		Vector3 v0 = v;
		AddForce(dir * (explosionForce * k), mode);
		Turn(v - v0);
	}
	// Sets the body turning about the horizontal axis across a push, as a blow off its centre would.
	internal void Turn(Vector3 push) { angularVelocity += Vector3.Cross(Vector3.up, push); }
	public void MovePosition(Vector3 position) { transform.position = position; }
	public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
	public void Sleep() { sleeping = true; v = Vector3.zero; w = Vector3.zero; }
	public void WakeUp() { sleeping = false; }
}

public class Collider : Component {
	public bool enabled { get; set; } = true;
	public bool isTrigger { get; set; }
	public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

	public Rigidbody attachedRigidbody {
		get {
			for (Transform t = transform; t != null; t = t.parent) {
				Rigidbody rb = t.GetComponent<Rigidbody>();
				if (rb != null) return rb;
			}
			return null;
		}
	}

	public Vector3 ClosestPointOnBounds(Vector3 position) { return Physics.Closest(bounds, position); }

	// Ray test in world space: distance along the (unit) direction and the surface normal.
	internal virtual bool RayTest(Ray ray, out float t, out Vector3 normal) {
		Bounds b = bounds;
		return Physics.Slab(ray.origin, ray.direction, b.min, b.max, out t, out normal);
	}

	// Ray test against the box (c, s) in this collider's local space.
	internal bool LocalBoxRay(Ray ray, Vector3 c, Vector3 s, out float t, out Vector3 normal) {
		Vector3 lo = transform.InverseTransformPoint(ray.origin);
		Vector3 ld = transform.InverseTransformPoint(ray.origin + ray.direction) - lo;
		t = 0; normal = Vector3.zero;
		if (!float.IsFinite(lo.x + lo.y + lo.z + ld.x + ld.y + ld.z)) return false;
		Vector3 e = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)) * 0.5f;
		Vector3 n;
		if (!Physics.Slab(lo, ld, c - e, c + e, out t, out n)) return false;
		normal = (transform.rotation * n).normalized;
		return true;
	}

	// World bounds of the local box (c, s) under this transform's rotation and scale.
	internal Bounds WorldBox(Vector3 c, Vector3 s) {
		Vector3 ls = transform.lossyScale;
		Quaternion r = transform.rotation;
		Vector3 ax = r * new Vector3(s.x * ls.x * 0.5f, 0, 0);
		Vector3 ay = r * new Vector3(0, s.y * ls.y * 0.5f, 0);
		Vector3 az = r * new Vector3(0, 0, s.z * ls.z * 0.5f);
		Vector3 e = new Vector3(Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
			Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y), Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
		return new Bounds(transform.TransformPoint(c), e * 2);
	}

	// Local bounds of the object's mesh, which a new collider fits, as in Unity.
	internal bool LocalMeshBounds(out Bounds b) {
		MeshFilter mf = GetComponent<MeshFilter>();
		b = mf != null && mf.sharedMesh != null ? mf.sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.one);
		return mf != null && mf.sharedMesh != null;
	}
}

public class BoxCollider : Collider {
	Vector3 c, s = Vector3.one;
	bool fitted;
	void Fit() { if (fitted) return; fitted = true; Bounds b; if (LocalMeshBounds(out b)) { c = b.center; s = b.size; } }
	public Vector3 center { get { Fit(); return c; } set { Fit(); c = value; } }
	public Vector3 size { get { Fit(); return s; } set { Fit(); s = value; } }
	public override Bounds bounds { get { return WorldBox(center, size); } }
	internal override bool RayTest(Ray ray, out float t, out Vector3 normal) { return LocalBoxRay(ray, center, size, out t, out normal); }
}

public class SphereCollider : Collider {
	Vector3 c;
	float r = 0.5f;
	bool fitted;
	void Fit() {
		if (fitted) return;
		fitted = true;
		Bounds b;
		if (LocalMeshBounds(out b)) { c = b.center; r = Mathf.Max(b.extents.x, Mathf.Max(b.extents.y, b.extents.z)); }
	}
	public Vector3 center { get { Fit(); return c; } set { Fit(); c = value; } }
	public float radius { get { Fit(); return r; } set { Fit(); r = value; } }
	internal Vector3 worldCenter { get { return transform.TransformPoint(center); } }
	internal float worldRadius {
		get { Vector3 s = transform.lossyScale; return Mathf.Abs(radius) * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); }
	}
	public override Bounds bounds { get { float wr = worldRadius; return new Bounds(worldCenter, new Vector3(wr, wr, wr) * 2); } }
	internal override bool RayTest(Ray ray, out float t, out Vector3 normal) {
		Vector3 wc = worldCenter, oc = ray.origin - wc;
		float wr = worldRadius, b = Vector3.Dot(oc, ray.direction), cc = oc.sqrMagnitude - wr * wr, disc = b * b - cc;
		t = 0; normal = Vector3.zero;
		if (cc < 0 || disc < 0) return false; // origin inside, or a miss
		t = -b - Mathf.Sqrt(disc);
		if (t < 0) return false;
		normal = (ray.origin + ray.direction * t - wc).normalized;
		return true;
	}
}

public class MeshCollider : Collider {
	public override Bounds bounds { get { Bounds b; LocalMeshBounds(out b); return WorldBox(b.center, b.size); } }
	internal override bool RayTest(Ray ray, out float t, out Vector3 normal) { Bounds b; LocalMeshBounds(out b); return LocalBoxRay(ray, b.center, b.size, out t, out normal); }
}

public class CharacterController : Collider {
	float fallSpeed;
	public float height { get; set; } = 2;
	public float radius { get; set; } = 0.5f;
	public Vector3 center { get; set; }
	public bool isGrounded { get; private set; }

	// An upright capsule; its bounds ignore the rotation, as in Unity.
	public override Bounds bounds {
		get {
			Vector3 s = transform.lossyScale;
			float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.z));
			float h = Mathf.Max(height * Mathf.Abs(s.y), 2 * r);
			return new Bounds(transform.TransformPoint(center), new Vector3(2 * r, h, 2 * r));
		}
	}

	// Moves axis by axis (up, sides, down), stopping at the faces of non-trigger colliders it runs
	// into, and sends OnControllerColliderHit for each.
	public CollisionFlags Move(Vector3 motion) {
		const float eps = 1e-4f;
		List<Collider> others = new List<Collider>();
		foreach (Object o in Object.FindObjectsOfType(typeof(Collider))) {
			Collider col = (Collider)o;
			if (col == this || !col.enabled || col.isTrigger || Physics.IgnoredLayers(gameObject.layer, col.gameObject.layer)) continue;
			bool own = false;
			for (Transform t = col.transform; t != null && !own; t = t.parent) own = t == transform;
			if (!own) others.Add(col);
		}
		CollisionFlags flags = CollisionFlags.None;
		List<ControllerColliderHit> hits = new List<ControllerColliderHit>();
		int[] order = motion.y > 0 ? new[] { 1, 0, 2 } : new[] { 0, 2, 1 };
		foreach (int axis in order) {
			float d = motion[axis];
			if (d == 0) continue;
			float dir = d > 0 ? 1 : -1;
			Bounds b = bounds;
			Vector3 moved = b.center;
			moved[axis] += d;
			Bounds mb = new Bounds(moved, b.size);
			List<Collider> blocking = new List<Collider>();
			List<float> stops = new List<float>();
			foreach (Collider col in others) {
				Bounds ob = col.bounds;
				if (Physics.Overlap(b, ob, eps) || !Physics.Overlap(mb, ob, eps)) continue;
				float stop = dir > 0 ? ob.min[axis] - b.max[axis] : ob.max[axis] - b.min[axis];
				blocking.Add(col);
				stops.Add(stop);
				d = dir > 0 ? Mathf.Max(0, Mathf.Min(d, stop)) : Mathf.Min(0, Mathf.Max(d, stop));
			}
			Vector3 n = Vector3.zero;
			n[axis] = -dir;
			for (int i = 0; i < blocking.Count; i++) {
				if (dir * stops[i] > dir * d + eps) continue; // not the face it stopped at
				hits.Add(new ControllerColliderHit(blocking[i], n));
				flags |= axis != 1 ? CollisionFlags.Sides : dir < 0 ? CollisionFlags.Below : CollisionFlags.Above;
			}
			Vector3 pos = transform.position;
			pos[axis] += d;
			transform.position = pos;
		}
		isGrounded = (flags & CollisionFlags.Below) != 0;
		foreach (ControllerColliderHit h in hits)
			gameObject.SendMessage("OnControllerColliderHit", h, SendMessageOptions.DontRequireReceiver);
		return flags;
	}

	// Horizontal speed per second, with gravity of its own.
	public bool SimpleMove(Vector3 speed) {
		float dt = Time.deltaTime;
		fallSpeed = isGrounded ? Physics.gravity.y * dt : fallSpeed + Physics.gravity.y * dt;
		Move(new Vector3(speed.x * dt, fallSpeed * dt, speed.z * dt));
		return isGrounded;
	}
}

public class ControllerColliderHit {
	internal ControllerColliderHit(Collider col, Vector3 n) {
		collider = col; normal = n;
	}
	public Collider collider { get; private set; }
	public GameObject gameObject { get { return collider.gameObject; } }
	public Vector3 normal { get; private set; }
}

public struct ContactPoint {
	public Vector3 normal { get; internal set; }
}

// What one side of a contact is told about the other side.
public class Collision {
	public Collider collider { get; internal set; }
	public GameObject gameObject { get { return collider.gameObject; } }
	public ContactPoint[] contacts { get; internal set; }
}

public struct RaycastHit {
	public Collider collider { get; set; }
	public Vector3 point { get; set; }
	public float distance { get; set; }
	public Transform transform { get { return collider != null ? collider.transform : null; } }
}

public static class Physics {
	public const int IgnoreRaycastLayer = 1 << 2;
	public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
	public const int AllLayers = -1;
	public static Vector3 gravity = new Vector3(0, -9.81f, 0);

	static readonly uint[] ignored = new uint[32];
	static Dictionary<(Collider, Collider), bool> pairs = new Dictionary<(Collider, Collider), bool>(new PairComparer());

	public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) {
		if ((uint)layer1 > 31 || (uint)layer2 > 31) { Debug.LogError("Layer numbers must be between 0 and 31"); return; }
		if (ignore) { ignored[layer1] |= 1u << layer2; ignored[layer2] |= 1u << layer1; }
		else { ignored[layer1] &= ~(1u << layer2); ignored[layer2] &= ~(1u << layer1); }
	}
	internal static bool IgnoredLayers(int a, int b) { return (ignored[a] & (1u << b)) != 0; }

	internal static void Reset() {
		pairs.Clear();
		Array.Clear(ignored, 0, ignored.Length);
		gravity = new Vector3(0, -9.81f, 0);
	}

	static List<Collider> Live(int mask) {
		List<Collider> list = new List<Collider>();
		foreach (Object o in Object.FindObjectsOfType(typeof(Collider))) {
			Collider c = (Collider)o;
			if (c.enabled && ((1 << c.gameObject.layer) & mask) != 0) list.Add(c);
		}
		return list;
	}

	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) {
		hitInfo = default(RaycastHit);
		Ray r = new Ray(ray.origin, ray.direction.normalized);
		bool found = false;
		foreach (Collider c in Live(layerMask)) {
			float t;
			Vector3 n;
			if (!c.RayTest(r, out t, out n) || t > distance || (found && t >= hitInfo.distance)) continue;
			hitInfo = new RaycastHit { collider = c, point = r.origin + r.direction * t, distance = t };
			found = true;
		}
		return found;
	}

	public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers) {
		List<Collider> list = new List<Collider>();
		foreach (Collider c in Live(layerMask)) {
			SphereCollider s = c as SphereCollider;
			bool hit = s != null ? (s.worldCenter - position).magnitude <= radius + s.worldRadius
				: (Closest(c.bounds, position) - position).magnitude <= radius;
			if (hit) list.Add(c);
		}
		return list.ToArray();
	}

	// One fixed step: move the bodies, then report the overlaps.
	internal static void Simulate(float dt) {
		foreach (Object o in Object.FindObjectsOfType(typeof(Rigidbody))) {
			Rigidbody rb = (Rigidbody)o;
			if (rb.isKinematic || !rb.awake) continue;
			Vector3 v = rb.velocity;
			if (rb.useGravity) rb.velocity = v = v + gravity * dt;
			Transform t = rb.transform;
			t.position = t.position + v * dt;
			Vector3 w = rb.angularVelocity;
			if (!rb.freezeRotation && w.sqrMagnitude > 0)
				t.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w.normalized) * t.rotation;
		}

		List<Collider> cols = Live(AllLayers);
		int n = cols.Count;
		Bounds[] bs = new Bounds[n];
		Rigidbody[] rbs = new Rigidbody[n];
		for (int i = 0; i < n; i++) { bs[i] = cols[i].bounds; rbs[i] = cols[i].attachedRigidbody; }
		Dictionary<(Collider, Collider), bool> now = new Dictionary<(Collider, Collider), bool>(new PairComparer());
		List<(int, int, bool, bool)> events = new List<(int, int, bool, bool)>();
		for (int i = 0; i < n; i++) {
			for (int j = i + 1; j < n; j++) {
				Collider a = cols[i], b = cols[j];
				if (a.gameObject == b.gameObject || (rbs[i] != null && rbs[i] == rbs[j])) continue;
				if (IgnoredLayers(a.gameObject.layer, b.gameObject.layer) || !Overlap(bs[i], bs[j], 0)) continue;
				bool trigger = a.isTrigger || b.isTrigger;
				bool body = trigger ? rbs[i] != null || rbs[j] != null || a is CharacterController || b is CharacterController
					: Dynamic(a, rbs[i]) || Dynamic(b, rbs[j]);
				if (!body) continue;
				bool was, known = pairs.TryGetValue((a, b), out was) || pairs.TryGetValue((b, a), out was);
				now[(a, b)] = trigger;
				events.Add((i, j, trigger, known && was == trigger));
			}
		}
		List<(Collider, Collider)> gone = new List<(Collider, Collider)>();
		foreach (KeyValuePair<(Collider, Collider), bool> p in pairs)
			if (p.Value && !now.ContainsKey(p.Key) && !now.ContainsKey((p.Key.Item2, p.Key.Item1))) gone.Add(p.Key);
		pairs = now;
		// Trigger pairs that stopped overlapping: OnTriggerExit to both, when both are still there.
		foreach ((Collider a, Collider b) in gone) {
			if (a == null || b == null) continue;
			Send(a, a.attachedRigidbody, "OnTriggerExit", b);
			Send(b, b.attachedRigidbody, "OnTriggerExit", a);
		}
		foreach ((int i, int j, bool trigger, bool stay) in events) {
			Collider a = cols[i], b = cols[j];
			if (a == null || b == null) continue;
			if (trigger) {
				string msg = stay ? "OnTriggerStay" : "OnTriggerEnter";
				Send(a, rbs[i], msg, b);
				Send(b, rbs[j], msg, a);
			}
			else {
				if (!stay) Knock(rbs[i], rbs[j]);
				string msg = stay ? "OnCollisionStay" : "OnCollisionEnter";
				Send(a, rbs[i], msg, Contact(bs[i], b, bs[j]));
				Send(b, rbs[j], msg, Contact(bs[j], a, bs[i]));
			}
		}
	}

	// The least response to a new contact: a moving body gives a non-kinematic one it strikes half its
	// velocity, and sets it turning. The striker goes on as it was.
	static void Knock(Rigidbody a, Rigidbody b) {
		if (a == null || b == null) return;
		Vector3 va = a.velocity, vb = b.velocity;
		if (!b.isKinematic && va.sqrMagnitude > 0) { b.velocity += va * 0.5f; b.Turn(va * 0.5f); }
		if (!a.isKinematic && vb.sqrMagnitude > 0) { a.velocity += vb * 0.5f; a.Turn(vb * 0.5f); }
	}

	static bool Dynamic(Collider c, Rigidbody rb) { return (rb != null && !rb.isKinematic) || c is CharacterController; }

	// The message goes to the collider's object and, if different, its rigidbody's object.
	static void Send(Collider c, Rigidbody rb, string msg, object arg) {
		GameObject go = c.gameObject;
		go.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
		if (rb != null && rb.gameObject != go) rb.gameObject.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
	}

	// The Collision that self (bounds sb) is told: one contact, its normal along the axis of least
	// overlap, pointing from other to self.
	static Collision Contact(Bounds sb, Collider other, Bounds ob) {
		Vector3 lo = Vector3.Max(sb.min, ob.min), hi = Vector3.Min(sb.max, ob.max), normal = Vector3.zero;
		float best = float.PositiveInfinity;
		for (int i = 0; i < 3; i++) {
			float depth = hi[i] - lo[i];
			if (depth >= best) continue;
			best = depth;
			normal = Vector3.zero;
			normal[i] = sb.center[i] >= ob.center[i] ? 1 : -1;
		}
		ContactPoint cp = new ContactPoint { normal = normal };
		return new Collision { collider = other, contacts = new[] { cp } };
	}

	internal static bool Overlap(Bounds a, Bounds b, float eps) {
		Vector3 d = a.center - b.center, e = a.extents + b.extents;
		return Mathf.Abs(d.x) < e.x - eps && Mathf.Abs(d.y) < e.y - eps && Mathf.Abs(d.z) < e.z - eps;
	}

	internal static Vector3 Closest(Bounds b, Vector3 p) {
		return Vector3.Min(Vector3.Max(p, b.min), b.max);
	}

	// Ray (origin o, direction d) against the box min..max: entry distance and face normal. An origin
	// inside the box is no hit, as in Unity.
	internal static bool Slab(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float t, out Vector3 normal) {
		float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
		t = 0; normal = Vector3.zero;
		for (int i = 0; i < 3; i++) {
			float oi = o[i], di = d[i], a = min[i], b = max[i];
			if (Mathf.Abs(di) < 1e-12f) { if (oi < a || oi > b) return false; continue; }
			float t1 = (a - oi) / di, t2 = (b - oi) / di, side = -1;
			if (t1 > t2) { float s = t1; t1 = t2; t2 = s; side = 1; }
			if (t1 > tmin) { tmin = t1; normal = Vector3.zero; normal[i] = side; }
			if (t2 < tmax) tmax = t2;
		}
		t = tmin;
		return tmin <= tmax && tmin >= 0;
	}

	// Pairs by identity, whatever Object's equality says about destroyed ones.
	class PairComparer : IEqualityComparer<(Collider, Collider)> {
		public bool Equals((Collider, Collider) a, (Collider, Collider) b) { return ReferenceEquals(a.Item1, b.Item1) && ReferenceEquals(a.Item2, b.Item2); }
		public int GetHashCode((Collider, Collider) p) { return RuntimeHelpers.GetHashCode(p.Item1) * 31 + RuntimeHelpers.GetHashCode(p.Item2); }
	}
}
}
