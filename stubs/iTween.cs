// Small working replacement for the iTween tweening library, written from the game's calls only:
// MoveTo (x, y, z of the position), ScaleTo (x, y of the scale), FadeTo (alpha of the GUITexture's
// colour) and PunchScale (a jolt of the scale that settles back), with time, delay, easeType and
// onComplete/onCompleteTarget. Each tween is a component that the frame loop updates; keys are
// read in any case.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutCubic, easeOutBack, easeOutExpo }

	string kind;
	Hashtable args;
	float startTime, time, delay;
	EaseType ease;
	bool begun;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale"); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "fade"); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, args, "punch"); }

	static void Launch(GameObject target, Hashtable args, string kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.startTime = Time.time;
		tween.time = tween.Arg("time", 1);
		tween.delay = tween.Arg("delay", 0);
		object ease = args["easeType"] ?? EaseType.easeOutExpo;
		tween.ease = ease is EaseType ? (EaseType)ease : (EaseType)Enum.Parse(typeof(EaseType), ease.ToString());
	}

	Vector3 Value
	{
		get
		{
			if (kind == "move") return transform.position;
			if (kind == "fade") return new Vector3(guiTexture.color.a, 0, 0);
			return transform.localScale;
		}
		set
		{
			if (kind == "move") transform.position = value;
			else if (kind == "fade") guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, value.x);
			else transform.localScale = value;
		}
	}

	float Arg(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	void Update()
	{
		float elapsed = Time.time - startTime - delay;
		if (elapsed < 0)
			return;
		if (!begun)
		{
			// The starting value is read when the delay has passed, as the tween begins.
			begun = true;
			from = Value;
			to = kind == "fade" ? new Vector3(Arg("alpha", from.x), 0, 0)
				: kind == "punch" ? new Vector3(Arg("x", 0), Arg("y", 0), Arg("z", 0))
				: new Vector3(Arg("x", from.x), Arg("y", from.y), Arg("z", from.z));
		}
		float t = time > 0 ? Math.Min(elapsed / time, 1) : 1;
		if (kind == "punch")
			Value = t < 1 ? from + to * (float)(Math.Sin(t * Math.PI * 4) * (1 - t)) : from;
		else
			Value = t < 1 ? from + (to - from) * Eased(t) : to;
		if (t < 1)
			return;
		enabled = false;
		object onComplete = args["onComplete"];
		if (onComplete != null)
			((args["onCompleteTarget"] as GameObject) ?? gameObject).SendMessage(onComplete.ToString());
	}

	float Eased(float t)
	{
		double u = t - 1;
		switch (ease)
		{
			case EaseType.easeOutCubic: return (float)(u * u * u + 1);
			case EaseType.easeOutBack: return (float)(1 + 2.70158 * u * u * u + 1.70158 * u * u);
			case EaseType.easeOutExpo: return (float)(1 - Math.Pow(2, -10 * t));
			default: return t;
		}
	}
}
