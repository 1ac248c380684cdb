// Stand-in for the iTween tweening plugin: the static calls this game makes; each tween is an iTween component on its object, advanced every frame.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, pingPong }

	public enum EaseType {
		linear, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeOutQuart, easeOutSine, easeInOutSine,
		easeOutExpo, easeInBack, easeOutBack, easeOutBounce, easeInOutBounce, easeOutElastic
	}

	// Move/Rotate/Scale/Paint go from start to end; the *Add kinds and Punch add amount to whatever the transform is.
	enum Kind { Move, MoveAdd, Rotate, RotateAdd, Scale, Paint, Punch }

	Kind kind;
	Hashtable args;
	bool from, local, world, realtime, started, reverse, stopped;
	Vector3 start, end, amount;
	Color cstart, cend;
	float time = 1, delay, percent, applied, lastReal;
	Func<float, float, float, float> ease = easeOutExpo;
	LoopType loop = LoopType.none;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	// The plugin needed a warm-up call on an active object; tweens here need none.
	public static void Init(GameObject target) { }

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, true); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveAdd, false); }
	public static void MoveAdd(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveAdd, false); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate, false); }
	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateAdd, false); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, false); }
	public static void ColorFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Paint, true); }

	/// <summary>Shakes the rotation by amount (degrees, local axes), dying out over time and ending where it began.</summary>
	public static void PunchRotation(GameObject target, Vector3 amount, float time)
	{
		Launch(target, Hash("amount", amount, "time", time), Kind.Punch, false);
	}

	public static void Stop(GameObject target)
	{
		if (!target) return;
		foreach (iTween tw in target.GetComponents<iTween>()) {
			tw.stopped = true;
			Destroy(tw);
		}
	}

	static void Launch(GameObject target, Hashtable args, Kind kind, bool from)
	{
		if (!target) return;
		iTween tw = target.AddComponent<iTween>();
		tw.kind = kind;
		tw.args = args;
		tw.from = from;
		if (args.Contains("time")) tw.time = Float(args["time"]);
		if (args.Contains("delay")) tw.delay = Float(args["delay"]);
		if (args.Contains("easetype")) tw.ease = Ease(Parse<EaseType>(args["easetype"]));
		if (args.Contains("looptype")) tw.loop = Parse<LoopType>(args["looptype"]);
		tw.local = args.Contains("islocal") && Convert.ToBoolean(args["islocal"]);
		tw.world = args.Contains("space") && Parse<Space>(args["space"]) == Space.World;
		tw.realtime = args.Contains("ignoretimescale") && Convert.ToBoolean(args["ignoretimescale"]);
		tw.lastReal = Time.realtimeSinceStartup;
		// A From tween puts the object at the given value at once, also while its delay runs.
		if (from) tw.Begin();
	}

	// Reads the start and end values when the tween starts (after its delay, or at once for From).
	void Begin()
	{
		started = true;
		Transform tr = transform;
		switch (kind) {
		case Kind.Move:
			start = local ? tr.localPosition : tr.position;
			end = Target("position", start);
			break;
		case Kind.Rotate:
			start = local ? tr.localEulerAngles : tr.eulerAngles;
			end = Target("rotation", start);
			// The shortest way round on each axis.
			end = new Vector3(start.x + Mathf.DeltaAngle(start.x, end.x), start.y + Mathf.DeltaAngle(start.y, end.y),
				start.z + Mathf.DeltaAngle(start.z, end.z));
			break;
		case Kind.Scale:
			start = tr.localScale;
			end = Target("scale", start);
			break;
		case Kind.Paint:
			Renderer r = renderer;
			if (!r) {
				stopped = true;
				Destroy(this);
				return;
			}
			cstart = r.material.color;
			cend = args["color"] is Color c ? c : cstart;
			if (args.Contains("r")) cend.r = Float(args["r"]);
			if (args.Contains("g")) cend.g = Float(args["g"]);
			if (args.Contains("b")) cend.b = Float(args["b"]);
			if (args.Contains("a")) cend.a = Float(args["a"]);
			break;
		default:
			amount = Target("amount", Vector3.zero);
			break;
		}
		if (from) {
			(start, end) = (end, start);
			(cstart, cend) = (cend, cstart);
			Apply(0);
		}
		if (args.Contains("speed")) {
			float speed = Float(args["speed"]);
			float dist = kind == Kind.MoveAdd || kind == Kind.RotateAdd ? amount.magnitude : (end - start).magnitude;
			if (speed > 0) time = dist / speed;
		}
	}

	// A Vector3 or Transform under key, then the single axes x/y/z over it.
	Vector3 Target(string key, Vector3 v)
	{
		object o = args[key];
		if (o is Vector3 given) v = given;
		else if (o is Transform t) v = key == "scale" ? t.localScale : key == "rotation" ? (local ? t.localEulerAngles : t.eulerAngles)
			: (local ? t.localPosition : t.position);
		if (args.Contains("x")) v.x = Float(args["x"]);
		if (args.Contains("y")) v.y = Float(args["y"]);
		if (args.Contains("z")) v.z = Float(args["z"]);
		return v;
	}

	void Update()
	{
		if (stopped) return;
		float dt = Time.deltaTime;
		if (realtime) {
			float now = Time.realtimeSinceStartup;
			dt = now - lastReal;
			lastReal = now;
		}
		if (delay > 0) {
			delay -= dt;
			if (delay > 0) return;
			dt = -delay;
		}
		if (!started) Begin();
		if (stopped) return;

		float step = time > 0 ? dt / time : 1;
		bool done = false;
		percent += reverse ? -step : step;
		if (percent >= 1 && !reverse) {
			if (loop == LoopType.pingPong) {
				percent = Mathf.Max(0, 2 - percent);
				reverse = true;
			} else {
				percent = 1;
				done = true;
			}
		} else if (percent <= 0 && reverse) {
			percent = Mathf.Min(1, -percent);
			reverse = false;
		}
		Apply(percent);
		if (done) Complete();
	}

	void Apply(float p)
	{
		float e = kind == Kind.Punch ? Punch(p) : p <= 0 ? 0 : p >= 1 ? 1 : ease(0, 1, p);
		Transform tr = transform;
		Vector3 v = start + (end - start) * e;
		Vector3 delta = amount * (e - applied);
		applied = e;
		switch (kind) {
		case Kind.Move:
			if (local) tr.localPosition = v;
			else tr.position = v;
			break;
		case Kind.Rotate:
			if (local) tr.localEulerAngles = v;
			else tr.eulerAngles = v;
			break;
		case Kind.Scale:
			tr.localScale = v;
			break;
		case Kind.Paint:
			renderer.material.color = new Color(cstart.r + (cend.r - cstart.r) * e, cstart.g + (cend.g - cstart.g) * e,
				cstart.b + (cend.b - cstart.b) * e, cstart.a + (cend.a - cstart.a) * e);
			break;
		case Kind.MoveAdd:
			tr.position = tr.position + (world ? delta : tr.rotation * delta);
			break;
		default:
			if (world) tr.rotation = Quaternion.Euler(delta) * tr.rotation;
			else tr.localRotation = tr.localRotation * Quaternion.Euler(delta);
			break;
		}
	}

	void Complete()
	{
		stopped = true;
		GameObject target = args["oncompletetarget"] as GameObject;
		if (!target) target = gameObject;
		Destroy(this);
		if (!args.Contains("oncomplete") || !target) return;
		string method = (string)args["oncomplete"];
		if (args.Contains("oncompleteparams")) target.SendMessage(method, args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
		else target.SendMessage(method, SendMessageOptions.DontRequireReceiver);
	}

	static float Float(object o) { return Convert.ToSingle(o, CultureInfo.InvariantCulture); }

	// An enum value, or its name as a string.
	static T Parse<T>(object o) where T : struct, Enum { return o is T t ? t : Enum.Parse<T>(o.ToString(), true); }

	static Func<float, float, float, float> Ease(EaseType type)
	{
		switch (type) {
		case EaseType.linear: return linear;
		case EaseType.easeInOutQuad: return easeInOutQuad;
		case EaseType.easeInCubic: return easeInCubic;
		case EaseType.easeOutCubic: return easeOutCubic;
		case EaseType.easeInOutCubic: return easeInOutCubic;
		case EaseType.easeOutQuart: return easeOutQuart;
		case EaseType.easeOutSine: return easeOutSine;
		case EaseType.easeInOutSine: return easeInOutSine;
		case EaseType.easeInBack: return easeInBack;
		case EaseType.easeOutBack: return easeOutBack;
		case EaseType.easeOutBounce: return easeOutBounce;
		case EaseType.easeInOutBounce: return easeInOutBounce;
		case EaseType.easeOutElastic: return easeOutElastic;
		default: return easeOutExpo;
		}
	}

	// Decaying shake: three swings, starting and ending at 0.
	static float Punch(float v) { return v <= 0 || v >= 1 ? 0 : MathF.Sin(v * MathF.PI * 6) * (1 - v); }

	// Easing curves (Penner): the value between start and end at fraction value (0..1).
	public static float linear(float start, float end, float value) { return start + (end - start) * value; }

	public static float easeInOutQuad(float start, float end, float value)
	{
		float d = end - start;
		value *= 2;
		if (value < 1) return start + d / 2 * value * value;
		value -= 1;
		return start - d / 2 * (value * (value - 2) - 1);
	}

	public static float easeInCubic(float start, float end, float value) { return start + (end - start) * value * value * value; }

	public static float easeOutCubic(float start, float end, float value)
	{
		value -= 1;
		return start + (end - start) * (value * value * value + 1);
	}

	public static float easeInOutCubic(float start, float end, float value)
	{
		float d = end - start;
		value *= 2;
		if (value < 1) return start + d / 2 * value * value * value;
		value -= 2;
		return start + d / 2 * (value * value * value + 2);
	}

	public static float easeOutQuart(float start, float end, float value)
	{
		value -= 1;
		return start - (end - start) * (value * value * value * value - 1);
	}

	public static float easeOutSine(float start, float end, float value) { return start + (end - start) * MathF.Sin(value * MathF.PI / 2); }

	public static float easeInOutSine(float start, float end, float value) { return start - (end - start) / 2 * (MathF.Cos(MathF.PI * value) - 1); }

	public static float easeOutExpo(float start, float end, float value) { return start + (end - start) * (1 - MathF.Pow(2, -10 * value)); }

	const float Back = 1.70158f;

	public static float easeInBack(float start, float end, float value) { return start + (end - start) * value * value * ((Back + 1) * value - Back); }

	public static float easeOutBack(float start, float end, float value)
	{
		value -= 1;
		return start + (end - start) * (value * value * ((Back + 1) * value + Back) + 1);
	}

	public static float easeOutBounce(float start, float end, float value)
	{
		float d = end - start;
		if (value < 1 / 2.75f) return start + d * 7.5625f * value * value;
		if (value < 2 / 2.75f) {
			value -= 1.5f / 2.75f;
			return start + d * (7.5625f * value * value + .75f);
		}
		if (value < 2.5f / 2.75f) {
			value -= 2.25f / 2.75f;
			return start + d * (7.5625f * value * value + .9375f);
		}
		value -= 2.625f / 2.75f;
		return start + d * (7.5625f * value * value + .984375f);
	}

	public static float easeInOutBounce(float start, float end, float value)
	{
		float d = end - start;
		if (value < .5f) return start + (d - easeOutBounce(0, d, 1 - value * 2)) * .5f;
		return start + easeOutBounce(0, d, value * 2 - 1) * .5f + d * .5f;
	}

	public static float easeOutElastic(float start, float end, float value)
	{
		const float period = .3f;
		if (value <= 0) return start;
		if (value >= 1) return end;
		return end + (end - start) * MathF.Pow(2, -10 * value) * MathF.Sin((value - period / 4) * 2 * MathF.PI / period);
	}
}
