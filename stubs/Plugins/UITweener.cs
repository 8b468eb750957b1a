// Replacement for NGUI's tweens, written from the scripts' calls; not NGUI's code.
// An enabled tween waits its delay, then runs from where it stands toward `to` (forward) or `from`
// (reverse) on scaled time. Once stops at its end, disables itself and calls its finished callbacks;
// Loop and PingPong run until disabled.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback ();
}

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public float duration = 1f;
	public float delay;
	public Style style = Style.Once;

	float factor;
	float direction = 1f;
	float waited;
	readonly List<EventDelegate.Callback> onFinished = new List<EventDelegate.Callback> ();

	public void AddOnFinished (EventDelegate.Callback callback) { onFinished.Add (callback); }

	public void PlayForward () { Play (1f); }
	public void PlayReverse () { Play (-1f); }

	void Play (float towards)
	{
		direction = towards;
		waited = 0f;
		enabled = true;
	}

	void OnEnable () { waited = 0f; }

	void Update ()
	{
		if (waited < delay) {
			waited += Time.deltaTime;
			return;
		}
		factor += direction * Time.deltaTime / (duration > 0f ? duration : 1e-6f);
		if (factor >= 1f || factor <= 0f) {
			if (style == Style.Loop) factor -= (float)System.Math.Floor (factor);
			else if (style == Style.PingPong) {
				factor = factor >= 1f ? 2f - factor : -factor;
				direction = -direction;
			} else {
				factor = System.Math.Clamp (factor, 0f, 1f);
				Sample (factor);
				enabled = false;
				foreach (EventDelegate.Callback callback in onFinished.ToArray ()) callback ();
				return;
			}
		}
		Sample (factor);
	}

	protected abstract void Sample (float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Sample (float f) { transform.localPosition = from + (to - from) * f; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void Sample (float f) { transform.localScale = from + (to - from) * f; }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;
	protected override void Sample (float f) { transform.localRotation = Quaternion.Euler (from + (to - from) * f); }
}
