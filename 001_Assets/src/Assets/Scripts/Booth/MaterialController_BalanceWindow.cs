/*
 * Runs the balance window's weighing sequence as a chain of coroutine states on the view's state
 * machine. Each state moves to the next by calling self.StateMachine.Run. The normal order is
 * AppearBalance, AppearMaterial, Measurement, Explosion, DisappearMaterial, but Skip in
 * AppearMaterial jumps straight to Explosion. Every state reads the shared view (self) for its
 * widgets, colors and MaterialModel, and any Skip listener a state adds to the shared skip button
 * is removed before that state runs the next one. The controller registers the states, starts the
 * chain once the window has finished opening, and releases the machine when closing starts.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Lib;
using TouchScript.Gestures;
using Cook2.MVC;
using System;
using Cook2.Framework.UI;
using Spine;
using UnityEngine.Events;
using Cook2.Town;
using TouchScript.Gestures.Simple;

public class MaterialController_BalanceWindow : IController<MaterialView_BalanceWindow>
{
    public class State_AppearBalance : ICoroutineState<MaterialView_BalanceWindow>
    {
        public override void OnEnter()
        {
            // Hides both material views and the size label so that only the balance is visible
            // during its intro. AppearMaterial brings the material back.
            self._materialImage.SetVisible(false);
            self._materialSpine.SetVisible(false);
            self._sizeLabel.SetVisible(false);

            Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(self._balance.graphic, 0.01f, 0, 0));
            // The second callback passed to PlayAnimation hands control to AppearMaterial. The
            // first callback only plays a sound.
            self._balance.PlayAnimation("fl_start", () =>
            {
                Single.Audio.PlayFX("ef_ui_37_1");
            }, () =>
            {
                self.StateMachine.Run(MaterialView_BalanceWindow.State.AppearMaterial);
            });

            // Fades the background from _startColor (fully transparent) to _endColor over one
            // second through a LeanTween value tween.
            self._background.color = self._startColor;
            LeanTween.value(gameObject, (c) => {
                self._background.color = c;
            }, self._startColor, self._endColor, 1);
        }

        public State_AppearBalance() : base() { }
    }

    public class State_AppearMaterial : ICoroutineState<MaterialView_BalanceWindow>
    {
        public override void OnEnter()
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.Log($"<color=red>[MaxSize] = {self.Model.IsMaxSizeEvent().ToString()} [TotalSize] = {self.Model.IsTotalSizeEvnet().ToString()}</color>");
            }

            self._background.color = self._endColor;

            self._sizeLabel.SetVisible(false);
            // SetResource must run before the weight check below, because it is what sets
            // Model.ResourceWeightState.
            self.SetResource(self.Model);

            // ResourceWeightState decides which view animates: the plain image for small, and the
            // Spine view for middle or large. SetResource can lower it below WeightState when the
            // Spine asset lacks the needed animation.
            if (MaterialModel.WeightType.small == self.Model.ResourceWeightState)
            {
                self._materialImage._onCompleteAppear.AddListener(OnCompleteAppearMaterial);
                self._materialImage.Animator.Play("MaterialAnimation_Appear");
                Single.Audio.PlayFX("ef_ui_37_2");
            }
            else
            {
                self._materialSpine._onCompleteAppear.AddListener(OnCompleteAppearMaterial);
                self._materialSpine.Animator.Play("MaterialAnimation_Appear");
                Single.Audio.PlayFX("ef_ui_37_2");
            }

            // Skip is added last. Both exits, the appear-complete handler and Skip itself, remove
            // it again.
            self._SkipButton.onClick.AddListener(Skip);
        }

        /// <summary>
        /// Removes Skip and both appear listeners so that neither can fire again, then moves on to
        /// Measurement.
        /// </summary>
        void OnCompleteAppearMaterial()
        {
            self._SkipButton.onClick.RemoveListener(Skip);
            self._materialImage._onCompleteAppear.RemoveAllListeners();
            self._materialSpine._onCompleteAppear.RemoveAllListeners();
            self.StateMachine.Run(MaterialView_BalanceWindow.State.Measurement);
        }

        /// <summary>
        /// Cuts the appear animation short and goes straight to Explosion, bypassing Measurement
        /// entirely.
        /// </summary>
        void Skip(CKButton button)
        {
            self._SkipButton.onClick.RemoveListener(Skip);
            self._materialSpine._onCompleteAppear.RemoveAllListeners();
            self._materialImage._onCompleteAppear.RemoveAllListeners();
            self.StateMachine.Run(MaterialView_BalanceWindow.State.Explosion);
        }


        public State_AppearMaterial() : base() { }
    }

    public class State_Measurement : ICoroutineState<MaterialView_BalanceWindow>
    {
        public override void OnEnter()
        {
            // Resets both material views to the anchored origin so they sit at their rest position
            // for the measuring animation.
            self._materialImage.rectTransform.anchoredPosition = Vector2.zero;
            ((RectTransform)self._materialSpine.transform).anchoredPosition = Vector2.zero;
            self._background.color = self._endColor;

            // Stops whatever effect sound the previous state started before this state plays its
            // own.
            Single.Audio.StopAllFX();
            Single.Audio.PlayFX("ef_ui_37_3");

            // The first callback starts the material's measuring animation and enables Skip. The
            // second shows the size and calls Skip(null), which removes that listener and advances
            // to Explosion, so the state moves on by itself even without a tap.
            self._balance.PlayAnimation("fl_process", () =>
            {
                if (MaterialModel.WeightType.small == self.Model.ResourceWeightState)
                {
                    self._materialImage.Animator.Play("MaterialAnimation_Measurement");
                }
                else
                {
                    self._materialSpine.Animator.Play("MaterialAnimation_Measurement");
                }

                self._SkipButton.onClick.AddListener(Skip);
            }, () =>
            {
                self._sizeLabel.SetVisible(true);
                // Shows GetEventSize as plain text; for example, a total-size event with TotalSize
                // 25 and quantity 4 shows "6".
                self._sizeLabel.text = string.Format("{0}", self.Model.GetEventSize());
                Skip(null);
            });
        }

        void Skip(CKButton button)
        {
            self._SkipButton.onClick.RemoveListener(Skip);
            self.StateMachine.Run(MaterialView_BalanceWindow.State.Explosion);
        }

        public State_Measurement() : base() { }
    }

    public class State_Explosion : ICoroutineState<MaterialView_BalanceWindow>
    {
        public override void OnEnter()
        {
            // Resetting to zero puts the material at its rest position even when Skip in
            // AppearMaterial interrupted the appear animation.
            self._materialImage.rectTransform.anchoredPosition = Vector2.zero;
            ((RectTransform)self._materialSpine.transform).anchoredPosition = Vector2.zero;
            self._background.color = self._endColor;

            // The label is set here as well, because the skip path from AppearMaterial never
            // passes through Measurement.
            self._sizeLabel.SetVisible(true);
            self._sizeLabel.text = string.Format("{0}", self.Model.GetEventSize());

            Single.Audio.StopAllFX();
            Single.Audio.PlayFX("ef_ui_37_4");

            // The second callback offers the capture popup unless screen capture is disabled, and
            // only then enables Skip. Taps before that point do nothing.
            self._balance.PlayAnimation("fl_action", () =>
            {
                if (MaterialModel.WeightType.small == self.Model.ResourceWeightState)
                {
                    self._materialImage.Animator.Play("MaterialAnimation_Explosion");
                }
                else
                {
                    self._materialSpine.Animator.Play("MaterialAnimation_Explosion");
                }
            }, () =>
            {
                if(SelectServerSetting.m_DisableCaptureScreen.Equals(false))
                    Single.UIPanel.OpenPopup<PleasureCapturePanel>((w)=> 
                    {
                        w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Event_Size;
                        w.AddEventListener("confirm", onEventPleasureCapture);
                        w.AddEventListener("update", onEventPleasureCapture);
                    });

                self._SkipButton.onClick.AddListener(Skip);
            });
        }

        /// <summary>
        /// Detaches both capture handlers from the popup before dismissing it, then continues to
        /// DisappearMaterial.
        /// </summary>
        void Skip(CKButton button)
        {
            self._SkipButton.onClick.RemoveListener(Skip);
            self._materialImage._onCompleteAppear.RemoveAllListeners();
            self._materialSpine._onCompleteAppear.RemoveAllListeners();

            var popup = Single.UIPanel.Get<PleasureCapturePanel>();
            popup.RemoveEventListener("confirm", onEventPleasureCapture);
            popup.RemoveEventListener("update", onEventPleasureCapture);
            popup.Dismiss();

            self.StateMachine.Run(MaterialView_BalanceWindow.State.DisappearMaterial);
        }

        /// <summary>
        /// Each handler unregisters itself from the dispatching panel on first receipt, so a given
        /// event type is handled once per registration.
        /// </summary>
        void onEventPleasureCapture(BaseEvent _event)
        {
            var dispatcher = _event.GetTarget() as IEventDispatcher;
            dispatcher?.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

            switch (_event.GetEventType())
            {
                case "confirm":
                    break;
                // Acts only when a captured texture exists. It disables the capture panel while
                // the post panel is open, copies the capture panel's PleasureType across, and
                // listens for the post panel closing.
                case "update":
                    if(ScreenCaptureTool.Instance.CapturedTexture2D != null)
                    {
                        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                        Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                        Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                        Single.UIPanel.OpenPopup<TwitterPostPanel>();
                    }
                    break;
            }
        }

        /// <summary>
        /// Reverses the "update" handling: it drops the close listener and re-enables the capture
        /// panel.
        /// </summary>
        void onCloseTwitterPostPanel(BaseEvent _event)
        {
            Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
            Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        }
    }

    public class State_DisappearMaterial : ICoroutineState<MaterialView_BalanceWindow>
    {
        /// <summary>
        /// The completion action supplied by the controller, which is invoked once the material has
        /// vanished.
        /// </summary>
        private Action OnComplete = null;

        public State_DisappearMaterial(Action onComplete)
        {
            OnComplete = onComplete;
        }

        public override void OnEnter()
        {
            self._sizeLabel.SetVisible(false);
            self._background.color = self._endColor;

            // The single callback starts the disappear animation on whichever view
            // ResourceWeightState selected, and waits for that view's disappear event.
            self._balance.PlayAnimation("fl_loop", () =>
            {
                if (MaterialModel.WeightType.small == self.Model.ResourceWeightState)
                {
                    self._materialImage._onCompleteDisappear.AddListener(OnCompleteDisappearMaterial);
                    self._materialImage.Animator.Play("MaterialAnimation_Disappear");
                }
                else
                {
                    self._materialSpine._onCompleteDisappear.AddListener(OnCompleteDisappearMaterial);
                    self._materialSpine.Animator.Play("MaterialAnimation_Disappear");
                }
            });
        }

        /// <summary>
        /// Clears both disappear lists first so that a repeated event cannot invoke OnComplete
        /// twice through a stale listener.
        /// </summary>
        void OnCompleteDisappearMaterial()
        {
            self._materialSpine._onCompleteDisappear.RemoveAllListeners();
            self._materialImage._onCompleteDisappear.RemoveAllListeners();

            if (null != OnComplete)
                OnComplete();
        }
    }

    /// <summary>
    /// Passed into State_DisappearMaterial at registration; it runs when the sequence ends.
    /// </summary>
    private Action OnCompleteDisappearMaterial;

    public MaterialController_BalanceWindow(Action onCompleteDisappearMaterial) : base()
    {
        OnCompleteDisappearMaterial = onCompleteDisappearMaterial;
    }

    protected override void OnInitialize()
    {
        // The machine is initialized with the view before any state is registered. All five states
        // must be registered before OnOpenWindow runs AppearBalance.
        view.StateMachine.Initialize(view);
        view.StateMachine.Register(MaterialView_BalanceWindow.State.AppearBalance, new State_AppearBalance());
        view.StateMachine.Register(MaterialView_BalanceWindow.State.AppearMaterial, new State_AppearMaterial());
        view.StateMachine.Register(MaterialView_BalanceWindow.State.Measurement, new State_Measurement());
        view.StateMachine.Register(MaterialView_BalanceWindow.State.Explosion, new State_Explosion());
        view.StateMachine.Register(MaterialView_BalanceWindow.State.DisappearMaterial, new State_DisappearMaterial(OnCompleteDisappearMaterial));

        // Starting the sequence waits for the window's open animation to end, and teardown begins
        // as soon as closing starts.
        view.window.onOpeneEnded.AddListener(OnOpenWindow);
        view.window.onCloseStarted.AddListener(OnCloseWindow);
    }

    void OnOpenWindow(UGUIWindow window)
    {
        // Unregisters itself so the sequence starts only on the first completed open.
        view.window.onOpeneEnded.RemoveListener(OnOpenWindow);
        view.StateMachine.Run(MaterialView_BalanceWindow.State.AppearBalance);
    }

    void OnCloseWindow(UGUIWindow window)
    {
        // Unregisters itself, then releases the state machine that was built in OnInitialize.
        view.window.onCloseStarted.RemoveListener(OnCloseWindow);
        view.StateMachine.Release();
    }
}
