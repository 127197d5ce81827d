// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenScale, TweenRotation), a small working
// replacement written from the game's calls: an enabled tween plays from `from` to `to` (back again after
// PlayReverse) over its duration, eased by its method; Once stops and disables itself at the end, Loop
// starts over, PingPong turns back.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {

	public enum Method { Linear, EaseOut, BounceIn }
	public enum Style { Once, Loop, PingPong }

	public Method method;
	public Style style;
	public float duration = 1f;
	public Vector3 from, to;
	float factor, direction = 1;

	public void PlayReverse () {
		direction = -1;
		enabled = true;
	}

	void Update () {
		factor += direction * Time.deltaTime / Math.Max (duration, Time.deltaTime);
		if (style == Style.Loop)
			factor -= (float) Math.Floor (factor);
		else if (style == Style.PingPong && (factor > 1 || factor < 0)) {
			factor = factor > 1 ? 2 - factor : -factor;
			direction = -direction;
		}
		else if (style == Style.Once && (factor >= 1 || factor <= 0)) {
			factor = Math.Clamp (factor, 0, 1);
			enabled = false;
		}
		Apply (Ease (factor));
	}

	float Ease (float f) {
		if (method == Method.EaseOut)
			return (float) Math.Sin (f * Math.PI / 2);
		if (method == Method.BounceIn)
			return 1 - (float) Math.Abs (Math.Cos (f * 2.5 * Math.PI)) * (1 - f);
		return f;
	}

	protected abstract void Apply (float t);

	// Takes or adds the tween on go and plays it once from the current value to the target.
	protected static T Begin<T> (GameObject go, float duration, Vector3 from, Vector3 to) where T : UITweener, new () {
		T tween = go.GetComponent<T> () ?? go.AddComponent<T> ();
		tween.from = from;
		tween.to = to;
		tween.duration = duration;
		tween.factor = 0;
		tween.direction = 1;
		tween.style = Style.Once;
		tween.enabled = true;
		return tween;
	}
}

public class TweenPosition : UITweener {

	protected override void Apply (float t) {
		transform.localPosition = Vector3.Lerp (from, to, t);
	}

	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos) {
		return Begin<TweenPosition> (go, duration, go.transform.localPosition, pos);
	}
}

public class TweenScale : UITweener {

	protected override void Apply (float t) {
		transform.localScale = Vector3.Lerp (from, to, t);
	}

	public static TweenScale Begin (GameObject go, float duration, Vector3 scale) {
		return Begin<TweenScale> (go, duration, go.transform.localScale, scale);
	}
}

// From and to are Euler angles.
public class TweenRotation : UITweener {

	protected override void Apply (float t) {
		transform.localRotation = Quaternion.Euler (Vector3.Lerp (from, to, t));
	}

	public static TweenRotation Begin (GameObject go, float duration, Quaternion rot) {
		return Begin<TweenRotation> (go, duration, go.transform.localRotation.eulerAngles, rot.eulerAngles);
	}
}
