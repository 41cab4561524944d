// Stand-in for iTween, the tweening library the scripts call: tweens that really run over the
// engine stand-in's frames (value, move and camera fade), with linear or easeOutBounce easing.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
	class Tween
	{
		public GameObject target;
		public Hashtable args;
		public float time, delay, elapsed;
		public Action<float> step;
	}

	static List<Tween> tweens = new List<Tween>();
	static Texture2D fadeTexture;
	static float fadeAlpha;

	static float Get(Hashtable args, string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	static void Add(GameObject target, Hashtable args, Action<float> step)
	{
		tweens.Add(new Tween { target = target, args = args, step = step, time = Get(args, "time", 1), delay = Get(args, "delay", 0) });
	}

	/// <summary>Sends each frame's value to onupdate on onupdatetarget.</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		float from = Get(args, "from", 0), to = Get(args, "to", 0);
		GameObject receiver = (GameObject)(args["onupdatetarget"] ?? target);
		Add(target, args, t => { if (args.ContainsKey("onupdate")) receiver.SendMessage((string)args["onupdate"], from + (to - from) * t); });
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Vector3 from = target.transform.position;
		Add(target, new Hashtable { { "time", time } }, t => target.transform.position = from + (position - from) * t);
	}

	/// <summary>Places the object at the given x, y or z at once and moves it back to where it was.</summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Vector3 to = target.transform.position;
		Vector3 from = new Vector3(Get(args, "x", to.x), Get(args, "y", to.y), Get(args, "z", to.z));
		target.transform.position = from;
		Add(target, args, t => target.transform.position = from + (to - from) * t);
	}

	public static void CameraFadeAdd(Texture2D texture) { fadeTexture = texture; }

	/// <summary>The full-screen texture's alpha goes from amount to 0 over time.</summary>
	public static void CameraFadeFrom(Hashtable args)
	{
		float amount = Get(args, "amount", 1);
		Add(null, args, t => fadeAlpha = amount * (1 - t));
	}

	internal static void Reset()
	{
		tweens.Clear();
		fadeAlpha = 0;
	}

	internal static void Update()
	{
		foreach (Tween tween in tweens.ToArray())
		{
			tween.elapsed += Time.deltaTime;
			if (tween.elapsed < tween.delay)
				continue;
			float t = tween.time > 0 ? Math.Min(1, (tween.elapsed - tween.delay) / tween.time) : 1;
			tween.step((string)tween.args["easetype"] == "easeOutBounce" ? Bounce(t) : t);
			if (t < 1)
				continue;
			tweens.Remove(tween);
			if (tween.args.ContainsKey("oncomplete"))
				((GameObject)(tween.args["oncompletetarget"] ?? tween.target)).SendMessage((string)tween.args["oncomplete"], tween.args["oncompleteparams"]);
		}
		if (fadeAlpha > 0)
			GUI.drawn.Add("CameraFade " + fadeTexture + " alpha " + fadeAlpha.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
	}

	static float Bounce(float t)
	{
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
