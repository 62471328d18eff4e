// Stands in for LeanTween (the tween engine): tweens run on the Unity stand-in's player loop over game time,
// set their values and fire their callbacks. A hidden DontDestroyOnLoad object carries the runner.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LeanTween : MonoBehaviour
{
	static readonly List<LTDescr> s_tweens = new List<LTDescr>();
	static LeanTween s_runner;
	static int s_nextId;

	static LTDescr Add(LTDescr.Kind kind, GameObject target, float time)
	{
		if (s_runner == null)
		{
			GameObject go = new GameObject("~LeanTween");
			DontDestroyOnLoad(go);
			s_runner = go.AddComponent<LeanTween>();
		}
		LTDescr d = new LTDescr();
		d.kind = kind;
		d.trgt = target;
		d.time = time;
		d.id = ++s_nextId;
		s_tweens.Add(d);
		return d;
	}

	static LTDescr To(LTDescr.Kind kind, GameObject target, float x, float y, float z, float time)
	{
		LTDescr d = Add(kind, target, time);
		d.to[0] = x;
		d.to[1] = y;
		d.to[2] = z;
		return d;
	}

	static LTDescr Value(GameObject target, float fx, float fy, float fz, float fw, float tx, float ty, float tz, float tw, float time)
	{
		LTDescr d = Add(LTDescr.Kind.Value, target, time);
		d.fromGiven = true;
		d.from[0] = fx;
		d.from[1] = fy;
		d.from[2] = fz;
		d.from[3] = fw;
		d.to[0] = tx;
		d.to[1] = ty;
		d.to[2] = tz;
		d.to[3] = tw;
		return d;
	}

	void Update()
	{
		float dt = Time.deltaTime;
		// a callback may start or cancel tweens: run over a copy
		LTDescr[] now = s_tweens.ToArray();
		for (int i = 0; i < now.Length; i++)
		{
			if (now[i].Step(dt))
			{
				s_tweens.Remove(now[i]);
			}
		}
	}

	// The runner goes when the world is reset (PlayerLoop.Reset destroys every object): its tweens go with it.
	void OnDestroy()
	{
		if (ReferenceEquals(s_runner, this))
		{
			s_tweens.Clear();
		}
	}

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		return To(LTDescr.Kind.Scale, gameObject, to.x, to.y, to.z, time);
	}

	public static LTDescr scale(RectTransform rectTrans, Vector3 to, float time)
	{
		return scale(rectTrans.gameObject, to, time);
	}

	public static LTDescr scaleX(GameObject gameObject, float to, float time)
	{
		return To(LTDescr.Kind.ScaleX, gameObject, to, 0f, 0f, time);
	}

	public static LTDescr move(GameObject gameObject, Vector3 to, float time)
	{
		return To(LTDescr.Kind.Move, gameObject, to.x, to.y, to.z, time);
	}

	public static LTDescr move(RectTransform rectTrans, Vector3 to, float time)
	{
		LTDescr d = To(LTDescr.Kind.MoveAnchored, rectTrans.gameObject, to.x, to.y, to.z, time);
		d.rect = rectTrans;
		return d;
	}

	public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
	{
		return To(LTDescr.Kind.MoveLocal, gameObject, to.x, to.y, to.z, time);
	}

	public static LTDescr moveLocalX(GameObject gameObject, float to, float time)
	{
		return To(LTDescr.Kind.MoveLocalX, gameObject, to, 0f, 0f, time);
	}

	public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
	{
		return To(LTDescr.Kind.MoveLocalY, gameObject, 0f, to, 0f, time);
	}

	public static LTDescr rotateZ(GameObject gameObject, float to, float time)
	{
		return To(LTDescr.Kind.RotateZ, gameObject, 0f, 0f, to, time);
	}

	public static LTDescr textColor(RectTransform rectTransform, Color to, float time)
	{
		LTDescr d = Add(LTDescr.Kind.TextColor, rectTransform.gameObject, time);
		d.rect = rectTransform;
		d.to[0] = to.r;
		d.to[1] = to.g;
		d.to[2] = to.b;
		d.to[3] = to.a;
		return d;
	}

	public static LTDescr value(GameObject gameObject, float from, float to, float time)
	{
		return Value(gameObject, from, 0f, 0f, 0f, to, 0f, 0f, 0f, time);
	}

	public static LTDescr value(GameObject gameObject, Vector2 from, Vector2 to, float time)
	{
		return Value(gameObject, from.x, from.y, 0f, 0f, to.x, to.y, 0f, 0f, time);
	}

	public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
	{
		LTDescr d = value(gameObject, from, to, time);
		d.onUpdateFloat = callOnUpdate;
		return d;
	}

	public static LTDescr value(GameObject gameObject, Action<Color> callOnUpdate, Color from, Color to, float time)
	{
		LTDescr d = Value(gameObject, from.r, from.g, from.b, from.a, to.r, to.g, to.b, to.a, time);
		d.kind = LTDescr.Kind.ValueColor;
		d.onUpdateColor = callOnUpdate;
		return d;
	}

	// Stops every tween on the object; their completion callbacks do not fire.
	public static void cancel(GameObject gameObject)
	{
		for (int i = s_tweens.Count - 1; i >= 0; i--)
		{
			if (s_tweens[i].trgt == gameObject)
			{
				s_tweens[i].done = true;
				s_tweens.RemoveAt(i);
			}
		}
	}

	public static void cancel(GameObject gameObject, int uniqueId)
	{
		for (int i = s_tweens.Count - 1; i >= 0; i--)
		{
			if (s_tweens[i].trgt == gameObject && s_tweens[i].id == uniqueId)
			{
				s_tweens[i].done = true;
				s_tweens.RemoveAt(i);
			}
		}
	}

	public static bool isTweening(GameObject gameObject)
	{
		for (int i = 0; i < s_tweens.Count; i++)
		{
			if (!s_tweens[i].done && s_tweens[i].trgt == gameObject)
			{
				return true;
			}
		}
		return false;
	}

	public static bool isTweening(int uniqueId)
	{
		for (int i = 0; i < s_tweens.Count; i++)
		{
			if (!s_tweens[i].done && s_tweens[i].id == uniqueId)
			{
				return true;
			}
		}
		return false;
	}

	// The ease curves: e(0) = 0 and e(1) = 1, except punch, which swings out and comes back to the start.
	internal static float Ease(LeanTweenType type, float t)
	{
		switch (type)
		{
			case LeanTweenType.easeOutQuad: return 1f - (1f - t) * (1f - t);
			case LeanTweenType.easeInQuad: return t * t;
			case LeanTweenType.easeInCubic: return t * t * t;
			case LeanTweenType.easeOutCubic: return 1f - Pow(1f - t, 3);
			case LeanTweenType.easeInQuart: return Pow(t, 4);
			case LeanTweenType.easeOutQuart: return 1f - Pow(1f - t, 4);
			case LeanTweenType.easeInQuint: return Pow(t, 5);
			case LeanTweenType.easeOutQuint: return 1f - Pow(1f - t, 5);
			case LeanTweenType.easeInOutSine: return -(float)(Math.Cos(Math.PI * t) - 1.0) / 2f;
			case LeanTweenType.easeInExpo: return t <= 0f ? 0f : (float)Math.Pow(2.0, 10.0 * t - 10.0);
			case LeanTweenType.easeOutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2.0, -10.0 * t);
			case LeanTweenType.easeInCirc: return 1f - (float)Math.Sqrt(1.0 - t * t);
			case LeanTweenType.easeOutCirc: return (float)Math.Sqrt(1.0 - (t - 1f) * (t - 1f));
			case LeanTweenType.easeOutBounce: return Bounce(t);
			case LeanTweenType.easeInBack: return 2.70158f * t * t * t - 1.70158f * t * t;
			case LeanTweenType.easeOutBack: return 1f + 2.70158f * Pow(t - 1f, 3) + 1.70158f * Pow(t - 1f, 2);
			case LeanTweenType.punch: return (float)Math.Sin(Math.PI * 5.0 * t) * (1f - t);
			default: return t;
		}
	}

	static float Pow(float x, int n)
	{
		float r = 1f;
		for (int i = 0; i < n; i++)
		{
			r *= x;
		}
		return r;
	}

	static float Bounce(float t)
	{
		const float n = 7.5625f;
		const float d = 2.75f;
		if (t < 1f / d)
		{
			return n * t * t;
		}
		if (t < 2f / d)
		{
			t -= 1.5f / d;
			return n * t * t + 0.75f;
		}
		if (t < 2.5f / d)
		{
			t -= 2.25f / d;
			return n * t * t + 0.9375f;
		}
		t -= 2.625f / d;
		return n * t * t + 0.984375f;
	}
}
