/*
 * Drives the farm plot's view from its model through a state machine keyed by PlantationState,
 * with one nested state per stage: empty and buyable, ready to start work, planting, and complete.
 * Each state's OnEnter sets the plot animation and the chef and crop visibility and attaches its
 * own click handler to the plot's spine object; its OnExit detaches that handler. The model's
 * onStateChange switches states, and its dirtyFlag is checked on update to toggle the event
 * effect. View messages about harvested or reset crops lead to the harvest step or back to the
 * complete look. OnRelease runs the None state so the current state's OnExit cleans up.
 */
using System.Collections.Generic;
using UnityEngine;
using Cook2Network;
using Cook2.Lib;

namespace Cook2.Town
{
    public class PlantationController_Farm : MVC.IController<PlantationModel, PlantationView_Farm>
    {
        /// <summary>
        /// Unpurchased plot: shows the lock icon and, on click, offers to buy the plot for coins.
        /// </summary>
        public class EmptyState : IState<PlantationController_Farm>
        {
            protected override void OnEnter()
            {
                self.view.spineObject.PlayAnimation(UNCULTIVATE_ANIMATION, false);
                self.view.chefView.SetVisible(false);
                self.view.DoCrops(delegate(PlantationView_CropObject crop) { crop.SetVisible(false); });
                InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_FarmPlantation);

                self.view.ShowLockIcon(0.25f, PlantSpecialtyType.Farm);
            }

            protected override void OnExit()
            {
                InputEvent_Click.RemoveListener( self.view.spineObject, OnPress_FarmPlantation );

                // Returns the lock icon shown in OnEnter.
                PlantationView_LockIcon.Release(self.view.lockIcon);
            }

            private void OnPress_FarmPlantation()
            {
                // During a closed event, a notice replaces the buy window when the farm is not
                // part of the event or the plot is empty.
                if (self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Close)
                {
                    if (!Single.TownStep.IsEventIncluded(PlantSpecialtyType.Farm) || self.model.state == PlantationState.Empty)
                    {
                        self.view.OpenNoticeWindow(Single.Table.GetString(17030004));
                        return;
                    }
                }

                // The level requirement is enforced here only when the open state is Normal; the
                // required level fills the message's parameter.
                if (!Single.User.HasLevel(self.model.GetLevelLimit()) && self.model.GetPlantationOpenState() == PlantationOpenTag.Normal)
                {
                    self.view.OpenNoticeWindow( StringUtility.ReplaceByParameter(Single.Table.GetString(11010008), new string[] { self.model.GetLevelLimit().ToString() }) );
                    return;
                }

                var price = new MONEY(CGoodsType.Coin, self.model.GetPrice());

                self.view.OpenBuyWindow(Single.Table.GetString(11010003), price, OnBuy_Plantation);
            }

            private void OnBuy_Plantation()
            {
                // The plot is opened only with enough coins; otherwise the shop question window
                // opens at the coin tab when the coin balance is below the price.
                if (Single.User.HasMoney(CGoodsType.Coin, self.model.GetPrice()))
                {
                    self.model.Open();
                    Single.TownSound.PLaySFX_PlantationOpen();
                }
                else
                {
                    var buyCost = new MONEY(CGoodsType.Coin, self.model.GetPrice());
                    if (Single.User.Coin < buyCost.GetValue())
                    {
                        self.view.OpenShopQuestionWindow(CShopMenuTabType.Coin);
                    }
                }
            }
        }

        /// <summary>
        /// Bought but idle plot: clicking opens the work window.
        /// </summary>
        public class ReadyState : IState<PlantationController_Farm>
        {
            protected override void OnEnter()
            {
                self.view.spineObject.PlayAnimation( READY_ANIMATION, true );
                self.view.chefView.SetVisible(false);
                self.view.DoCrops(delegate(PlantationView_CropObject crop) { crop.SetVisible(false); });
                InputEvent_Click.AddListener( self.view.spineObject, self.view.m_pCamera, OnPress_FarmPlantation );
            }

            protected override void OnExit()
            {
                InputEvent_Click.RemoveListener( self.view.spineObject, OnPress_FarmPlantation );
            }

            private void OnPress_FarmPlantation()
            {
                if (self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Close)
                {
                    if (!Single.TownStep.IsEventIncluded(PlantSpecialtyType.Farm) || self.model.state == PlantationState.Empty)
                    {
                        self.view.OpenNoticeWindow(Single.Table.GetString(17030004));
                        return;
                    }
                }

                // Unlike EmptyState, the level check here applies only during an open event.
                if (self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Open && !Single.User.HasLevel(self.model.GetLevelLimit()))
                {
                    self.view.OpenNoticeWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(11010008), new string[] { self.model.GetLevelLimit().ToString() }));
                    return;
                }

                // The click handler is detached while the work window is open and re-attached by
                // the callback passed to it, so plot clicks are ignored until that callback runs.
                InputEvent_Click.RemoveListener( self.view.spineObject, OnPress_FarmPlantation );
                self.view.OpenWorkWindow(() => InputEvent_Click.AddListener( self.view.spineObject, self.view.m_pCamera, OnPress_FarmPlantation ));
            }
        }

        /// <summary>
        /// Work in progress: the chef AI tends the crops, clicks toggle the cooldown panel, and
        /// rubies can finish the work at once.
        /// </summary>
        public class PlantingState : IState<PlantationController_Farm>
        {
            /// <summary>
            /// Whether the cooldown panel is shown; reset to hidden on every entry.
            /// </summary>
            bool m_showCooltimeUI;

            protected override void OnEnter()
            {
                CKUtil.TownSoundShefWorking(true);

                self.view.spineObject.PlayAnimation( CULTIVATE_ANIMATION, true );
                self.view.chefView.SetVisible(true);
                self.view.chefView.SetModel(self.model.chef);
                self.view.chefView.SetController<ChefController_FarmAI>(new ChefController_FarmAI(self.view.farmGrid)).FindCrop();
                self.view.DoCrops(delegate(PlantationView_CropObject crop)
                    {
                        crop.SetVisible(true);
                        crop.SetPlantingState();
                    });

                if (self.view.chefView.model.isPersonalityEffect)
                {
                    self.view.chefView.PlayPersonalityEffect();
                }

                // The start sound and effect play only within the first second of the timer, so
                // re-entering the state for work already under way stays quiet.
                if (self.model.timer.elapsedTime < 1f)
                {                    
                    Single.TownSound.PLaySFX_PlantingFarm();

                    if (self.model.isPersonalityEffect)
                    {
                        Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartEvent", 1.5f);
                    }
                    else
                    {
                        Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartNormal", 1.5f);
                    }
                }

                InputEvent_Click.AddListener( self.view.spineObject, self.view.m_pCamera, OnPress_FarmPlantation );

                
                // The ruby listener added here is removed in OnExit, so each entry holds exactly
                // one.
                self.view.cooltimeUI.onBuy.AddListener(OnClick_RubyButton);

                m_showCooltimeUI = false;
            }

            protected override void OnExit()
            {
                CKUtil.TownSoundShefWorking(false);

                self.view.ShowCooltimeUI(false);

                InputEvent_Click.RemoveListener( self.view.spineObject, OnPress_FarmPlantation );
                
                self.view.cooltimeUI.onBuy.RemoveListener(OnClick_RubyButton);
            }

            void OnPress_FarmPlantation()
            {
                m_showCooltimeUI = !m_showCooltimeUI;
                self.view.ShowCooltimeUI(m_showCooltimeUI);
            }

            void OnClick_RubyButton()
            {
                var price = new MONEY(CGoodsType.Ruby, self.model.GetRubyCostForComplete());
                self.view.OpenBuyWindow(Single.Table.GetString(11010009), price, OnClick_BuyButton);
            }

            /// <summary>
            /// Re-reads the ruby cost at confirmation time; with too few rubies the shop question
            /// window opens at the ruby tab.
            /// </summary>
            void OnClick_BuyButton()
            {
                if (Single.User.HasMoney(new MONEY(CGoodsType.Ruby, self.model.GetRubyCostForComplete())))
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
        /// Finished crops: the harvest tool UI is bound to the model, and clicking the plot toggles
        /// it once the model's harvest check calls back.
        /// </summary>
        public class CompleteState : IState<PlantationController_Farm>
        {
            /// <summary>
            /// Kept so the looping twinkle effect can be switched off on exit.
            /// </summary>
            GameObject m_twinkleEffect;

            protected override void OnEnter()
            {
                Single.TownSound.PLaySFX_PlantingComplete();

                self.view.spineObject.PlayAnimation( COMPLETE_ANIMATION, true );
                self.view.chefView.SetVisible(true);
                self.view.chefView.SetModel(self.model.chef);
                self.view.chefView.SetController<ChefController_FarmAI>(new ChefController_FarmAI(self.view.farmGrid)).Complete();
                self.view.DoCrops(delegate(PlantationView_CropObject crop)
                    {
                        crop.SetVisible(true);
                        crop.SetCompleteState();
                    });

                if (self.view.chefView.model.isPersonalityEffect)
                {
                    self.view.chefView.PlayPersonalityEffect();
                }

                self.view.toolUI.SetModel( self.model );
                self.view.toolUI.SetController<PlantationController_HarvestUI>( new PlantationController_HarvestUI( self.view ) );

                Single.TownEffect.Play(self.view.transform, "PlantationEffect_Complete", 1.8f);
                m_twinkleEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_Twinkle");

                InputEvent_Click.AddListener( self.view.spineObject, self.view.m_pCamera, OnPress_FarmPlantation );
            }

            protected override void OnExit()
            {
                InputEvent_Click.RemoveListener( self.view.spineObject, OnPress_FarmPlantation );

                if (m_twinkleEffect)
                {
                    m_twinkleEffect.SetActive(false);
                }

                self.view.ShowToolUI(false);
                // Stops every coroutine on the view and the chef's effect when leaving, then
                // reports two analytics events with an empty parameter dictionary.
                self.view.StopAllCoroutines();
                self.view.chefView.StopPersonalityEffect();
                
                var eventDictionary = new Dictionary<string, string>( );
                AppsFlyer.trackRichEvent( "af_user_town_sum", eventDictionary );
                AppsFlyer.trackRichEvent( "af_user_town_garden", eventDictionary );
            }

            private void OnPress_FarmPlantation()
            {
                self.model.CheckHarvest(()=> self.view.ShowToolUI( !self.view.toolUI.IsVisible() ));
            }
        }

        public const string UNCULTIVATE_ANIMATION = "fl_uncultivated";
        public const string READY_ANIMATION = "fl_cultivate";
        public const string CULTIVATE_ANIMATION = "fl_make";
        public const string COMPLETE_ANIMATION = "fl_complete";

        StateMachine<PlantationState> m_stateMachine;

        protected override void OnInitialize()
        {
            // PlantationState.Work maps to PlantingState, and None maps to the empty state used on
            // release. Running model.state enters the current stage at once.
            m_stateMachine = new StateMachine<PlantationState>(this);
            m_stateMachine.Register(PlantationState.None, IState.none);
            m_stateMachine.Register(PlantationState.Empty, new EmptyState());
            m_stateMachine.Register(PlantationState.Ready, new ReadyState());
            m_stateMachine.Register(PlantationState.Work, new PlantingState());
            m_stateMachine.Register(PlantationState.Complete, new CompleteState());
            m_stateMachine.Run(model.state);

            view.messenger.AddListener("Harvested", OnMessage_Harvested);
            view.messenger.AddListener("ResetCrops", OnMessage_ResetCrops);
            model.onStateChange += this.OnChange_PlantationState;
            model.onEndPlantationEvent += this.OnEnd_PlantationEvent;
            // Forces the event effect check on the first update.
            model.dirtyFlag = true;
        }

        protected override void OnRelease()
        {
            view.messenger.RemoveListener("Harvested", OnMessage_Harvested);
            view.messenger.RemoveListener("ResetCrops", OnMessage_ResetCrops);

            model.onStateChange -= this.OnChange_PlantationState;
            model.onEndPlantationEvent -= this.OnEnd_PlantationEvent;

            m_stateMachine.Run(PlantationState.None);
        }

        void OnChange_PlantationState()
        {
            // Switches only when the stage differs, so a repeated notification does not rerun
            // OnExit and OnEnter.
            if (m_stateMachine.currentState != model.state)
            {
                m_stateMachine.Run(model.state);
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (model.dirtyFlag)
            {
                view.eventEffect.SetActive(false);
                // The event effect shows when the event covers the farm or all specialties and the
                // event's plantation type matches this plot or is 0; otherwise it stays hidden.
                if (model.currentEventSpecialty == PlantSpecialtyType.Farm || model.currentEventSpecialty == PlantSpecialtyType.All)
                {
                    if (model.plantationType == model.currentEventplantationType || model.currentEventplantationType == 0)
                    {
                        view.eventEffect.SetActive( true );
                    }
                }
                model.dirtyFlag = false;
            }
        }

        void OnEnd_PlantationEvent()
        {
            view.eventEffect.SetActive(false);
        }

        void OnMessage_ResetCrops(Message msg )
        {
            // Returns every crop to the complete look and hides the tool UI.
            view.DoCrops( (PlantationView_CropObject crop) => crop.SetCompleteState());
            view.ShowToolUI( false );
        }

        void OnMessage_Harvested(Message msg )
        {
			List<PlantationView_CropObject> list = view.GetChildren<PlantationView_CropObject>();
			foreach (PlantationView_CropObject item in list) {
				// Waits until every crop child reports Harvest; with no crop children the loop
				// checks nothing and the harvest step opens at once.
				if (item.state != PlantationView_CropObject.State.Harvest)
					return;
			}
			Single.TownStep.GetCurrent<TownStep_Plantation>().OpenHarvest(view);
            
		}
    }
}
