// Stand-in for the NGUI library's parts this project calls (UILabel, UIToggle, SpringPanel and the
// tweens), written for this project. Each tween moves its value from where it was to its target
// over its duration and ends exactly on it; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UIToggle : MonoBehaviour {
	public bool value;
}

// Springs the object's localPosition to the target over a few frames.
public class SpringPanel : MonoBehaviour {
	public Vector3 target;
	public float strength = 10f;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength) {
		SpringPanel spring = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
		spring.target = pos;
		spring.strength = strength;
		spring.enabled = true;
		return spring;
	}

	void Update() {
		Vector3 position = transform.localPosition;
		position = position + (target - position) * Mathf.Clamp(strength * Time.deltaTime, 0f, 1f);
		if ((target - position).magnitude < 0.01f) {
			position = target;
			enabled = false;
		}
		transform.localPosition = position;
	}
}

public abstract class UITweener : MonoBehaviour {
	public float duration = 1f;
	float elapsed;

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener, new() {
		T tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.duration = duration;
		tween.elapsed = 0;
		tween.enabled = true;
		return tween;
	}

	// A tween of no duration is set at once.
	protected T Play<T>() where T : UITweener {
		if (duration <= 0) {
			Update();
		}
		return (T)this;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float factor = elapsed + 1e-4f >= duration ? 1f : elapsed / duration;
		Sample(factor);
		if (factor >= 1f) {
			enabled = false;
		}
	}

	protected abstract void Sample(float factor);

	protected static Vector3 Lerp(Vector3 from, Vector3 to, float factor) { return factor >= 1f ? to : from + (to - from) * factor; }
}

public class TweenPosition : UITweener {
	public Vector3 from, to;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) {
		TweenPosition tween = Begin<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		return tween.Play<TweenPosition>();
	}

	protected override void Sample(float factor) { transform.localPosition = Lerp(from, to, factor); }
}

public class TweenScale : UITweener {
	public Vector3 from, to;

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale) {
		TweenScale tween = Begin<TweenScale>(go, duration);
		tween.from = go.transform.localScale;
		tween.to = scale;
		return tween.Play<TweenScale>();
	}

	protected override void Sample(float factor) { transform.localScale = Lerp(from, to, factor); }
}

public class TweenRotation : UITweener {
	public Quaternion from, to;

	public static TweenRotation Begin(GameObject go, float duration, Quaternion rot) {
		TweenRotation tween = Begin<TweenRotation>(go, duration);
		tween.from = go.transform.localRotation;
		tween.to = rot;
		return tween.Play<TweenRotation>();
	}

	protected override void Sample(float factor) {
		transform.localRotation = Quaternion.Euler(Lerp(from.eulerAngles, to.eulerAngles, factor));
	}
}

// Tweens the SpriteRenderer's color; placed on an object, it plays when enabled.
public class TweenColor : UITweener {
	public Color from, to;

	public static TweenColor Begin(GameObject go, float duration, Color color) {
		TweenColor tween = Begin<TweenColor>(go, duration);
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		tween.from = sprite != null ? sprite.color : color;
		tween.to = color;
		return tween.Play<TweenColor>();
	}

	protected override void Sample(float factor) {
		SpriteRenderer sprite = GetComponent<SpriteRenderer>();
		if (sprite != null) {
			sprite.color = factor >= 1f ? to : new Color(from.r + (to.r - from.r) * factor, from.g + (to.g - from.g) * factor,
				from.b + (to.b - from.b) * factor, from.a + (to.a - from.a) * factor);
		}
	}
}
