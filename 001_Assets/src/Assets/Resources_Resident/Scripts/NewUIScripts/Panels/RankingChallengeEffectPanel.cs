/*
 * Plays a hunter animation sequence after a challenge. BringIn stores an optional callback and
 * hides both spine objects and the close button. When the opening finishes, the hunter plays
 * fl_start. Each animation completion detaches its handler and advances the step: fl_start leads
 * to fl_action, which also plays the effect once, and fl_action leads to fl_loop and shows the
 * close button. The callback runs once after dismissal.
 */
using UnityEngine;
using Cook2;
using UnityEngine.UI;

public class RankingChallengeEffectPanel : BasePanel
{
	enum AnimationState{
		fl_start,
		fl_loop,
		fl_action,
	}

	private 	RewardEffectCallBack					m_CallBackRewardEffectFunction;

	
	/// <summary>
	/// The current step of the sequence; its enum name is passed as the spine animation name.
	/// </summary>
	AnimationState								SpineAnimationState;


	//================      컨텐츠   =================//

	public SkeletonGraphic						m_Spine_Hunter;
	public SkeletonGraphic						m_Spine_Effect;
	public GameObject							m_Close_Button;



	public	void	BringIn(RewardEffectCallBack _callback = null)
	{
		m_CallBackRewardEffectFunction = _callback;

		m_Spine_Hunter.gameObject.SetActive(false);
		m_Spine_Effect.gameObject.SetActive(false);
		m_Close_Button.SetActive(false);
		base.BringIn();
	}
	
	protected override void onStartBringIn()
	{
		base.onStartBringIn();		
	}
	
	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();

		m_Spine_Hunter.gameObject.SetActive(true);
		m_Spine_Effect.gameObject.SetActive(true);

		m_Spine_Hunter.Initialize(true);
		SpineAnimationState = AnimationState.fl_start;
		m_Spine_Hunter.AnimationState.SetAnimation(0, SpineAnimationState.ToString(),true);
		// CompleteAnimation detaches this handler each time it runs. The fl_start step reattaches
		// it, but the fl_loop step does not, so the loop never advances further.
		m_Spine_Hunter.AnimationState.Complete += CompleteAnimation;
	}
	
	void CompleteAnimation(Spine.AnimationState state,int trackIndex, int loopCount)
	{
		state.Complete -= CompleteAnimation;

		switch(SpineAnimationState)
		{
		case AnimationState.fl_start:
		{
			m_Spine_Hunter.Initialize(true);

			SpineAnimationState = AnimationState.fl_action;
			m_Spine_Hunter.AnimationState.SetAnimation(0, SpineAnimationState.ToString(),true);
			m_Spine_Hunter.AnimationState.Complete += CompleteAnimation;

			m_Spine_Effect.Initialize(true);
			m_Spine_Effect.AnimationState.SetAnimation(0, "fl_action",false);
			}
			break;
		case AnimationState.fl_action:
		{
			m_Spine_Hunter.Initialize(true);
			SpineAnimationState = AnimationState.fl_loop;
			m_Spine_Hunter.AnimationState.SetAnimation(0, SpineAnimationState.ToString(),true);
			m_Close_Button.SetActive(true);

			}

			break;
			
		}
	}	

	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();

		// The callback is cleared after it runs, so a later dismiss does not call it again.
		if(m_CallBackRewardEffectFunction != null)
		{
			m_CallBackRewardEffectFunction();
			m_CallBackRewardEffectFunction = null;
		}
	}
}
