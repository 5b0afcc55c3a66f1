// Stand-in for the iTween library, which can't be had here: MoveTo, ScaleTo and RotateTo each add
// one iTween to the object, which animates it frame by frame while it is enabled; Stop and Hash.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeOutSine, easeOutExpo }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate }

	Kind kind;
	Hashtable args;
	Vector3 from, to;
	float time, elapsed;
	EaseType ease = EaseType.easeOutExpo;
	LoopType loop = LoopType.none;

	public static Hashtable Hash(params object[] pairs)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Add(target, Kind.Move, args);
	public static void ScaleTo(GameObject target, Hashtable args) => Add(target, Kind.Scale, args);
	public static void RotateTo(GameObject target, Hashtable args) => Add(target, Kind.Rotate, args);

	public static void Stop(GameObject target)
	{
		while (target.GetComponent<iTween>() is iTween tween) target.Remove(tween);
	}

	static void Add(GameObject target, Kind kind, Hashtable args)
	{
		var lower = new Hashtable();
		foreach (DictionaryEntry e in args) lower[((string)e.Key).ToLowerInvariant()] = e.Value;
		// The older tween still plays out this frame and is gone at its end.
		foreach (var old in target.components.OfType<iTween>().Where(t => t.kind == kind)) Destroy(old);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = lower;
	}

	Vector3 Current
	{
		get => kind == Kind.Move ? transform.position : kind == Kind.Scale ? transform.localScale : transform.eulerAngles;
		set
		{
			if (kind == Kind.Move) transform.position = value;
			else if (kind == Kind.Scale) transform.localScale = value;
			else transform.eulerAngles = value;
		}
	}

	float Number(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	/// <summary>
	/// Only position, x, y, z, easetype, looptype, speed and time are read. Other keys such as
	/// delay or oncomplete are ignored, unlike iTween, which honours them, and an easetype or
	/// looptype given as a string is ignored too.
	/// </summary>
	void Start()
	{
		from = Current;
		to = args["position"] is Vector3 p ? p : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		if (args["easetype"] is EaseType e) ease = e;
		if (args["looptype"] is LoopType l) loop = l;
		time = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1) : Number("time", 1);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = elapsed >= time - 1e-4f ? 1 : elapsed / time;
		Current = Vector3.Lerp(from, to, Ease(t));
		if (t < 1) return;
		if (loop == LoopType.none) { gameObject.Remove(this); return; }
		elapsed = 0;
		if (loop == LoopType.pingPong) (from, to) = (to, from);
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.linear: return t;
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutBack:
				const float s = 1.70158f;
				t -= 1;
				return t * t * ((s + 1) * t + s) + 1;
			default: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
		}
	}
}
