// A small replacement for iTween, the third-party tweening script, with only what src/ calls. A tween
// is a component on its target that the frame loop drives in game time; a new tween of the same
// kind on a target replaces the one running there.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }

	private bool shake;
	private Vector3 from;
	private Vector3 to;
	private float time;
	private float delay;
	private float amount;
	private bool loop;
	private float begin = Time.time;
	private bool shaking;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	// Moves the target to "position" over "time" seconds ("islocal" moves its localPosition, which
	// is its position here).
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = Add(target, false, args);
		tween.from = target.transform.position;
		tween.to = (Vector3)args["position"];
	}

	// After "delay" seconds, shakes the target on y by up to "y" for "time" seconds, then puts it
	// back; with "loopType" LoopType.loop it does so again and again.
	public static void ShakePosition(GameObject target, Hashtable args)
	{
		iTween tween = Add(target, true, args);
		tween.delay = Convert.ToSingle(args["delay"] ?? 0f);
		tween.amount = Convert.ToSingle(args["y"]);
		tween.loop = LoopType.loop.Equals(args["loopType"]);
	}

	private static iTween Add(GameObject target, bool shake, Hashtable args)
	{
		foreach (var running in target.components.OfType<iTween>().Where(t => t.shake == shake).ToList())
			running.Stop();
		iTween tween = target.AddComponent<iTween>();
		tween.shake = shake;
		tween.time = Convert.ToSingle(args["time"]);
		return tween;
	}

	public void Update()
	{
		float elapsed = Time.time - begin;
		if (!shake)
		{
			// Ends in the frame in which a coroutine waiting as long from the same moment resumes.
			bool done = Time.time >= begin + time;
			transform.position = done ? to : from + (to - from) * (elapsed / time);
			if (done)
				Stop();
			return;
		}
		if (elapsed <= delay)
			return;
		if (!shaking)
			from = transform.position;
		shaking = true;
		float phase = elapsed - delay;
		if (phase < time)
		{
			transform.position = from + new Vector3(0, amount * (float)Math.Sin(phase * 40), 0);
			return;
		}
		if (!loop)
		{
			Stop();
			return;
		}
		transform.position = from;
		shaking = false;
		begin = Time.time;
	}

	// Puts a shaken target back and takes the tween off it.
	private void Stop()
	{
		if (shaking)
			transform.position = from;
		gameObject.components.Remove(this);
	}
}
