/*
 * Plays a reward box Spine animation as a small state machine. Open hides the close button and
 * starts fl_start. When fl_start completes, fl_action plays, and when that completes, a looping
 * fl_loop plays. SpineBoxAnimationState records which stage is playing, and CompleteAnimation
 * advances it. EndAnimation jumps straight to fl_action and hides the button's own Image. Each
 * graphic getter fetches its SkeletonGraphic on first use and caches it.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2Network;
using Cook2.Town;


public class CollectionRewardButton : BaseUIButton
{
	public enum BoxAnimationState
	{
		fl_start,
		fl_loop,
		fl_action
	}
	
	public SpineUI SpineBoxAnimation;
	public SpineUI SpinRubyAnimation;
	public SpineUI SpineBlingAnimation;
	public BaseUIButton CloseButton;

	private SkeletonGraphic m_SpineBoxGraphic	= null;
	private SkeletonGraphic m_SpinemRubyGraphic	= null;
	private SkeletonGraphic m_SpineBlingGraphic	= null;

	/// <summary>
	/// Defaults to fl_start, the first enum value, unless it is set elsewhere.
	/// </summary>
	public BoxAnimationState SpineBoxAnimationState;
	

	private SkeletonGraphic SpineBoxGraphic
	{
		get
		{
			if ( null == m_SpineBoxGraphic )
			{
				m_SpineBoxGraphic = SpineBoxAnimation.GetSkeletonGraphic ();
			}
			return m_SpineBoxGraphic;
		}
	}

	private SkeletonGraphic SpinemRubyGraphic
	{
		get
		{
			if ( null == m_SpinemRubyGraphic )
			{
				m_SpinemRubyGraphic = SpinRubyAnimation.GetSkeletonGraphic ();
			}
			return m_SpinemRubyGraphic;
		}
	}

	private SkeletonGraphic SpineBlingGraphic
	{
		get
		{
			if ( null == m_SpineBlingGraphic )
			{
				m_SpineBlingGraphic = SpineBlingAnimation.GetSkeletonGraphic ();
			}
			return m_SpineBlingGraphic;
		}
	}
	
	public override void Awake()
	{
		base.Awake();
		
		this.AddEventListener ( BaseEvent.SELECTED, this.OnSelected );
	}
	
	public void Open()
	{
		CloseButton.gameObject.SetActive(false);
		// Open does not reset the stage field, so the chain follows fl_start only if
		// SpineBoxAnimationState already holds fl_start.
		this.PlayAnimation ( BoxAnimationState.fl_start.ToString() );
	}

	public void PlayAnimation ( string animationName, bool loop = false )
	{
		this.gameObject.SetActive ( true );
		
		SpineBoxGraphic.Initialize ( true );
		SpineBoxGraphic.AnimationState.SetAnimation ( 0, animationName, loop );
		// Each call subscribes the handler once, and CompleteAnimation removes it on the first
		// completion so that handlers do not pile up across stages.
		SpineBoxGraphic.AnimationState.Complete += this.CompleteAnimation;
	}

	public void EndAnimation ()
	{
		SpineBoxGraphic.AnimationState.ClearTracks ();
		SpineBoxGraphic.Initialize ( true );
		// Setting the stage to fl_action means that its completion moves on to the looping
		// fl_loop.
		SpineBoxAnimationState = BoxAnimationState.fl_action;
		GetComponent<Image>().enabled = false;
		SpineBoxGraphic.AnimationState.SetAnimation ( 0, SpineBoxAnimationState.ToString(), false );
		SpineBoxGraphic.AnimationState.Complete += this.CompleteAnimation;
	}
	
	private void CompleteAnimation ( Spine.AnimationState state, int trackIndex, int loopCount )
	{
		// Unsubscribes before advancing because PlayAnimation subscribes again. The first
		// completed fl_loop cycle removes the handler and ends the chain.
		state.Complete -= this.CompleteAnimation;
		switch ( this.SpineBoxAnimationState )
		{
		case BoxAnimationState.fl_start:
			this.SpineBoxAnimationState = BoxAnimationState.fl_action;
			this.PlayAnimation( this.SpineBoxAnimationState.ToString() );
			break;
		case BoxAnimationState.fl_action:
			this.SpineBoxAnimationState = BoxAnimationState.fl_loop;
			this.PlayAnimation( this.SpineBoxAnimationState.ToString(), true );
			break;
		case BoxAnimationState.fl_loop:
			break;
		default:
			break;
		}
	}
	
	
	/// <summary>
	/// Registered in Awake for this button's own SELECTED events. It reads the sender from the
	/// event target and returns when the sender has no DispatcherObject component.
	/// </summary>
	public void OnSelected ( BaseEvent _event )
	{
		// 이벤트 발생한 오브젝트 정보 확인
		GameObject go = _event.GetTarget() as GameObject;

		DispatcherObject dispatch = go.GetComponent<DispatcherObject>();
		if ( dispatch == null ) return;
	}
	
	
}
