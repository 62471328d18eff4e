/*
 * Runs one ranch plot through the same PlantationState machine as the other plot controllers, with
 * animals in place of crops and a fence that appears once the plot is bought. The nested states
 * are entered from model.state at start and then on each onStateChange. Each state's OnEnter sets
 * the animation, fence, chef, animals and click listener, and its OnExit removes them. While
 * working and when complete, the chef is driven by a ChefController_RanchAI on the view's chef
 * grid. View messages reset the animals or open the harvest screen, OnUpdate redraws the event
 * glow from model.dirtyFlag, and OnRelease unsubscribes everything and leaves the current state.
 */
using System.Collections.Generic;
using UnityEngine;
using Cook2.Lib;
using Cook2.MVC;

namespace Cook2.Town
{
    public class PlantationController_Ranch : IController<PlantationModel, PlantationView_Ranch>
    {
        // STATE
        public const string UNCULTIVATE_ANIMATION = "fl_uncultivated";
        public const string READY_ANIMATION = "fl_cultivate";
        public const string CULTIVATE_ANIMATION = "fl_make";
        public const string COMPLETE_ANIMATION = "fl_complete";

        /// <summary>
        /// Compared with model.state so that a notification with no real change doesn't exit and
        /// re-enter the state.
        /// </summary>
        private StateMachine<PlantationState> m_stateMachine;

        #region OVERRIDE

        /// <summary>
        /// The machine enters model.state before model events are subscribed; dirtyFlag is set so
        /// the first OnUpdate works out the event glow.
        /// </summary>
        protected override void OnInitialize()
        {
            m_stateMachine = new StateMachine<PlantationState>(this);
            m_stateMachine.Register(PlantationState.None, IState.none);
            m_stateMachine.Register(PlantationState.Empty, new EmptyState());
            m_stateMachine.Register(PlantationState.Ready, new ReadyState());
            m_stateMachine.Register(PlantationState.Work, new PlantingState());
            m_stateMachine.Register(PlantationState.Complete, new CompleteState());
            m_stateMachine.Run(model.state);

            view.messenger.AddListener("Harvested", OnMessage_Harvested);
            view.messenger.AddListener("ResetCrops", OnMessage_ResetCrops);
            model.onStateChange += OnChange_PlantationState;
            model.onEndPlantationEvent += OnEnd_PlantationEvent;
            model.dirtyFlag = true;
        }

        protected override void OnRelease()
        {
            view.messenger.RemoveListener("Harvested", OnMessage_Harvested);
            view.messenger.RemoveListener("ResetCrops", OnMessage_ResetCrops);
            model.onStateChange -= OnChange_PlantationState;
            model.onEndPlantationEvent -= OnEnd_PlantationEvent;
            // Exiting into None runs the current state's OnExit, which is what removes its
            // listeners and effects.
            m_stateMachine.Run(PlantationState.None);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // The glow shows only for a Pasture or All event specialty whose plantation type
            // matches this plot or is All. With specialty Mine, for example, it stays off whatever
            // the plantation type is.
            if (model.dirtyFlag)
            {
                view.eventEffect.SetActive(false);

                if (model.currentEventSpecialty == Cook2Network.PlantSpecialtyType.Pasture || model.currentEventSpecialty == Cook2Network.PlantSpecialtyType.All)
                {
                    if (model.plantationType == model.currentEventplantationType || model.currentEventplantationType == PlantationModel.PlantationType.All)
                    {
                        view.eventEffect.SetActive(true);
                    }
                }

                model.dirtyFlag = false;
            }
        }

        #endregion

        #region EVENT
        void OnChange_PlantationState()
        {
            // Prevents a same-state notification from replaying the entry sound and effects and
            // registering listeners a second time.
            if (m_stateMachine.currentState != model.state)
            {
                m_stateMachine.Run(model.state);
            }
        }

        void OnEnd_PlantationEvent()
        {
            // Turns the glow off directly; the flag-driven check in OnUpdate is not triggered
            // here.
            view.eventEffect.SetActive(false);
        }

        void OnMessage_ResetCrops(Message msg)
        {
            // Returns every animal to its completed look and hides the harvest tool UI.
            view.DoAnimals((animal) =>
            {
                animal.SetCompleteState();
            });
            view.toolUI.SetVisible(false);
        }

        void OnMessage_Harvested(Message msg)
        {
            // The harvest screen opens only when every animal child is in Ready; the first child
            // that isn't ends the check. With no animal children the harvest screen opens at once.
            List<PlantationView_AnimalObject> child = view.GetChildren<PlantationView_AnimalObject>();
            for (int i = 0; i < child.Count; i++)
            {
                if (child[i].state != PlantationView_AnimalObject.State.Ready)
                {
                    return;
                }
            }

            Single.TownStep.GetCurrent<TownStep_Plantation>().OpenHarvest(view);
        }
        #endregion

        #region STATE
        /// <summary>
        /// Plot not bought yet: the fence, chef and animals are hidden, the lock icon shows, and a
        /// tap leads to the coin purchase.
        /// </summary>
        public class EmptyState : IState<PlantationController_Ranch>
        {
            protected override void OnEnter()
            {
                // Unlike the other states, the uncultivated animation is played with the loop flag
                // off.
                self.view.spineObject.PlayAnimation(UNCULTIVATE_ANIMATION, false);

                // FENCE
                self.view.fenceObj.SetActive(false);

                // CHEF
                self.view.chefView.SetVisible(false);

                // CROP
                self.view.DoAnimals((animal) =>
                {
                    animal.SetVisible(false);
                });

                // EVENT
                InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_FarmPlantation);

                // LOCK
                self.view.ShowLockIcon(0.2f, Cook2Network.PlantSpecialtyType.Pasture); //목장 ui
            }

            protected override void OnExit()
            {
                // EVENT
                InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_FarmPlantation);

                // LOCK
                PlantationView_LockIcon.Release(self.view.lockIcon);
            }

            void OnPress_FarmPlantation()
            {
                // 이벤트
                if (self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Close)
                {
                    // During a closed event the tap ends in a notice if pasture isn't part of the
                    // running event, or if the model is still Empty.
                    if (!Single.TownStep.IsEventIncluded(Cook2Network.PlantSpecialtyType.Pasture) || self.model.state == PlantationState.Empty)
                    {
                        self.view.OpenNoticeWindow(Single.Table.GetString(17030004));
                        return;
                    }
                }

                // The level limit stops only Normal plots; other open states reach the buy window
                // below the level.
                if (!Single.User.HasLevel(self.model.GetLevelLimit()))
                {
                    if (self.model.GetPlantationOpenState() == PlantationOpenTag.Normal)
                    {
                        self.view.OpenNoticeWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(11010008), new string[] { self.model.GetLevelLimit().ToString() }));
                        return;
                    }
                }

                MONEY price = new MONEY(CGoodsType.Coin, self.model.GetPrice());
                // OnBuy_Plantation runs only if the purchase is confirmed.
                self.view.OpenBuyWindow(Single.Table.GetString(11010004), price, OnBuy_Plantation);
            }

            void OnBuy_Plantation()
            {
                // 재화체크
                if (Single.User.HasMoney(CGoodsType.Coin, self.model.GetPrice()))
                {
                    self.model.Open();
                    Single.TownSound.PLaySFX_PlantationOpen();
                }
                else
                {
                    MONEY price = new MONEY(CGoodsType.Coin, self.model.GetPrice());
                    int lackCoin = Single.User.Coin - price.GetValue();
                    if (lackCoin < 0)
                    {
                        self.view.OpenShopQuestionWindow(CShopMenuTabType.Coin);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Plot bought and idle: the fence shows, animals stand in their idle state, and a tap
        /// opens the work window.
        /// </summary>
        public class ReadyState : IState<PlantationController_Ranch>
        {
            protected override void OnEnter()
            {
                self.view.spineObject.PlayAnimation(READY_ANIMATION, true);

                // FENCE
                self.view.fenceObj.SetActive(true);

                // CHEF
                self.view.chefView.SetVisible(false);

                // CROP
                self.view.DoAnimals((animal) =>
                {
                    animal.SetVisible(true);
                    animal.SetIdleState();
                });

                // EVENT
                InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
            }

            protected override void OnExit()
            {
                // EVENT
                InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
            }

            void OnPress_Plantation()
            {
                // EVENT
                if (self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Close)
                {
                    if (!Single.TownStep.IsEventIncluded(Cook2Network.PlantSpecialtyType.Pasture) || self.model.state == PlantationState.Empty)
                    {
                        self.view.OpenNoticeWindow(Single.Table.GetString(17030004));
                        return;
                    }
                }

                // Only event-open plots are held back by the level limit in this state.
                if (self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Open)
                {
                    if (!Single.User.HasLevel(self.model.GetLevelLimit()))
                    {
                        self.view.OpenNoticeWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(11010008), new string[] { self.model.GetLevelLimit().ToString() }));
                        return;
                    }
                }

                // Taps are detached while the work window is open; the callback passed to
                // OpenWorkWindow attaches them again, so a second window cannot be opened
                // meanwhile.
                InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);

                // 옵젝 클릭(기물파괴 이슈로 팝업 열리는 동안 이벤트 중지)
                self.view.OpenWorkWindow(() =>
                {
                    InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
                });
            }
        }

        /// <summary>
        /// Work in progress: the chef is steered by the ranch AI, the animals are in their planting
        /// state, and taps toggle the cooldown panel with its ruby option.
        /// </summary>
        public class PlantingState : IState<PlantationController_Ranch>
        {
            /// <summary>
            /// Reset on each entry, so the first tap after entering always shows the panel.
            /// </summary>
            bool m_showCooltimeUI;

            protected override void OnEnter()
            {
                CKUtil.TownSoundShefWorking(true);

                self.view.spineObject.PlayAnimation(CULTIVATE_ANIMATION, true);

                // FENCE
                self.view.fenceObj.SetActive(true);

                // CHEF
                self.view.chefView.SetVisible(true);
                self.view.chefView.SetModel(self.model.chef);
                // A new ranch AI controller on the chef grid is attached on each entry, and Find()
                // is called on it.
                self.view.chefView.SetController<ChefController_RanchAI>(new ChefController_RanchAI(self.view.chefGrid)).Find();

                // CROP
                self.view.DoAnimals((animal) =>
                {
                    animal.SetVisible(true);
                    animal.SetPlantingState();
                });

                // PERSONALITY
                if (self.view.chefView.model.isPersonalityEffect)
                {
                    self.view.chefView.PlayPersonalityEffect();
                }

                // START EFFECT
                if (self.model.timer.elapsedTime < 1f)
                {
                    // Plays only while the timer's elapsed time is below 1, so work that has
                    // already been running longer is entered silently. The personality flag
                    // chooses the event or the normal start effect, each played with length 1.5.
                    Single.TownSound.PLaySFX_PlantingRanch();

                    if (self.model.isPersonalityEffect)
                    {
                        Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartEvent", 1.5f);
                    }
                    else
                    {
                        Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartNormal", 1.5f);
                    }
                }

                // EVENT
                InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
                // The panel's buy button starts the ruby purchase; OnExit detaches it again.
                self.view.cooltimeUI.onBuy.AddListener(OnClick_RubyButton);

                m_showCooltimeUI = false;
            }

            protected override void OnExit()
            {
                CKUtil.TownSoundShefWorking(false);
                // Hides the cooldown panel on leaving, whatever it was toggled to.
                self.view.ShowCooltimeUI(false);
                InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
                self.view.cooltimeUI.onBuy.RemoveListener(OnClick_RubyButton);
            }

            void OnPress_Plantation()
            {
                m_showCooltimeUI = !m_showCooltimeUI;
                self.view.ShowCooltimeUI(m_showCooltimeUI);
            }

            void OnClick_RubyButton()
            {
                // The cost is read when clicked and checked again before completing in
                // OnClick_BuyButton.
                MONEY money = new MONEY(CGoodsType.Ruby, self.model.GetRubyCostForComplete());
                self.view.OpenBuyWindow(Single.Table.GetString(11010009), money, OnClick_BuyButton);
            }

            void OnClick_BuyButton()
            {
                // 재화체크
                if (Single.User.HasMoney(CGoodsType.Ruby, self.model.GetRubyCostForComplete()))
                {
                    // The model finishes the work; the switch to CompleteState comes through
                    // onStateChange.
                    self.model.CompleteImmediately();
                }
                else
                {
                    self.view.OpenShopQuestionWindow(CShopMenuTabType.Ruby);
                }
            }
        }

        /// <summary>
        /// Work finished: the animals show as complete, the ranch AI runs its Complete routine, and
        /// a tap may toggle the harvest tool UI.
        /// </summary>
        public class CompleteState : IState<PlantationController_Ranch>
        {
            GameObject m_twinkleEffect;

            /// <summary>
            /// Gives the tool UI the model and hides it once, when the state is set up; OnEnter
            /// sets the model again on each entry.
            /// </summary>
            protected override void OnInitialize()
            {
                self.view.toolUI.SetModel(self.model);
                self.view.ShowToolUI(false);
            }

            protected override void OnEnter()
            {
                Single.TownSound.PLaySFX_PlantingComplete();

                self.view.spineObject.PlayAnimation(COMPLETE_ANIMATION, true);

                // FENCE
                self.view.fenceObj.SetActive(true);

                // CHEF
                self.view.chefView.SetVisible(true);
                self.view.chefView.SetModel(self.model.chef);
                // The chef gets a new ranch AI controller on the chef grid, and Complete() is
                // called on it instead of Find().
                self.view.chefView.SetController<ChefController_RanchAI>(new ChefController_RanchAI(self.view.chefGrid)).Complete();

                // CROP
                self.view.DoAnimals((animal) =>
                {
                    animal.SetVisible(true);
                    animal.SetCompleteState();
                });

                // PERSONALITY
                if (self.view.chefView.model.isPersonalityEffect)
                {
                    self.view.chefView.PlayPersonalityEffect();
                }

                // UI
                self.view.toolUI.SetModel(self.model);
                // A new harvest controller is attached to the tool UI each time this state is
                // entered.
                self.view.toolUI.SetController<PlantationController_HarvestUI>(new PlantationController_HarvestUI(self.view));

                // COMPLETE EFFECT
                Single.TownEffect.Play(self.view.transform, "PlantationEffect_Complete", 1.8f);
                // Only the twinkle effect is stored so that OnExit can deactivate it; the complete
                // effect plays with length 1.8 and is not kept.
                m_twinkleEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_Twinkle");

                // EVENT
                InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
            }

            /// <summary>
            /// After cleanup, sends two AppsFlyer events with an empty value dictionary, a shared
            /// town event and a ranch one. They are sent on every exit, including the one that
            /// OnRelease causes.
            /// </summary>
            protected override void OnExit()
            {
                InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);

                if (m_twinkleEffect)
                {
                    m_twinkleEffect.SetActive(false);
                }

                self.view.ShowToolUI(false);
                // This stops all coroutines on the plot view, including any that this state didn't
                // start.
                self.view.StopAllCoroutines();
                self.view.chefView.StopPersonalityEffect();

                // 목장생산
                Dictionary<string, string> evValues = new Dictionary<string, string>();

                //af_user_town_sum
                AppsFlyer.trackRichEvent("af_user_town_sum", evValues);

                //af_user_town_farm
                AppsFlyer.trackRichEvent("af_user_town_farm", evValues);
            }

            void OnPress_Plantation()
            {
                // The tool UI is toggled only if CheckHarvest invokes the callback.
                self.model.CheckHarvest(() =>
                {
                    self.view.ShowToolUI(!self.view.toolUI.IsVisible());
                });
            }
        }
        #endregion
    }
}
