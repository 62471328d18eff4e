/*
 * Plays the recipe-mail reward window as a chain of view states and offers a screen capture for
 * posting along the way. Once the window finishes opening, the chain runs FadeMask, Start, Action
 * and TextFont, and each state's completion callback starts the next one. The final callback
 * dismisses the capture panel and the window. While Action runs, a capture popup may open. A
 * captured image leads to the Twitter post panel, and closing that panel makes the capture panel
 * usable again.
 */
using UnityEngine;
using Cook2.MVC;
using Cook2.CommonReward;

namespace Cook2.CommonReward
{
public class RewardController_RecipeMail : IController<CommonRewardModel, CommonView_RewardWindow>
{
	public RewardController_RecipeMail()
	{
	}
	
	/// <summary>
	/// The states must be registered here, before any Run call can look them up.
	/// </summary>
	protected override void OnInitialize()
	{
		view.StateMachine.Initialize(view);
		view.StateMachine.Register(CommonView_RewardWindow.State.FadeMask, new State_FadeMask(OnCompleteFadeMaskState));
		view.StateMachine.Register(CommonView_RewardWindow.State.Start,    new State_Start(model, OnCompleteStartState));
		view.StateMachine.Register(CommonView_RewardWindow.State.Action,   new State_Action(model, OnCompleteActionState));
		view.StateMachine.Register(CommonView_RewardWindow.State.TextFont, new State_TextFont(model, OnCompleteTextFontState));

		view.window.onOpeneEnded.AddListener(OnOpeneEnded);
		view.window.onCloseStarted.AddListener(OnCloseStarted);

		base.OnInitialize();
	}

	private void OnOpeneEnded(UGUIWindow window)
	{
		// The listener removes itself, so the state chain starts only once.
		view.window.onOpeneEnded.RemoveListener(OnOpeneEnded);
		view.StateMachine.Run(CommonView_RewardWindow.State.FadeMask);
	}

	public void OnCloseStarted(UGUIWindow window)
	{
		view.window.onCloseStarted.RemoveListener(OnCloseStarted);
		view.StateMachine.Release();
	}

	private void OnCompleteFadeMaskState()
	{
		PleasureCapturePanel _panel = Single.UIPanel.Get<PleasureCapturePanel>();
		// This is set to false here and back to true in OnCompleteTextFontState, so both calls
		// bracket the whole reward sequence.
		_panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.RecipeMail, false);

		view.StateMachine.Run(CommonView_RewardWindow.State.Start);
	}

	private void OnCompleteStartState()
	{
		view.StateMachine.Run(CommonView_RewardWindow.State.Action);

		// Action is started before the popup opens. The popup only opens when
		// m_DisableCaptureScreen is false.
		if(SelectServerSetting.m_DisableCaptureScreen == false)
		{
			Single.UIPanel.OpenPopup<PleasureCapturePanel>((PleasureCapturePanel w) =>
			                                               {
				w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Mailbox;
				w.AddEventListener("confirm",onEventPleasureCapture);
				w.AddEventListener("update",onEventPleasureCapture);
			}
			, null);
		}
	}
	
	private void OnCompleteActionState()
	{
		view.StateMachine.Run(CommonView_RewardWindow.State.TextFont);
	}

	private void OnCompleteTextFontState()
	{
		PleasureCapturePanel _panel = Single.UIPanel.Get<PleasureCapturePanel>();
		_panel.RemoveEventListener("confirm",onEventPleasureCapture);
		_panel.RemoveEventListener("update",onEventPleasureCapture);		
		_panel.Dismiss();
		_panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.RecipeMail, true);
		
		view.Dismiss();
	}

	private void onEventPleasureCapture(BaseEvent _event)
	{
		var _dispatch = _event.GetTarget() as IEventDispatcher;
		if(_dispatch != null)
		{
			// The handler removes itself for the event type it just got, so "confirm" and "update"
			// are each handled at most once per registration.
			_dispatch.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
		}
		
		switch(_event.GetEventType()){
		case "confirm":
			break;
		case "update":
			// With no captured texture, the "update" event does nothing more.
			if(ScreenCaptureTool.Instance.CapturedTexture2D != null)
			{
				Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
				// This passes on the Mailbox type that was set when the capture popup opened.
				Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
				Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close",onCloseTwitterPostPanel);
				Single.UIPanel.OpenPopup<TwitterPostPanel>(null, null);
			}
			break;
		}
	}

	private void onCloseTwitterPostPanel(BaseEvent _event)
	{
		TwitterPostPanel _tpp = Single.UIPanel.Get<TwitterPostPanel>();
		if(_tpp != null)
		{
			_tpp.RemoveEventListener("close",onCloseTwitterPostPanel);
		}
		
		PleasureCapturePanel _pcp = Single.UIPanel.Get<PleasureCapturePanel>();
		if(_pcp != null)
		{
			_pcp.SetEnable(true);
		}
		
		// Makes the window's close button clickable again after posting.
		if(view != null && view.window != null && view.window.closeButton != null)
		{
			view.window.closeButton.interactable = true;
		}
	}
}
}
