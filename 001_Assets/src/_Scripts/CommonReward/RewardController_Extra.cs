/*
 * Runs a reward window once through its FadeMask, Start and Action states and then dismisses it.
 * The model is given to the Start and Action states when they are registered. The chain begins
 * when the window finishes opening, and each completion handler runs the next state.
 */
using UnityEngine;
using Cook2.MVC;
using GameProtocol;

namespace Cook2.CommonReward
{
    public class RewardController_Extra : IController<CommonRewardModel, CommonView_RewardWindow>
    {
        protected override void OnInitialize()
        {
            view.StateMachine.Initialize(view);
            view.StateMachine.Register(CommonView_RewardWindow.State.FadeMask, new State_FadeMask(OnCompleteFadeMaskState));
            view.StateMachine.Register(CommonView_RewardWindow.State.Start, new State_Start(model, OnCompleteStartState));
            view.StateMachine.Register(CommonView_RewardWindow.State.Action, new State_Action(model, OnCompleteActionState));

            view.window.onOpeneEnded.AddListener(OnOpeneEnded);
            view.window.onCloseStarted.AddListener(OnCloseStarted);

            base.OnInitialize();
        }

        void OnOpeneEnded(UGUIWindow window)
        {
            // Removing the handler keeps the chain from starting again if the open event fires a
            // second time.
            view.window.onOpeneEnded.RemoveListener(OnOpeneEnded);
            view.StateMachine.Run(CommonView_RewardWindow.State.FadeMask);
        }

        void OnCloseStarted(UGUIWindow window)
        {
            view.window.onCloseStarted.RemoveListener(OnCloseStarted);
            // The state machine is released as soon as closing begins.
            view.StateMachine.Release();
        }

        void OnCompleteFadeMaskState()
        {
            view.StateMachine.Run(CommonView_RewardWindow.State.Start);
        }

        void OnCompleteStartState()
        {
            view.StateMachine.Run(CommonView_RewardWindow.State.Action);
        }

        void OnCompleteActionState()
        {
            view.Dismiss();
        }
    }
}
