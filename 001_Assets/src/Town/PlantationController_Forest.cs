/*
 * Runs a forest plantation's visuals and input from its PlantationModel through a state machine.
 * Its nested states each set the spine animation, chef pose and crop visibility on entry and hook
 * click listeners that they remove on exit. The model's onStateChange keeps the machine on the
 * model's state. Taps open notice, buy and work windows, toggle the cooldown panel or go through
 * the harvest check. OnUpdate also ticks the machine with the frame time, so the planting state
 * can turn the working chef back and forth, and it refreshes the event highlight when dirtyFlag is
 * set.
 */
using UnityEngine;

using Cook2.MVC;
using Cook2Network;
using System.Collections.Generic;

namespace Cook2.Town
{
    public class PlantationController_Forest : IController<PlantationModel, PlantationView_Forest>
    {
        /// <summary>
        /// Locked plot: loops the uncultivated animation, hides chef and crops, shows the lock icon
        /// and turns a tap into a coin buy offer.
        /// </summary>
        public class EmptyState : Lib.IState<PlantationController_Forest>
        {
            protected override void OnEnter()
            {
                self.view.spineObject.PlayAnimation(NONE_ANIMATION, true);
                self.view.chefView.SetVisible(false);

                self.view.DoCrops(
                    delegate(PlantationView_CropObject crop) {
                        crop
                            .SetVisible(false);
                    }
                );

                GameObject target = self.view.spineObject;
                // Paired with the removal in OnExit, which must use the same target and handler.
                InputEvent_Click.AddListener(target, self.view.m_pCamera, OnPress_Plantation);
                self.view.ShowLockIcon(0.35f, Cook2Network.PlantSpecialtyType.Forest);
            }

            protected override void OnExit()
            {
                GameObject target = self.view.spineObject;
                InputEvent_Click.RemoveListener(target, OnPress_Plantation);

                // Returns the lock icon shown on entry so it does not linger in later states.
                PlantationView_LockIcon.Release(self.view.lockIcon);
            }

            void OnPress_Plantation()
            {
                PlantationOpenTag open_state = self.model.GetPlantationOpenState();
                // During Event_Close, a plot whose event excludes forest, or whose model is still
                // Empty, only gets the notice.
                if (open_state == PlantationOpenTag.Event_Close)
                {
                    if (!Single.TownStep.IsEventIncluded(Cook2Network.PlantSpecialtyType.Forest) || self.model.state == PlantationState.Empty)
                    {
                        self.view.OpenNoticeWindow(Single.Table.GetString(17030004));

                        return;
                    }
                }

                // The level limit applies only to a plain opening (None); during Event_Open a
                // player under the limit still sees the buy window. Example: limit 15, level 12,
                // open_state None: the notice shows the required level 15.
                if (Single.User.HasLevel(self.model.GetLevelLimit()) == false && open_state == PlantationOpenTag.None)
                {
                    self.view.OpenNoticeWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(11010008), self.model.GetLevelLimit().ToString()));
                    return;
                }

                MONEY cost = new MONEY(CGoodsType.Coin, self.model.GetPrice());
                self.view.OpenBuyWindow(Single.Table.GetString(11010007), cost, OnBuy_Plantation);
            }

            /// <summary>
            /// Runs on buy confirmation: pays through model.Open when coins suffice, otherwise
            /// opens the coin tab of the shop if the balance is below the price.
            /// </summary>
            void OnBuy_Plantation()
            {
                if (Single.User.HasMoney(CGoodsType.Coin, self.model.GetPrice()))
                {
                    // 결제
                    self.model.Open();

                    Single.TownSound.PLaySFX_PlantationOpen();
                }
                else
                {
                    MONEY cost = new MONEY(CGoodsType.Coin, self.model.GetPrice());

                    if (Single.User.Coin < cost.GetValue())
                    {
                        // 코인 부족
                        self.view.OpenShopQuestionWindow(CShopMenuTabType.Coin);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Opened, idle plot: chef and crops are hidden, and a tap passes event and level checks
        /// before the work window opens.
        /// </summary>
        public class ReadyState : Lib.IState<PlantationController_Forest>
        {
            protected override void OnEnter()
            {
                self.view.spineObject.PlayAnimation(READY_ANIMATION, true);
                self.view.chefView.SetVisible(false);

                self.view.DoCrops(
                    delegate (PlantationView_CropObject crop)
                    {
                        crop
                            .SetVisible(false)
                            ;
                    }
                );

                GameObject target = self.view.spineObject;
                InputEvent_Click.AddListener(target, self.view.m_pCamera, OnPress_Plantation);
            }

            protected override void OnExit()
            {
                GameObject target = self.view.spineObject;
                InputEvent_Click.RemoveListener(target, OnPress_Plantation);
            }

            void OnPress_Plantation()
            {
                PlantationOpenTag open_state = self.model.GetPlantationOpenState();
                if (open_state == PlantationOpenTag.Event_Close)
                {
                    if (!Single.TownStep.IsEventIncluded(Cook2Network.PlantSpecialtyType.Forest) || self.model.state == PlantationState.Empty)
                    {
                        self.view.OpenNoticeWindow(Single.Table.GetString(17030004));

                        return;
                    }
                }
                else if (open_state == PlantationOpenTag.Event_Open)
                {
                    if (Single.User.HasLevel(self.model.GetLevelLimit()) == false)
                    {
                        self.view.OpenNoticeWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(11010008), self.model.GetLevelLimit().ToString()));

                        return;
                    }
                }


                // Removing the listener first and restoring it only in the callback given to
                // OpenWorkWindow stops taps from reaching this state until that callback runs.
                GameObject target = self.view.spineObject;
                InputEvent_Click.RemoveListener(target, OnPress_Plantation);

                self.view.OpenWorkWindow(
                    delegate ()
                    {
                        InputEvent_Click.AddListener(target, self.view.m_pCamera, OnPress_Plantation);
                    }
                );
            }
        }

        /// <summary>
        /// Work in progress: the chef cooks with the crops hidden and turns around at random
        /// intervals. Taps toggle the cooldown panel, whose ruby button offers instant completion.
        /// </summary>
        public class PlantingState : Lib.IState<PlantationController_Forest>
        {
            /// <summary>
            /// Facing sign, 1 or -1. It is kept across entries because the state object is
            /// registered once and reused.
            /// </summary>
            float m_dir = 1.0f;

            bool                m_showCooltimeUI;
            /// <summary>
            /// Seconds until the chef turns again. It starts at zero and is not reset on entry, so
            /// the first update after a fresh start turns the chef at once.
            /// </summary>
            float               m_cooltime;

            protected override void OnEnter()
            {
                // The working sound is switched on here and off in OnExit.
                CKUtil.TownSoundShefWorking(true);
                self.view.spineObject.PlayAnimation(PLANTING_ANIMATION, true);

                self.view.chefView.SetVisible(true);
                self.view.chefView.SetModel(self.model.chef);
                self.view.chefView.SetState(ChefView_Object.State.cook);
                // The initial facing follows the current m_dir.
                self.view.chefView.LookAt(self.view.chefView.right * m_dir);
                
                self.view.DoCrops(
                    delegate(PlantationView_CropObject crop)
                    {
                        crop
                            .SetVisible(false)
                            ;
                    }
                );

                if (self.view.chefView.model.isPersonalityEffect == true)
                {
                    self.view.chefView.PlayPersonalityEffect();
                }

                // Start sound and effect play only while the timer is under a second. Re-entering
                // mid-work, such as OnInitialize on a plot already in Work, plays nothing.
                if (self.model.timer.elapsedTime < 1.0f)
                {
                    Single.TownSound.PLaySFX_PlantingForest();

                    if (self.model.isPersonalityEffect == true)
                    {
                        Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartEvent", 1.5f);
                    }
                    else
                    {
                        Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartNormal", 1.5f);
                    }
                }

                GameObject target = self.view.spineObject;
                InputEvent_Click.AddListener(target, self.view.m_pCamera, OnPress_Plantation);

                self.view.cooltimeUI.onBuy.AddListener(OnClick_RubyButton);

                // The cooldown panel starts hidden on each entry, so the first tap shows it.
                m_showCooltimeUI = false;
            }

            protected override void OnExit()
            {
                CKUtil.TownSoundShefWorking(false);
                self.view.ShowCooltimeUI(false);

                GameObject target = self.view.spineObject;
                InputEvent_Click.RemoveListener(target, OnPress_Plantation);

                self.view.cooltimeUI.onBuy.RemoveListener(OnClick_RubyButton);
            }

            void OnPress_Plantation()
            {
                m_showCooltimeUI = !m_showCooltimeUI;

                self.view.ShowCooltimeUI(m_showCooltimeUI);
            }

            /// <summary>
            /// Called through the machine's Update from the controller's OnUpdate. Example: with
            /// 2.0 seconds left at 0.02 s per frame, the chef turns after about 100 frames. Then a
            /// new wait between 1 and 3 seconds is drawn and m_dir flips sign.
            /// </summary>
            protected override void OnUpdate(float deltaTime)
            {
                m_cooltime -= deltaTime;

                if (m_cooltime <= 0.0f)
                {
                    m_cooltime = Random.Range(1.0f, 3.0f);
                    m_dir *= -1;
                    self.view.chefView.LookAt((self.view.chefView.position + self.view.chefView.right) * m_dir);
                }
            }

            /// <summary>
            /// The ruby price for instant completion comes from the model and is confirmed through
            /// the buy window.
            /// </summary>
            void OnClick_RubyButton()
            {
                MONEY cost = new MONEY(CGoodsType.Ruby, self.model.GetRubyCostForComplete());
                self.view.OpenBuyWindow(Single.Table.GetString(11010009), cost, OnClick_BuyButton);
            }
            /// <summary>
            /// The balance is checked when the player confirms; without enough rubies the ruby shop
            /// tab is offered.
            /// </summary>
            void OnClick_BuyButton()
            {
                if(Single.User.HasMoney(CGoodsType.Ruby, self.model.GetRubyCostForComplete()))
                {
                    self.model.CompleteImmediately();
                }
                else
                {
                    self.view.OpenShopQuestionWindow(CShopMenuTabType.Ruby);
                }
            }
        }

        /// <summary>
        /// Finished work: the chef cheers, crops appear in their complete look, the harvest tool UI
        /// is bound to the model, and a tap runs the model's harvest check.
        /// </summary>
        public class CompleteState : Lib.IState<PlantationController_Forest>
        {
            GameObject          m_twinkleEffect;

            protected override void OnEnter()
            {
                Single.TownSound.PLaySFX_PlantingComplete();

                self.view.spineObject.PlayAnimation(COMPLETE_ANIMATION, true);

                self.view.chefView.SetVisible(true);
                self.view.chefView.SetModel(self.model.chef);
                self.view.chefView.SetState(ChefView_Object.State.joy);
                self.view.chefView.LookAt((self.view.chefView.position + self.view.chefView.right) * Random.Range(-1, 1));
                
                self.view.DoCrops(
                    delegate(PlantationView_CropObject crop)
                    {
                        crop
                            .SetVisible(true)
                            .SetCompleteState()
                            ;
                    }
                );

                if (self.view.chefView.model.isPersonalityEffect == true)
                {
                    self.view.chefView.PlayPersonalityEffect();
                }

                self.view.toolUI.SetModel(self.model);
                // A new harvest UI controller is attached on every entry.
                self.view.toolUI.SetController<PlantationController_HarvestUI>(new PlantationController_HarvestUI(self.view));

                Single.TownEffect.Play(self.view.transform, "PlantationEffect_Complete", 1.8f);
                // Kept so OnExit can switch the twinkle off; the complete effect is not kept.
                m_twinkleEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_Twinkle");

                GameObject target = self.view.spineObject;
                InputEvent_Click.AddListener(target, self.view.m_pCamera, OnPress_Plantation);
            }

            protected override void OnExit()
            {
                GameObject target = self.view.spineObject;
                InputEvent_Click.RemoveListener(target, OnPress_Plantation);

                // Skips deactivation when the effect object is missing or destroyed.
                if (m_twinkleEffect)
                {
                    m_twinkleEffect.SetActive(false);
                }

                self.view.ShowToolUI(false);
                // Halts coroutines on the view and the chef's personality effect before leaving.
                self.view.StopAllCoroutines();
                self.view.chefView.StopPersonalityEffect();
                // Analytics events fire on every exit from this state.
                AppsFlyer.trackRichEvent ("af_user_town_sum", new System.Collections.Generic.Dictionary<string, string>());
                AppsFlyer.trackRichEvent ("af_user_town_forest", new System.Collections.Generic.Dictionary<string, string>());
            }

            void OnPress_Plantation()
            {
                // The tool UI toggles only when the model runs the callback given to CheckHarvest.
                self.model.CheckHarvest(
                    delegate()
                    {
                        self.view.ShowToolUI(!self.view.toolUI.IsVisible());
                    }
                );
            }
        }

        /// <summary>
        /// Spine animation names, one per visible state.
        /// </summary>
        public const string NONE_ANIMATION = "fl_uncultivated";
        public const string READY_ANIMATION = "fl_cultivate";
        public const string PLANTING_ANIMATION = "fl_make";
        public const string COMPLETE_ANIMATION = "fl_complete";

        /// <summary>
        /// One state object per PlantationState; the reused objects keep their fields between
        /// visits.
        /// </summary>
        Lib.StateMachine<PlantationState> m_stateMachine;

        protected override void OnInitialize()
        {
            // States are registered before Run enters the model's current state. None maps to the
            // library's empty state, which OnRelease switches to.
            m_stateMachine = new Lib.StateMachine<PlantationState>(this);

            m_stateMachine.Register(PlantationState.None, Lib.IState.none);
            m_stateMachine.Register(PlantationState.Empty, new EmptyState());
            m_stateMachine.Register(PlantationState.Ready, new ReadyState());
            m_stateMachine.Register(PlantationState.Work, new PlantingState());
            m_stateMachine.Register(PlantationState.Complete, new CompleteState());

            m_stateMachine.Run(model.state);

            view.messenger.AddListener("Harvested", OnMessage_Harvested);
            view.messenger.AddListener("ResetCrops", OnMessage_ResetCrops);

            // Added after the first Run; from then on model changes drive the machine.
            model.onStateChange += OnChange_PlantationState;
            model.onEndPlantationEvent += OnEnd_PlantationEvent;
            // Forces the first OnUpdate to evaluate the event highlight.
            model.dirtyFlag = true;
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Ticking the machine with the frame time is what lets PlantingState turn the chef.
            m_stateMachine.Update(Time.deltaTime);

            if (model.dirtyFlag == true)
            {
                view.eventEffect.SetActive(false);

                // The highlight shows when the event covers forest or all specialties and names
                // this plantation's type or no type. Example: specialty Forest with type NONE
                // lights every forest plot; specialty Fishing leaves it dark.
                if ((model.currentEventSpecialty == Cook2Network.PlantSpecialtyType.Forest || model.currentEventSpecialty == Cook2Network.PlantSpecialtyType.All) && (model.plantationType == model.currentEventplantationType || model.currentEventplantationType == Cook2Network.PlantType.NONE))
                {
                    view.eventEffect.SetActive(true);
                }

                // Cleared so the check runs once per change.
                model.dirtyFlag = false;
            }
        }

        /// <summary>
        /// Reverses OnInitialize's listeners and subscriptions, then moves the machine to None, out
        /// of its active state.
        /// </summary>
        protected override void OnRelease()
        {
            view.messenger.RemoveListener("Harvested", OnMessage_Harvested);
            view.messenger.RemoveListener("ResetCrops", OnMessage_ResetCrops);

            model.onStateChange -= OnChange_PlantationState;
            model.onEndPlantationEvent -= OnEnd_PlantationEvent;
            m_stateMachine.Run(PlantationState.None);
        }

        /// <summary>
        /// Runs only on a real change, so the active state isn't re-entered with duplicate
        /// listeners and replayed effects.
        /// </summary>
        void OnChange_PlantationState()
        {
            if (m_stateMachine.currentState != model.state)
            {
                m_stateMachine.Run(model.state);
            }
        }
        /// <summary>
        /// An ending event hides the highlight without waiting for dirtyFlag.
        /// </summary>
        void OnEnd_PlantationEvent()
        {
            view.eventEffect.SetActive(false);
        }

        /// <summary>
        /// Resets every crop to its complete look and hides the tool UI.
        /// </summary>
        void OnMessage_ResetCrops(Message msg)
        {
            view.DoCrops(
                delegate (PlantationView_CropObject crop)
                {
                    crop
                        .SetCompleteState();
                    ;
                }
            );
            view.toolUI.SetVisible(false);
        }

        /// <summary>
        /// Opens the harvest step only when all crop children report Harvest; any other crop ends
        /// the check. Example: four crops with three harvested returns early; with no crop children
        /// at all the loop is skipped and the harvest opens.
        /// </summary>
        void OnMessage_Harvested(Message msg)
        {
            var cropList = view.GetChildren<PlantationView_CropObject>();
            for (int i = 0; i < cropList.Count; i++)
            {
                if (cropList[i].state != PlantationView_CropObject.State.Harvest)
                    return;
            }

            Single.TownStep.GetCurrent<TownStep_Plantation>().OpenHarvest(view);
        }
    }
}
