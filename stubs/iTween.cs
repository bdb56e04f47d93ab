// Stand-in for the iTween plug-in: MoveTo, ScaleTo, RotateTo and FadeTo, each a MonoBehaviour added to
// its target that waits "delay", runs linearly over "time" to the x/y/z/alpha given, then removes itself.
// A tween that starts stops any running tween of the same kind on its target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Add(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Add(target, "rotate", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Add(target, "fade", args); }

	static void Add(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Get(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0f);
		if (elapsed < delay)
		{
			return;
		}
		if (!running)
		{
			running = true;
			gameObject.components.RemoveAll(c => c is iTween other && other != this && other.running && other.kind == kind);
			from = Read();
		}
		float time = Get("time", 1f);
		// Always linear and "easetype" is ignored, unlike iTween, whose default easing is
		// easeOutExpo.
		float t = time > 0f ? (elapsed - delay) / time : 1f;
		Vector3 to = kind == "fade" ? new Vector3(Get("alpha", from.x), 0f, 0f) : new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
		Write(Vector3.Lerp(from, to, t));
		if (t >= 1f)
		{
			Destroy(this);
		}
	}

	Vector3 Read()
	{
		if (kind == "move") return transform.position;
		if (kind == "scale") return transform.localScale;
		if (kind == "rotate") return transform.eulerAngles;
		return new Vector3(gameObject.guiTexture.color.a, 0f, 0f);
	}

	void Write(Vector3 value)
	{
		if (kind == "move") transform.position = value;
		else if (kind == "scale") transform.localScale = value;
		else if (kind == "rotate") transform.eulerAngles = value;
		else gameObject.guiTexture.color = new Color(gameObject.guiTexture.color.r, gameObject.guiTexture.color.g, gameObject.guiTexture.color.b, value.x);
	}
}
