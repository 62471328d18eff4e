/*
 * Plays a login-bonus stamp made of a Spine effect and the stamp's own image, with a sound, and
 * reports progress through events. InitializeAnimation starts the Spine clip and the sound at
 * once. After StandByTime it shows the image and raises "stamp ani complete"; the Spine clip
 * raises "complete" when it ends. StopAnimation disables the object, so a pending delayed step
 * raises nothing.
 */
using System;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class StampAnimation : BaseUIObject
{
	public enum StampAnimationType
	{
		easeInCubic = 5,
		easeInQuart = 8,
		easeInQuint = 11,
		easeInExpo = 17,
		easeInBack = 26
	}

	public BasePanel ParentPanel;

	public SkeletonGraphic SpineUI_Stamp;

	public float StartScale = 20f;

	public float StandByTime = 0.5f;

	public float AnimationTime = 0.35f;

	public float PunchValue = 0.1f;

	public float PunchAnimationTime = 0.3f;

	public StampAnimation.StampAnimationType AnimationType = StampAnimation.StampAnimationType.easeInBack;

	public override void Awake()
	{
		base.Awake();
	}

	public void InitializeAnimation()
	{
		base.SetEnable(true);
		base.SetVisible(false);
		base.gameObject.transform.SetAsLastSibling();
		// If the skeleton asset cannot be loaded, the method returns before the delayed step is
		// scheduled. In that case neither completion event is raised and no sound plays.
		SkeletonDataAsset skeleton = Single.Resource.GetSkeleton("Effect/UI/Ef_login_bonus_stamp");
		if (skeleton == null)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogError("Not Found SkeletonDataAsset -> Effect/UI/Ef_login_bonus_stamp");
			}
			return;
		}
		this.SpineUI_Stamp.Clear();
		this.SpineUI_Stamp.skeletonDataAsset = skeleton;
		this.SpineUI_Stamp.transform.SetAsLastSibling();
		this.SpineUI_Stamp.transform.localPosition = base.transform.localPosition;
		this.SpineUI_Stamp.gameObject.SetActive(false);
		this.PlayAnimation("fl_action", false);
		// Invoke calls StartAnimation by name after StandByTime seconds, which is 0.5 by default.
		base.Invoke("StartAnimation", this.StandByTime);
		this.StampSound();
	}

	private void StartAnimation()
	{
		base.SetVisible(true);
		this.OnCompleteAnimation();
	}

	public void StopAnimation()
	{
		base.SetEnable(false);
		LeanTween.cancel(base.gameObject);
		if (this.ParentPanel != null)
		{
			LeanTween.cancel(this.ParentPanel.gameObject);
		}
	}

	private void OnCompleteAnimation()
	{
		// A stop during the standby delay disables the object, so no event is raised. Otherwise
		// the same event is raised whether or not ParentPanel is set.
		if (!base.IsEnable())
		{
			return;
		}
		if (this.ParentPanel == null)
		{
			this.OnCompletePunchAnimation();
			return;
		}
		this.DispatchEvent(new BaseEvent("stamp ani complete", base.gameObject));
	}

	private void StampSound()
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("StampSound()");
		}
		Single.Audio.PlayFX("ef_ui_26", false, string.Empty);
	}

	private void OnCompletePunchAnimation()
	{
		this.DispatchEvent(new BaseEvent("stamp ani complete", base.gameObject));
	}

	/// <summary>
	/// Restarts the Spine clip from empty tracks; the position coroutine only starts while this
	/// object is active. CompleteAnimation hides the Spine object when the clip ends.
	/// </summary>
	public void PlayAnimation(string animationName, bool _loop = false)
	{
		if (this.SpineUI_Stamp == null)
		{
			return;
		}
		Vector3 localPosition = this.SpineUI_Stamp.transform.localPosition;
		if (base.gameObject.activeSelf && this.SpineUI_Stamp != null)
		{
			base.StartCoroutine(CKUtil.AdjustPosAnimation(this.SpineUI_Stamp, 0.01f, localPosition.x, localPosition.y));
		}
		if (this.SpineUI_Stamp != null)
		{
			this.SpineUI_Stamp.Initialize(true);
			this.SpineUI_Stamp.AnimationState.ClearTracks();
			this.SpineUI_Stamp.gameObject.SetActive(true);
			this.SpineUI_Stamp.AnimationState.SetAnimation(0, animationName, _loop);
			this.SpineUI_Stamp.AnimationState.Complete += this.CompleteAnimation;
		}
	}

	private void CompleteAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
	{
		this.DispatchEvent(new BaseEvent("complete", this));
		state.Complete -= this.CompleteAnimation;
		if (this.SpineUI_Stamp != null)
		{
			this.SpineUI_Stamp.gameObject.SetActive(false);
		}
	}
}
