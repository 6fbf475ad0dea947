// Stand-in for the iTween plug-in: MoveTo moves an object from where it is to a position over a time along an
// ease curve, as a component on that object that runs in the engine's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { spring, easeInOutBack, easeInBack, easeOutBounce }

	Vector3 from, to;
	float time, elapsed;
	EaseType easeType;

	// Keys match without regard to case.
	public static Hashtable Hash (params object[] args) {
		var hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	// A new MoveTo on an object replaces its running one.
	public static void MoveTo (GameObject target, Hashtable args) {
		var tween = target.GetComponent<iTween> () ?? target.AddComponent<iTween> ();
		tween.from = target.transform.position;
		tween.to = (Vector3)args["position"];
		tween.time = Convert.ToSingle (args["time"]);
		tween.easeType = (EaseType)args["easetype"];
		tween.elapsed = 0;
		tween.enabled = true;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float t = Math.Min (elapsed / time, 1);
		transform.position = t < 1 ? from + (to - from) * Ease (t) : to;
		if (t >= 1) enabled = false;
	}

	float Ease (float t) {
		const float back = 1.70158f, inOutBack = back * 1.525f;
		switch (easeType) {
		case EaseType.easeInBack:
			return t * t * ((back + 1) * t - back);
		case EaseType.easeInOutBack:
			t *= 2;
			if (t < 1) return t * t * ((inOutBack + 1) * t - inOutBack) / 2;
			t -= 2;
			return (t * t * ((inOutBack + 1) * t + inOutBack) + 2) / 2;
		case EaseType.easeOutBounce:
			if (t < 1 / 2.75f) return 7.5625f * t * t;
			if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
			if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
			return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
		default:
			// spring: overshoots, then settles on the target.
			return 1 - (float)(Math.Cos (t * Math.PI * 4.5) * Math.Exp (-6 * t));
		}
	}
}
