/*
 * Runs one ranch plantation through a state machine keyed by the model's PlantationState, in the
 * same way as the mine controller but with a fence, animals and a ranch chef AI. OnInitialize
 * loads the body and fence skeletons, registers Planting, CompletePlant and Cultivate, enters the
 * model's current state and subscribes to messages and model events. OnRelease removes those
 * subscriptions and stops the machine. Each nested state sets up chef, animals, effects and a
 * click handler in OnEnter and takes its handler and effects down in OnExit. A dirty flag makes
 * OnUpdate refresh the event sign board once per change.
 */
namespace Cook2.Town
{
    using Cook2.Lib;
    using Cook2.MVC;
    using UnityEngine;

    /// <summary>
    /// Controller that binds a PlantationModel to a FarmPlantationView_Ranch; the nested states
    /// reach both through their self reference.
    /// </summary>
    public class FarmPlantationController_Ranch : IController<PlantationModel, FarmPlantationView_Ranch>
    {
        /// <summary>
        /// Built in OnInitialize only after the type info lookup succeeds; on a failed lookup it
        /// stays unset and no listener is added.
        /// </summary>
        StateMachine<PlantationState> m_stateMachine;

        #region IController
        protected override void OnInitialize()
        {
            // Type info is looked up by the model's tool ID; a null result ends initialization
            // before any state or listener exists.
            var info = Single.Table.GetPlantationTypeInfo(model.tool.GetID());
            if (info == null)
                return;

            if (model.IsEventPlantation())
            {
                // The fence loads the same skeleton name with an _fr suffix, chosen by the same
                // event check as the body.
                view.fence.SetSpineData(Single.Resource.GetSkeleton(info.eventResourceName + "_fr"), 0.01f);
                view.spineObject.SetSpineData(Single.Resource.GetSkeleton(info.eventResourceName), 0.01f);
            }
            else
            {
                view.fence.SetSpineData(Single.Resource.GetSkeleton(info.normalResourceName + "_fr"), 0.01f);
                view.spineObject.SetSpineData(Single.Resource.GetSkeleton(info.normalResourceName), 0.01f);
            }

            // The body gets one less than view.depth and the fence gets view.depth itself.
            view.spineObject.Depth = view.depth - 1;
            view.fence.Depth = view.depth;

            // The machine is bound to this controller, which the states see as self.
            m_stateMachine = new StateMachine<PlantationState>(this);
            m_stateMachine.Register(PlantationState.Planting, new PlantingState(info));
            m_stateMachine.Register(PlantationState.CompletePlant, new CompletePlantState());
            m_stateMachine.Register(PlantationState.Cultivate, new CultivateState());

            // Entering model.state lets a plantation that is already complete open straight in
            // CompletePlant.
            m_stateMachine.Run(model.state);

            // These four subscriptions are undone one for one in OnRelease, so the two lists must
            // match.
            view.messenger.AddListener("Harvested", OnMessage_Harvested);
            view.messenger.AddListener("ResetCrops", OnMessage_ResetCrops);
            model.onStateChange += OnChange_PlantationState;
            model.onEndPlantationEvent += OnEnd_PlantationEvent;
            // Forces the next OnUpdate to evaluate the event sign board.
            model.dirtyFlag = true;
        }

        protected override void OnRelease()
        {
            view.messenger.RemoveListener("Harvested", OnMessage_Harvested);
            view.messenger.RemoveListener("ResetCrops", OnMessage_ResetCrops);
            model.onStateChange -= OnChange_PlantationState;
            model.onEndPlantationEvent -= OnEnd_PlantationEvent;
            m_stateMachine.Stop();
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // The board is hidden and re-checked only while dirtyFlag is set, then the flag is
            // cleared.
            if(model.dirtyFlag)
            {
                //농사 이벤트 알림
                view._eventSignBoard.SetVisible(false);
                // The board shows only for an event on the Pasture or All specialty that targets
                // this plantation type. A currentEventplantationType of 0 matches any type, so
                // Pasture with 0 shows it on every ranch.
                if (model.currentEventSpecialty == Cook2Network.PlantSpecialtyType.Pasture || model.currentEventSpecialty == Cook2Network.PlantSpecialtyType.All)
                {
                    if (model.plantationType == model.currentEventplantationType || model.currentEventplantationType == 0)
                        view._eventSignBoard.SetVisible(true);
                }

                model.dirtyFlag = false;
            }
        }
        #endregion

        void OnChange_PlantationState()
        {
            // Skips Run when the machine already holds the model's state, so a repeated
            // notification does not enter the same state again.
            if (m_stateMachine.currentState != model.state)
                m_stateMachine.Run(model.state);
        }

        void OnEnd_PlantationEvent()
        {
            // Hides the board as soon as the event ends, without waiting for the dirty-flag check.
            view._eventSignBoard.SetVisible(false);
        }

        void OnMessage_ResetCrops(Message msg)
        {
            // Every animal goes back to its complete state, and any open harvest window is closed.
            view.DoAnimals((animal) => { animal.SetCompleteState(); });
            Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
        }

        void OnMessage_Harvested(Message msg)
        {
            // The harvest opens only when every animal child is Ready; the first animal in any
            // other state returns early, and with no animal children the harvest opens.
            var animals = view.GetChildren<PlantationView_AnimalObject>();
            for (int i = 0; i < animals.Count; ++i)
                if (animals[i].state != PlantationView_AnimalObject.State.Ready)
                    return;

            Single.TownStep.GetCurrent<Town.TownStep_Plantation>().OpenHarvest(view);
        }

        /// <summary>
        /// Active while the ranch grows: the fence and body play their making animation, the chef
        /// is driven by a ranch AI, animals are in their planting state, and clicks toggle the
        /// cool-time window.
        /// </summary>
        public class PlantingState : IState<FarmPlantationController_Ranch>
        {
            public PlantingState(PlantTypeInfo plantTypeInfo)
            {
                _plantTypeInfo = plantTypeInfo;
            }

            private SpineController _startEffect;
            private PlantTypeInfo _plantTypeInfo;

            protected override void OnEnter()
            {
                // Plays the sound named in the type info given when the state was registered.
                Single.Audio.PlayFX(_plantTypeInfo.openSound, false, string.Empty);

                self.view.spineObject.PlayAnimation("fl_make", true);
                // The fence plays the same animation as the body and is made visible.
                self.view.fence.PlayAnimation("fl_make", true);
                self.view.fence.SetVisible(true);

                self.view.chefView.SetVisible(true);
                self.view.chefView.SetModel(self.model.chef);
                // The chef gets a new ranch AI controller over chefGrid, and Find is called on it.
                self.view.chefView.SetController(new ChefController_RanchAI(self.view.chefGrid)).Find();

                // Unlike the mine, animals stay visible during planting and are set to their
                // planting state.
                self.view.DoAnimals((animal) => { animal.SetVisible(true); animal.SetPlantingState(); });
                // The chef's mesh sorting order is set to view.depth, the same value the start
                // effect gets.
                self.view.chefView.spine.animation.GetComponent<MeshRenderer>().sortingOrder = self.view.depth;

                //요리사 개인효과 연출
                if (self.view.chefView.model.isPersonalityEffect)
                    self.view.chefView.PlayPersonalityEffect();


                //시작이벤트
                if (self.model.timer.elapsedTime < 1)
                {
                    // The start effect plays only while the timer's elapsedTime is below 1; the
                    // model's isPersonalityEffect chooses the event or the normal effect.
                    if (self.model.isPersonalityEffect)
                        _startEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartEvent", 1.5f).GetComponent<SpineController>();
                    else
                        _startEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartNormal", 1.5f).GetComponent<SpineController>();

                    _startEffect.Depth = self.view.depth;
                }

                // Bound to the spine object with the view's camera; OnExit removes it so only the
                // active state answers clicks.
                InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
            }

            protected override void OnExit()
            {
                // _startEffect stays null when the start effect never played, so it is tested
                // before use.
                if (_startEffect)
                    _startEffect.SetVisible(false);

                // Stops the chef working sound.
                CKUtil.TownSoundShefWorking(false);

                // The cool-time window is dismissed only when the panel lookup finds it.
                PlantationView_CoolTimeWindow window = Single.UIPanel.Get<PlantationView_CoolTimeWindow>();
                if (window != null)
                {
                    window.Dismiss();
                }

                InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
            }

            void OnPress_Plantation()
            {
                // A click closes the harvest window and then toggles the cool-time window.
                Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();

                var window = Single.UIPanel.Get<PlantationView_CoolTimeWindow>();
				if(window == null)
				{
					if(SelectServerSetting.m_Exception)
					{
						Debug.LogException(new System.Exception("[PlantationController_Ranch] PlantationView_CoolTimeWindow Not Found!"));
					}
				}
				
				// A click on the plantation whose window is already open just closes it.
				if (window.Target == self.view)
				{
                    window.Dismiss();
                    return;
				}

				// A window showing another plantation is closed first and reopened for this one
				// from onCloseEnded; a window without a target opens at once.
				if (window.Target != null)
				{
					window.window.onCloseEnded.AddListener(OpenCoolTimeWindow);
					window.Dismiss();
				}
				else
					OpenCoolTimeWindow(null);
            }

            void OpenCoolTimeWindow(UGUIWindow window)
            {
                // Removes the close listener so it reopens the window only once.
                Single.UIPanel.Get<PlantationView_CoolTimeWindow>().window.onCloseEnded.RemoveListener(OpenCoolTimeWindow);
                Single.UIPanel.OpenPopup<PlantationView_CoolTimeWindow>(
                    (w) => {
                        // The window is pointed at this view, and Release is called before it is
                        // initialized with this model and a controller whose ruby button calls
                        // OnClick_RubyButton.
                        w.Target = self.view;
                        w.Release();
                        w.Initialize(self.model, new PlantationController_CoolTimeWindow(OnClick_RubyButton));
                    }, null);
            }

            void OnClick_RubyButton()
            {
                // The buy window opens only when self, its model and its view are all present;
                // otherwise the click does nothing.
                if (self != null && self.model != null)
                {
                    MONEY checkMoney = new MONEY(CGoodsType.Ruby, self.model.GetRubyCostForComplete());
                    if (self.view != null)
                        self.view.OpenBuyWindow(Single.Table.GetString(11010009), checkMoney, OnClick_BuyButton);
                }
            }

            void OnClick_BuyButton()
            {
                // The cost is read again at purchase time; with enough rubies the model completes
                // at once, otherwise the ruby shop question window opens.
                if (Single.User.HasMoney(CGoodsType.Ruby, self.model.GetRubyCostForComplete()))
                    self.model.CompleteImmediately();
                else
                    self.view.OpenShopQuestionWindow(CShopMenuTabType.Ruby);
            }
        }

        /// <summary>
        /// Active once growing ends: fence and body play the complete animation, the chef AI is
        /// told to Complete, animals show complete, effects play, and clicks toggle the harvest
        /// window.
        /// </summary>
        public class CompletePlantState : IState<FarmPlantationController_Ranch>
        {
            private SpineController _completeEffect;
            private SpineController _twinkleEffect;

            /// <summary>
            /// Empty override of the state's initialization hook.
            /// </summary>
            protected override void OnInitialize()
            {
            }

            protected override void OnEnter()
            {
                Single.TownSound.PLaySFX_PlantingComplete();

                self.view.spineObject.PlayAnimation("fl_complete", true);
                // The fence plays the same complete animation as the body and is made visible.
                self.view.fence.PlayAnimation("fl_complete", true);
                self.view.fence.SetVisible(true);

                self.view.chefView.SetVisible(true);
                self.view.chefView.SetModel(self.model.chef);
                // A new ranch AI over chefGrid replaces the chef's controller, and Complete is
                // called on it.
                self.view.chefView.SetController(new ChefController_RanchAI(self.view.chefGrid)).Complete();

                // Animals are shown and set to their complete state.
                self.view.DoAnimals((animal) => { animal.SetVisible(true); animal.SetCompleteState(); });
                self.view.chefView.spine.Depth = self.view.depth;

                //요리사 개인효과 연출
                if (self.view.chefView.model.isPersonalityEffect)
                    self.view.chefView.PlayPersonalityEffect();


                //완료이펙트
                _completeEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_Complete", 1.8f).GetComponent<SpineController>();
                // Both effects are kept so OnExit can hide them; the twinkle effect is played
                // without a duration argument.
                _twinkleEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_Twinkle").GetComponent<SpineController>();
                _completeEffect.Depth = self.view.depth;
                _twinkleEffect.Depth = self.view.depth;

                InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
            }

            protected override void OnExit()
            {
                // Each effect is hidden only if it was created.
                if (_completeEffect)
                    _completeEffect.SetVisible(false);

                if (_twinkleEffect)
                    _twinkleEffect.SetVisible(false);

                // Each part of the view is checked before use, so exit still runs its remaining
                // steps when the view or its parts are gone.
                if (self != null && self.view != null)
                {
                    if (self.view.spineObject != null)
                        InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
                    if (self.view.chefView != null)
                        self.view.chefView.StopPersonalityEffect();
                }   

                // The harvest window is dismissed only when the panel lookup finds it.
                PlantationView_HarvestWindow window = Single.UIPanel.Get<PlantationView_HarvestWindow>();
                if (window != null)
                {
                    window.Dismiss();
                }

                // Both analytics events are sent with an empty data dictionary each time this
                // state exits.
                System.Collections.Generic.Dictionary<string, string> sendData = new System.Collections.Generic.Dictionary<string, string>();
                AppsFlyer.trackRichEvent("af_user_town_sum", sendData);
                AppsFlyer.trackRichEvent("af_user_town_garden", sendData);
            }

            void OnPress_Plantation()
            {
                //코스트윈도우 닫기
                Single.UIPanel.Get<PlantationView_CoolTimeWindow>().Dismiss();

                //수확창 열거나 닫기
                var window = Single.UIPanel.Get<PlantationView_HarvestWindow>();
				if(window == null)
				{
					if(SelectServerSetting.m_Exception)
					{
						Debug.LogException(new System.Exception("[PlantationController_Ranch] PlantationView_HarvestWindow Not Found!"));
					}
				}

				// A click on the plantation whose harvest window is already open just closes it.
				if(window.Target == self.view)
				{
                    window.Dismiss();
                    return;
				}
				
				// The harvest window opens only from the CheckHarvest callback; if the model does
				// not invoke it, nothing opens.
				self.model.CheckHarvest(()=>
				{
					//다른 식물이 열려있다면 닫고 확인(새롭게 이어지는 순서처럼 연출하기 위해)
					if (window.Target != null)
					{
						window.window.onCloseEnded.AddListener(OpenHarvestWindow);
						window.Dismiss();
					}
					else
						OpenHarvestWindow(null);	
				}
				);
            }

            void OpenHarvestWindow(UGUIWindow window)
            {
                // Removes the one-time close listener so that later closes do not reopen the
                // harvest window.
                Single.UIPanel.Get<PlantationView_HarvestWindow>().window.onCloseEnded.RemoveListener(OpenHarvestWindow);
                Single.UIPanel.OpenPopup<PlantationView_HarvestWindow>(
                    (w) => {
                        w.Target = self.view;
                        w.Release();
                        // The window is pointed at this view, and Release is called before it is
                        // initialized with this model and a farm harvest controller.
                        w.Initialize(self.model, new PlantationController_HarvestFarmWindow());
                    }, null);
            }
        }

        /// <summary>
        /// Replaces this ranch with an empty plot. It asks the current farm step to create a
        /// FarmPlantationView_Empty for the same plantation ID, then initializes it with the
        /// inventory's model.
        /// </summary>
        public class CultivateState : IState<FarmPlantationController_Ranch>
        {
            protected override void OnEnter()
            {
                Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();

                TownStep_Farm step = Single.TownStep.GetCurrent<TownStep_Farm>();
                // Outside a farm step nothing is replaced, and only the harvest window has been
                // closed.
                if (step == null)
                    return;

                GameObject gameObject = Single.Resource.GetGameObject("FarmPlantationView_Empty");
                FarmPlantationView_Empty objectView = gameObject.GetComponent<FarmPlantationView_Empty>();

                step.CreatePlantation(self.view.plantationID, objectView);
                // The model is fetched from the user's plantation inventory by the new view's
                // plantationID.
                PlantationModel plantationModel = Single.User.m_pPlantationInven.GetItem(objectView.plantationID);
                objectView.Initialize(plantationModel, new FarmPlantationController_Empty());
                Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
                // Both windows are dismissed again after the swap as well as on entry.
                Single.UIPanel.Get<PlantationView_CoolTimeWindow>().Dismiss();
            }
        }
    }
}
