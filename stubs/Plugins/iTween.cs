// Stand-in for the iTween plug-in: MoveTo (world position) and ScaleTo (local scale) over `time`
// after `delay`, stepped through the engine's tween hook (linear; the ease type is ignored).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public static class iTween
{
	public enum EaseType
	{
		linear,
		spring
	}

	/// <summary>Pairs name, value, name, value... into a Hashtable, as iTween does.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(args.Length / 2);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		MoveTo(target, Hash("position", position, "time", time));
	}

	/// <summary>Keys: position (Vector3 or Transform), x, y, z, time (default 1), delay.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(moves, target, args, "position", t => t.position, (t, v) => t.position = v);
	}

	/// <summary>Keys: scale (Vector3 or Transform), x, y, z, time (default 1), delay.</summary>
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(scales, target, args, "scale", t => t.localScale, (t, v) => t.localScale = v);
	}

	// One running tween of each kind per object.
	class Tween
	{
		public Hashtable args;
		public float time, delay, elapsed;
		public bool started, done;
		public Vector3 from, to;
	}

	static readonly ConditionalWeakTable<GameObject, Tween> moves = new ConditionalWeakTable<GameObject, Tween>();
	static readonly ConditionalWeakTable<GameObject, Tween> scales = new ConditionalWeakTable<GameObject, Tween>();

	static void Launch(ConditionalWeakTable<GameObject, Tween> running, GameObject target, Hashtable args, string key,
		Func<Transform, Vector3> get, Action<Transform, Vector3> set)
	{
		Tween old;
		if (running.TryGetValue(target, out old) && !old.done)
		{
			// As iTween: an identical call (scripts issue one every frame) leaves the running
			// tween alone; a different one replaces it.
			if (SameArgs(old.args, args)) return;
			old.done = true;
		}
		Tween tw = new Tween();
		tw.args = args;
		tw.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		tw.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		running.AddOrUpdate(target, tw);

		Host.AddTween(dt =>
		{
			if (tw.done || target == null) return false;
			if (!target.activeInHierarchy) return true;   // iTween is a component: paused while inactive
			Transform t = target.transform;
			if (!tw.started)
			{
				if (tw.delay > 0f) { tw.delay -= dt; if (tw.delay > 0f) return true; dt = -tw.delay; }
				tw.started = true;
				tw.from = get(t);
				tw.to = Target(args, key, tw.from, get);
			}
			tw.elapsed += dt;
			if (tw.time > 0f && tw.elapsed < tw.time)
			{
				set(t, Vector3.Lerp(tw.from, tw.to, tw.elapsed / tw.time));
				return true;
			}
			set(t, tw.to);
			tw.done = true;
			return false;
		});
	}

	static Vector3 Target(Hashtable args, string key, Vector3 current, Func<Transform, Vector3> get)
	{
		Vector3 to = current;
		if (args.ContainsKey(key))
		{
			object v = args[key];
			if (v is Transform) to = get((Transform)v);
			else if (v is Vector3) to = (Vector3)v;
		}
		float x = args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : to.x;
		float y = args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : to.y;
		float z = args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : to.z;
		return new Vector3(x, y, z);
	}

	static bool SameArgs(Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count) return false;
		foreach (DictionaryEntry e in b)
		{
			if (!a.ContainsKey(e.Key)) return false;
			object va = a[e.Key];
			if (va == null ? e.Value != null : !va.Equals(e.Value)) return false;
		}
		return true;
	}
}
