// Stands in for LeanTween's LTDescr: one running tween, its settings and callbacks, advanced by LeanTween on game time.
using System;
using UnityEngine;

public class LTDescr
{
	internal enum Kind { Scale, ScaleX, Move, MoveLocal, MoveLocalX, MoveLocalY, MoveAnchored, RotateZ, Value, ValueColor, TextColor }

	internal Kind kind;
	internal GameObject trgt;
	internal RectTransform rect;
	internal float time;
	internal float delay;
	internal float passed;
	internal bool started;
	internal bool done;
	internal int id;
	internal LeanTweenType easeType = LeanTweenType.linear;
	// from/to hold up to four numbers: x,y,z of a vector, r,g,b,a of a colour, or x of a float
	internal float[] from = new float[4];
	internal float[] to = new float[4];
	internal bool fromGiven;

	internal Action onComplete;
	internal Action<object> onCompleteObject;
	internal object onCompleteParam;
	internal Action<float> onUpdateFloat;
	internal Action<Color> onUpdateColor;
	internal Action<Vector2> onUpdateVector2;

	public LTDescr setEase(LeanTweenType easeType)
	{
		this.easeType = easeType;
		return this;
	}

	public LTDescr setEaseOutQuad()
	{
		return setEase(LeanTweenType.easeOutQuad);
	}

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	public LTDescr setId(uint id)
	{
		this.id = (int)id;
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	public LTDescr setOnComplete(Action<object> onComplete, object onCompleteParam = null)
	{
		this.onCompleteObject = onComplete;
		if (onCompleteParam != null)
		{
			this.onCompleteParam = onCompleteParam;
		}
		return this;
	}

	public LTDescr setOnCompleteParam(object onCompleteParam)
	{
		this.onCompleteParam = onCompleteParam;
		return this;
	}

	public LTDescr setOnUpdate(Action<float> onUpdate)
	{
		this.onUpdateFloat = onUpdate;
		return this;
	}

	public LTDescr setOnUpdateVector2(Action<Vector2> onUpdate)
	{
		this.onUpdateVector2 = onUpdate;
		return this;
	}

	// Advances the tween by dt seconds of game time; true once it has ended.
	internal bool Step(float dt)
	{
		if (done)
		{
			return true;
		}
		if (!started)
		{
			delay -= dt;
			if (delay > 0f)
			{
				return false;
			}
			dt = -delay;
			delay = 0f;
			started = true;
			if (!fromGiven)
			{
				ReadFrom();
			}
		}
		if (IsGone())
		{
			done = true;
			return true;
		}
		passed += dt;
		float t = time <= 0f ? 1f : Mathf.Clamp01(passed / time);
		Apply(LeanTween.Ease(easeType, t));
		if (t >= 1f)
		{
			done = true;
			if (onComplete != null)
			{
				onComplete();
			}
			if (onCompleteObject != null)
			{
				onCompleteObject(onCompleteParam);
			}
			return true;
		}
		return false;
	}

	bool IsGone()
	{
		return kind == Kind.TextColor || kind == Kind.MoveAnchored ? rect == null : trgt == null;
	}

	void Set(float[] v, float a, float b, float c, float d)
	{
		v[0] = a;
		v[1] = b;
		v[2] = c;
		v[3] = d;
	}

	void ReadFrom()
	{
		switch (kind)
		{
			case Kind.Scale:
			case Kind.ScaleX:
				Vector3 s = trgt.transform.localScale;
				Set(from, s.x, s.y, s.z, 0f);
				break;
			case Kind.Move:
				Vector3 p = trgt.transform.position;
				Set(from, p.x, p.y, p.z, 0f);
				break;
			case Kind.MoveLocal:
			case Kind.MoveLocalX:
			case Kind.MoveLocalY:
				Vector3 l = trgt.transform.localPosition;
				Set(from, l.x, l.y, l.z, 0f);
				break;
			case Kind.MoveAnchored:
				Vector2 a = rect.anchoredPosition;
				Set(from, a.x, a.y, 0f, 0f);
				break;
			case Kind.RotateZ:
				Vector3 e = trgt.transform.localEulerAngles;
				Set(from, e.x, e.y, e.z, 0f);
				break;
			case Kind.TextColor:
				UnityEngine.UI.Text text = rect.GetComponent<UnityEngine.UI.Text>();
				Color c = text != null ? text.color : Color.white;
				Set(from, c.r, c.g, c.b, c.a);
				break;
		}
		// the axes a tween leaves alone keep their value
		for (int i = 0; i < 4; i++)
		{
			if (!Moves(i))
			{
				to[i] = from[i];
			}
		}
	}

	bool Moves(int axis)
	{
		switch (kind)
		{
			case Kind.ScaleX:
			case Kind.MoveLocalX:
				return axis == 0;
			case Kind.MoveLocalY:
				return axis == 1;
			case Kind.RotateZ:
				return axis == 2;
			case Kind.TextColor:
				return true;
			default:
				return axis < 3;
		}
	}

	float At(int i, float e)
	{
		return from[i] + (to[i] - from[i]) * e;
	}

	void Apply(float e)
	{
		switch (kind)
		{
			case Kind.Scale:
			case Kind.ScaleX:
				trgt.transform.localScale = new Vector3(At(0, e), At(1, e), At(2, e));
				break;
			case Kind.Move:
				trgt.transform.position = new Vector3(At(0, e), At(1, e), At(2, e));
				break;
			case Kind.MoveLocal:
			case Kind.MoveLocalX:
			case Kind.MoveLocalY:
				trgt.transform.localPosition = new Vector3(At(0, e), At(1, e), At(2, e));
				break;
			case Kind.MoveAnchored:
				rect.anchoredPosition = new Vector2(At(0, e), At(1, e));
				break;
			case Kind.RotateZ:
				trgt.transform.localEulerAngles = new Vector3(At(0, e), At(1, e), At(2, e));
				break;
			case Kind.TextColor:
				UnityEngine.UI.Text text = rect.GetComponent<UnityEngine.UI.Text>();
				if (text != null)
				{
					text.color = new Color(At(0, e), At(1, e), At(2, e), At(3, e));
				}
				break;
		}
		if (onUpdateFloat != null)
		{
			onUpdateFloat(At(0, e));
		}
		if (onUpdateColor != null)
		{
			onUpdateColor(new Color(At(0, e), At(1, e), At(2, e), At(3, e)));
		}
		if (onUpdateVector2 != null)
		{
			onUpdateVector2(new Vector2(At(0, e), At(1, e)));
		}
	}
}
