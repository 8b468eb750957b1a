// Replacement for the iTween plug-in, written from the scripts' calls; not iTween's code.
// MoveTo, ScaleTo and RotateTo add a running tween to the object that moves it to its target over
// "time" (1 s when absent) after "delay"; a new tween of the same kind replaces a running one.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	enum Kind { Move, Scale, Rotate }

	Kind kind;
	Hashtable args;
	float time, delay, elapsed;
	bool isLocal, ignoreTimeScale, begun, done;
	static readonly List<iTween> running = new List<iTween> ();
	Vector3 start, target;

	public static Hashtable Hash (params object[] pairs)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, Kind.Move, args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, Kind.Scale, args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, Kind.Rotate, args); }

	/// <summary>
	/// Only time, delay, the local and time-scale flags and the targets are read; iTween's
	/// oncomplete and looptype keys are ignored here, though iTween honours them.
	/// </summary>
	static void Launch (GameObject target, Kind kind, Hashtable args)
	{
		running.RemoveAll (old => !old);
		foreach (iTween old in running.FindAll (old => old.gameObject == target && old.kind == kind)) old.Finish ();
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number (args, "time", 1f);
		tween.delay = Number (args, "delay", 0f);
		tween.isLocal = Flag (args, "islocal") || Flag (args, "isLocal");
		tween.ignoreTimeScale = Flag (args, "ignoreTimeScale");
		running.Add (tween);
	}

	void Finish ()
	{
		running.Remove (this);
		done = true;
		Destroy (this);
	}

	static float Number (Hashtable args, string key, float fallback)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : fallback;
	}

	static bool Flag (Hashtable args, string key) { return args.ContainsKey (key) && (bool)args[key]; }

	Vector3 Current {
		get {
			if (kind == Kind.Move) return isLocal ? transform.localPosition : transform.position;
			if (kind == Kind.Scale) return transform.localScale;
			return transform.localRotation.eulerAngles;
		}
		set {
			if (kind == Kind.Move && isLocal) transform.localPosition = value;
			else if (kind == Kind.Move) transform.position = value;
			else if (kind == Kind.Scale) transform.localScale = value;
			else transform.localRotation = Quaternion.Euler (value);
		}
	}

	void Begin ()
	{
		begun = true;
		start = Current;
		string whole = kind == Kind.Move ? "position" : kind == Kind.Scale ? "scale" : "rotation";
		target = args.ContainsKey (whole) ? (Vector3)args[whole] : start;
		target.x = Number (args, "x", target.x);
		target.y = Number (args, "y", target.y);
		target.z = Number (args, "z", target.z);
	}

	void Update ()
	{
		if (done) return;
		elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) Begin ();
		// Progress here is always linear; iTween itself shapes it by easetype, whose default is
		// easeOutExpo.
		float f = time > 0f ? Math.Min (1f, (elapsed - delay) / time) : 1f;
		Current = start + (target - start) * f;
		if (f >= 1f) Finish ();
	}
}
