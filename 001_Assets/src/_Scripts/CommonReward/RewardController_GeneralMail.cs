/*
 * Runs a general mail reward window once through FadeMask, Start and Action, then dismisses it,
 * with the screen capture popup shown alongside for the mailbox. Each step checks for a missing
 * view, window, event or state machine and skips its work if one is absent. The mail close check
 * on the capture panel is turned off when the fade ends. It is turned back on, with the popup
 * listeners removed and the panel dismissed, once Action completes.
 */
using UnityEngine;
using UnityEngine.UI;

using Cook2.MVC;

namespace Cook2.CommonReward
{
    public class RewardController_GeneralMail : IController<CommonRewardModel, CommonView_RewardWindow>
    {
        protected override void OnInitialize()
        {
            // States and window listeners are set up only when the view, its state machine and the
            // model all exist; otherwise only the base initialization runs.
            if (view != null && view.StateMachine != null && model != null)
            {
                view.StateMachine.Initialize(view);
                view.StateMachine.Register(CommonView_RewardWindow.State.FadeMask, new State_FadeMask(OnCompleteFadeMaskState));
                view.StateMachine.Register(CommonView_RewardWindow.State.Start, new State_Start(model, OnCompleteStartState));
                view.StateMachine.Register(CommonView_RewardWindow.State.Action, new State_Action(model, OnCompleteActionState));

                if (view.window != null && view.window.onOpeneEnded != null && view.window.onCloseStarted != null)
                {
                    view.window.onOpeneEnded.AddListener(OnOpeneEnded);
                    view.window.onCloseStarted.AddListener(OnCloseStarted);
                }
            }

            base.OnInitialize();
        }

        void OnOpeneEnded(UGUIWindow window)
        {
            if (view != null && view.window != null && view.window.onOpeneEnded != null && view.StateMachine != null)
            {
                // The handler removes itself, so FadeMask runs once per open.
                view.window.onOpeneEnded.RemoveListener(OnOpeneEnded);
                view.StateMachine.Run(CommonView_RewardWindow.State.FadeMask);
            }
        }

        void OnCloseStarted(UGUIWindow window)
        {
            if (view != null && view.window != null && view.window.onCloseStarted != null && view.StateMachine != null)
            {
                view.window.onCloseStarted.RemoveListener(OnCloseStarted);
                view.StateMachine.Release();
            }
        }

        void OnCompleteFadeMaskState()
        {
            PleasureCapturePanel panel = Single.UIPanel.Get<PleasureCapturePanel>();
            if (panel != null) panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GeneralMail, false);

            if (view != null && view.StateMachine != null) view.StateMachine.Run(CommonView_RewardWindow.State.Start);
        }

        void OnCompleteStartState()
        {
            if (view != null && view.StateMachine != null) view.StateMachine.Run(CommonView_RewardWindow.State.Action);

            // The capture popup is opened right after the Action state is started, unless screen
            // capture is disabled, and it is tagged as the mailbox screen.
            if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
            {
                Single.UIPanel.OpenPopup<PleasureCapturePanel>(w =>
                {
                    w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Mailbox;
                    w.AddEventListener("confirm", onEventPleasureCapture);
                    w.AddEventListener("update", onEventPleasureCapture);
                });
            }
        }

        void OnCompleteActionState()
        {
            PleasureCapturePanel panel = Single.UIPanel.Get<PleasureCapturePanel>();
            if (panel != null)
            {
                panel.RemoveEventListener("confirm", onEventPleasureCapture);
                panel.RemoveEventListener("update", onEventPleasureCapture);
                panel.Dismiss();
                panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GeneralMail, true);
            }

            // The view is dismissed only after the capture panel has been torn down.
            if (view != null) view.Dismiss();
        }

        void onEventPleasureCapture(BaseEvent _event)
        {
            IEventDispatcher _disp = _event.GetTarget() as IEventDispatcher;
            // Each capture listener removes itself for the event type it received, so a confirm or
            // update is handled once per subscription.
            if (_disp != null) _disp.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

            switch (_event.GetEventType())
            {
                case "confirm":
                    break;
                case "update":
                    {
                        // With a captured texture, the capture panel is disabled and the post
                        // panel is opened with the capture panel's pleasure type. The post panel's
                        // close handler below re-enables the capture panel.
                        if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                        {
                            Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                            Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                            Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                            Single.UIPanel.OpenPopup<TwitterPostPanel>(null);
                        }
                        break;
                    }
            }
        }

        void onCloseTwitterPostPanel(BaseEvent _event)
        {
            Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
            Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);

            // Besides re-enabling the capture panel, this makes the reward window's close button
            // interactable, if the button exists.
            if (view != null && view.window != null && view.window.closeButton != null) view.window.closeButton.interactable = true;
        }
    }
}
