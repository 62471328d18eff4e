/*
 * Plays a one-shot touch effect at a given UI position, then raises a "complete" event and hides
 * itself.
 */
using System;
using Spine;
using Spine.Unity;
using UnityEngine;

public class ClickEffect : DispatcherObject
{
	private RectTransform ptransform;

	public SkeletonGraphic SpineUI_Touch;

	public RectTransform m_transform
	{
		get
		{
			if (this.ptransform == null)
			{
				this.ptransform = base.GetComponent<RectTransform>();
			}
			return this.ptransform;
		}
	}

	public override void Awake()
	{
		base.Awake();
	}

	/// <summary>
	/// Moves and activates the object, then restarts the Spine animation fl_action once from
	/// cleared tracks. Without SpineUI_Touch, the object stays active until DeactiveAnimation is
	/// called.
	/// </summary>
	public void ActiveEffect(Vector3 _touchPos)
	{
		if (!this.m_transform.localPosition.Equals(_touchPos))
		{
			this.m_transform.localPosition = _touchPos;
		}
		if (!base.gameObject.activeInHierarchy)
		{
			base.gameObject.SetActive(true);
		}
		if (this.SpineUI_Touch != null)
		{
			this.SpineUI_Touch.Initialize(true);
			this.SpineUI_Touch.AnimationState.ClearTracks();
			this.SpineUI_Touch.AnimationState.SetAnimation(0, "fl_action", false);
			this.SpineUI_Touch.AnimationState.Complete += this.CompleteAnimation;
			this.SpineUI_Touch.gameObject.SetActive(true);
		}
	}

	private void CompleteAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
	{
		state.Complete -= this.CompleteAnimation;
		this.DispatchEvent(new BaseEvent("complete", this));
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Raises the same "complete" event as a finished animation, so listeners treat an early stop
	/// like a normal end.
	/// </summary>
	public void DeactiveAnimation()
	{
		this.DispatchEvent(new BaseEvent("complete", this));
		base.gameObject.SetActive(false);
	}
}
