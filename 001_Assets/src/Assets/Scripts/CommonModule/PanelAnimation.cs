/*
 * Holds the settings of one panel tween: kind of motion, delay, duration, easing, and begin and
 * end vectors. These are exposed as properties that store a value only when it differs from the
 * current one; nothing else happens on a change.
 */
using UnityEngine;

public class PanelAnimation : DispatcherObject 
{
	public enum TransType
	{
		Translate,
		Scaling,
		Rotating,
	}

	private TransType m_type;

	private float m_delay;
	private float m_duration;

	private LeanTweenType m_easing;

	private Vector3 m_beginValue;
	private Vector3 m_endValue;

	public TransType Type
	{
		get
		{
			return this.m_type;
		}
		set
		{
			if (!this.m_type.Equals(value))
			{
				this.m_type = value;
			}
		}
	}

	public float Delay
	{
		get
		{
			return this.m_delay;
		}
		set
		{
			if (!this.m_delay.Equals(value))
			{
				this.m_delay = value;
			}
		}
	}

	public float Duration
	{
		get
		{
			return this.m_duration;
		}
		set
		{
			if (!this.m_duration.Equals(value))
			{
				this.m_duration = value;
			}
		}
	}

	public LeanTweenType Easing
	{
		get
		{
			return this.m_easing;
		}
		set
		{
			if (!this.m_easing.Equals(value))
			{
				this.m_easing = value;
			}
		}
	}

	public Vector3 BeginValue
	{
		get
		{
			return this.m_beginValue;
		}
		set
		{
			// Vector3.Equals compares components exactly, unlike Vector3 ==, which treats very
			// close vectors as equal.
			if (!this.m_beginValue.Equals(value))
			{
				this.m_beginValue = value;
			}
		}
	}

	public Vector3 EndValue
	{
		get
		{
			return this.m_endValue;
		}
		set
		{
			if (!this.m_endValue.Equals(value))
			{
				this.m_endValue = value;
			}
		}
	}
}
