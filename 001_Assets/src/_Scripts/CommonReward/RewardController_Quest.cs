/*
 * Runs a quest reward window once through FadeMask, Start, Action and SendMail, then dismisses it.
 * The model is given to each state when it is registered. The chain starts when the window
 * finishes opening, and each completion handler runs the next state. Every step is skipped when
 * the view, its window or its state machine is missing.
 */
using UnityEngine;
using Cook2.MVC;
using GameProtocol;

namespace Cook2.CommonReward
{
    public class RewardController_Quest : IController<CommonRewardModel, CommonView_RewardWindow>
    {
        protected override void OnInitialize()
        {
            // Without a state machine no states are registered, but the window listeners are still
            // added when the window exists.
            if (view != null && view.StateMachine != null)
            {
                view.StateMachine.Initialize(view);

                view.StateMachine.Register(CommonView_RewardWindow.State.FadeMask, new State_FadeMask(OnCompleteFadeMaskState));
                view.StateMachine.Register(CommonView_RewardWindow.State.Start, new State_Start(model, OnCompleteStartState));
                view.StateMachine.Register(CommonView_RewardWindow.State.Action, new State_Action(model, OnCompleteActionState));
                view.StateMachine.Register(CommonView_RewardWindow.State.SendMail, new State_SendMail(model, OnCompleteMailState));
            }

            if (view != null && view.window != null)
            {
                view.window.onOpeneEnded.AddListener(OnOpeneEnded);
                view.window.onCloseStarted.AddListener(OnCloseStarted);
            }

            base.OnInitialize();
        }

        void OnOpeneEnded(UGUIWindow _window)
        {
            if (view != null && view.window != null && view.StateMachine != null)
            {
                // The handler removes itself, so the chain starts once per open. If the state
                // machine is missing, the handler stays subscribed and does nothing.
                view.window.onOpeneEnded.RemoveListener(OnOpeneEnded);
                view.StateMachine.Run(CommonView_RewardWindow.State.FadeMask);
            }
        }

        void OnCloseStarted(UGUIWindow window)
        {
            if (view != null && view.window != null && view.StateMachine != null)
            {
                view.window.onCloseStarted.RemoveListener(OnCloseStarted);
                view.StateMachine.Release();
            }
        }

        void OnCompleteFadeMaskState()
        {
            if (view != null && view.StateMachine != null) view.StateMachine.Run(CommonView_RewardWindow.State.Start);
        }

        void OnCompleteStartState()
        {
            if (view != null && view.StateMachine != null) view.StateMachine.Run(CommonView_RewardWindow.State.Action);
        }

        void OnCompleteActionState()
        {
            if (view != null && view.StateMachine != null) view.StateMachine.Run(CommonView_RewardWindow.State.SendMail);
        }

        /// <summary>
        /// The window is dismissed only after the mail state completes.
        /// </summary>
        void OnCompleteMailState()
        {
            if (view != null) view.Dismiss();
        }
    }
}
