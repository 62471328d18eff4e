/*
 * Shows a challenge's rewards one at a time in a reward window. Each cycle takes the next single
 * reward from the controller's model and runs the window's state machine through Start, Action, an
 * optional AnimationFont step and SendMail, then starts over; once the model is drained, the
 * window is dismissed. States are registered without a model, so each completion handler passes
 * the current single-reward model to the next state before running it. During a cycle a screen
 * capture popup is open and its challenge close check is held off.
 */
using UnityEngine;
using Cook2.MVC;

namespace Cook2.CommonReward
{
    public class RewardController_Challenge : IController<CommonRewardModel, CommonView_RewardWindow>
    {
        /// <summary>
        /// The reward shown in the current cycle. GetSimpleRewardModel replaces it each cycle, and
        /// it becomes null once nothing is left.
        /// </summary>
        CommonRewardModel _simpleModel = new CommonRewardModel();

        protected override void OnInitialize()
        {
            // Every state gets a null model here; its _model is set through GetState just before
            // that state is run.
            view.StateMachine.Initialize(view);
            view.StateMachine.Register(CommonView_RewardWindow.State.FadeMask, new State_FadeMask(OnCompleteFadeMaskState));
            view.StateMachine.Register(CommonView_RewardWindow.State.Start, new State_Start(null, OnCompleteStartState));
            view.StateMachine.Register(CommonView_RewardWindow.State.Action, new State_Action(null, OnCompleteActionState));
            view.StateMachine.Register(CommonView_RewardWindow.State.AnimationFont, new State_AnimationFont(null, OnCompleteAnimationFontState));
            view.StateMachine.Register(CommonView_RewardWindow.State.SendMail, new State_SendMail(null, OnCompleteSendMailState));

            view.window.onOpeneEnded.AddListener(OnOpeneEnded);
            view.window.onCloseStarted.AddListener(OnCloseStarted);

            base.OnInitialize();
        }

        void OnOpeneEnded(UGUIWindow window)
        {
            // The handler removes itself, so FadeMask runs only once per window open.
            view.window.onOpeneEnded.RemoveListener(OnOpeneEnded);
            view.StateMachine.Run(CommonView_RewardWindow.State.FadeMask);
        }

        void OnCloseStarted(UGUIWindow window)
        {
            // The state machine is released as soon as the window starts closing, and the handler
            // removes itself.
            view.window.onCloseStarted.RemoveListener(OnCloseStarted);
            view.StateMachine.Release();
        }

        void OnCompleteFadeMaskState()
        {
            if (_simpleModel == null) _simpleModel = new CommonRewardModel();
            _simpleModel.Clear();
            // Takes the next reward out of the controller's model. A null result means nothing is
            // left, so the window is dismissed instead of starting another cycle.
            _simpleModel = GetSimpleRewardModel();
            if (_simpleModel == null)
            {
                if (view != null) view.Dismiss();
                return;
            }

            PleasureCapturePanel panel = Single.UIPanel.Get<PleasureCapturePanel>();
            // The challenge close check stays off for this cycle and is turned back on in
            // OnCompleteSendMailState.
            if (panel != null) panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Challenge, false);

            if (view != null && view.StateMachine != null)
            {
                State_Start subject = view.StateMachine.GetState<State_Start>();
                if (subject != null) subject._model = _simpleModel;
                view.StateMachine.Run(CommonView_RewardWindow.State.Start);
            }
        }

        void OnCompleteStartState()
        {
            if (view != null && view.StateMachine != null)
            {
                State_Action subject = view.StateMachine.GetState<State_Action>();
                if (subject != null) subject._model = _simpleModel;

                view.StateMachine.Run(CommonView_RewardWindow.State.Action);

                // The capture popup opens only when screen capture is not disabled, and it reports
                // both confirm and update to onEventPleasureCapture.
                if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
                {
                    Single.UIPanel.OpenPopup<PleasureCapturePanel>(w =>
                    {
                        w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Challenge;
                        w.AddEventListener("confirm", onEventPleasureCapture);
                        w.AddEventListener("update", onEventPleasureCapture);
                    });
                }
            }
        }

        void OnCompleteActionState()
        {
            if (view != null && view.StateMachine != null)
            {
                // Only a model whose recipe list exists and is empty goes straight to SendMail; a
                // reward holding a recipe plays the font animation first.
                if (_simpleModel != null && _simpleModel.NewRecipeList != null && _simpleModel.NewRecipeList.Count <= 0)
                {
                    State_SendMail subject = view.StateMachine.GetState<State_SendMail>();
                    if (subject != null) subject._model = _simpleModel;
                    view.StateMachine.Run(CommonView_RewardWindow.State.SendMail);
                }
                else
                {
                    State_AnimationFont subject = view.StateMachine.GetState<State_AnimationFont>();
                    if (subject != null) subject._model = _simpleModel;
                    view.StateMachine.Run(CommonView_RewardWindow.State.AnimationFont);
                }
            }
        }

        void OnCompleteAnimationFontState()
        {
            if (view != null && view.StateMachine != null)
            {
                State_SendMail subject = view.StateMachine.GetState<State_SendMail>();
                if (subject != null) subject._model = _simpleModel;
                view.StateMachine.Run(CommonView_RewardWindow.State.SendMail);
            }
        }

        void OnCompleteSendMailState()
        {
            // Ends the cycle: the capture listeners are removed, and the panel is dismissed with
            // its challenge close check restored before the view is cleared.
            PleasureCapturePanel panel = Single.UIPanel.Get<PleasureCapturePanel>();
            if (panel != null)
            {
                panel.RemoveEventListener("confirm", onEventPleasureCapture);
                panel.RemoveEventListener("update", onEventPleasureCapture);
                panel.Dismiss();
                panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Challenge, true);
            }

            if (view != null) view.Clear();

            // Calling the FadeMask handler again starts the next cycle without replaying the fade,
            // or dismisses the window once no reward is left.
            OnCompleteFadeMaskState();
        }

        //模型数据
        CommonRewardModel GetSimpleRewardModel()
        {
            // Moves at most one reward into a new model in a fixed order: first the premium end
            // time, then the first entry of the chef, cobject, goods, item, material, recipe, tool
            // and waiter lists. The taken entry is removed and the premium ticks are zeroed, so
            // repeated calls drain the model.
            CommonRewardModel value = new CommonRewardModel();

            if (model != null)
            {
                // Challenge exp rides along with the first reward taken and is zeroed in the
                // model. For example, exp 50 with two chefs gives exp 50 plus the first chef, then
                // the second chef alone, then null.
                if (model.ChallengeDescriptionExp > 0)
                {
                    value.ChallengeDescriptionExp = model.ChallengeDescriptionExp;
                    model.ChallengeDescriptionExp = 0;
                }
                if (model.PremiumEndTimeTicks > 0)
                {
                    value.PremiumEndTimeTicks = model.PremiumEndTimeTicks;
                    model.PremiumEndTimeTicks = 0;
                    return value;
                }
                else if (model.NewChefList.Count > 0)
                {
                    value.NewChefList.Add(model.NewChefList[0]);
                    model.NewChefList.RemoveAt(0);
                    return value;
                }
                else if (model.NewCobjectList.Count > 0)
                {
                    value.NewCobjectList.Add(model.NewCobjectList[0]);
                    model.NewCobjectList.RemoveAt(0);
                    return value;
                }
                else if (model.NewGoodsList.Count > 0)
                {
                    value.NewGoodsList.Add(model.NewGoodsList[0]);
                    model.NewGoodsList.RemoveAt(0);
                    return value;
                }
                else if (model.NewItemList.Count > 0)
                {
                    value.NewItemList.Add(model.NewItemList[0]);
                    model.NewItemList.RemoveAt(0);
                    return value;
                }
                else if (model.NewMaterialList.Count > 0)
                {
                    value.NewMaterialList.Add(model.NewMaterialList[0]);
                    model.NewMaterialList.RemoveAt(0);
                    return value;
                }
                else if (model.NewRecipeList.Count > 0)
                {
                    value.NewRecipeList.Add(model.NewRecipeList[0]);
                    model.NewRecipeList.RemoveAt(0);
                    return value;
                }
                else if (model.NewToolList.Count > 0)
                {
                    value.NewToolList.Add(model.NewToolList[0]);
                    model.NewToolList.RemoveAt(0);
                    return value;
                }
                else if (model.NewWaiterList.Count > 0)
                {
                    value.NewWaiterList.Add(model.NewWaiterList[0]);
                    model.NewWaiterList.RemoveAt(0);
                    return value;
                }
            }

            // With no other reward left, the exp alone is still returned; with no exp either, the
            // result is null.
            if (value.ChallengeDescriptionExp > 0) return value;

            return null;
        }

        //事件回调
        void onEventPleasureCapture(BaseEvent _event)
        {
            // Each listener unsubscribes itself for the event type it received, so a confirm or
            // update is handled once per subscription.
            IEventDispatcher _disp = _event.GetTarget() as IEventDispatcher;
            if (_disp != null) _disp.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

            switch (_event.GetEventType())
            {
                case "confirm":
                    break;
                case "update":
                    {
                        // Only with a captured texture is the capture panel disabled and the post
                        // panel opened with the same pleasure type. The post panel's close handler
                        // re-enables the capture panel.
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

        //事件回调
        void onCloseTwitterPostPanel(BaseEvent _event)
        {
            Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
            Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        }
    }
}
