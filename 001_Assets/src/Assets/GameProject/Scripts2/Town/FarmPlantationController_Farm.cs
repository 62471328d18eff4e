/*
 * Drives a farm plantation that is growing crops or holds finished ones. OnInitialize picks the
 * event or normal skeleton from the tool's table entry, registers the Planting, CompletePlant and
 * Cultivate states, and enters the model's current state. Model state changes rerun the machine,
 * and the view messages "Harvested" and "ResetCrops" respond to crop activity. Planting shows the
 * working chef and a cool-time window with a ruby shortcut, CompletePlant shows finished crops and
 * a harvest window, and Cultivate replaces this view with an empty-slot view.
 */
using Cook2.Lib;
using Cook2.MVC;
using System;
using UnityEngine;

namespace Cook2.Town
{
    public class FarmPlantationController_Farm : IController<PlantationModel, FarmPlantationView_Farm>
    {
        StateMachine<PlantationState> m_stateMachine;

        protected override void OnInitialize()
        {
            // When the tool ID has no type info, initialization stops before the state machine is
            // created and before any listener is added.
            PlantTypeInfo typeInfo = Single.Table.GetPlantationTypeInfo(model.tool.GetID());
            if (typeInfo == null)
                return;

            if (model.IsEventPlantation())
                view.spineObject.SetSpineData(Single.Resource.GetSkeleton(typeInfo.eventResourceName));
            else
                view.spineObject.SetSpineData(Single.Resource.GetSkeleton(typeInfo.normalResourceName));
            
            view.spineObject.Depth = view.depth - 1;

            m_stateMachine = new StateMachine<PlantationState>(this);
            // Planting keeps the type info so it can play the table's open sound on enter.
            m_stateMachine.Register(PlantationState.Planting, new PlantingState(typeInfo));
            m_stateMachine.Register(PlantationState.CompletePlant, new CompletePlantState());
            m_stateMachine.Register(PlantationState.Cultivate, new CultivateState());

            m_stateMachine.Run(model.state);

            // OnRelease removes these with the same names and handlers.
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

            m_stateMachine.Stop();
        }

        void OnChange_PlantationState()
        {
            // A change that repeats the current state does not re-enter it.
            if (m_stateMachine.currentState != model.state)
            {
                m_stateMachine.Run(model.state);
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Same rule as the empty-slot controller: the board is hidden by default and shown for
            // Farm or All events that target this type or no type.
            if (model.dirtyFlag)
            {
                view._eventSignBoard.SetVisible(false);

                if (model.currentEventSpecialty == Cook2Network.PlantSpecialtyType.Farm ||
                  model.currentEventSpecialty == Cook2Network.PlantSpecialtyType.All)
                {
                    if (model.plantationType == model.currentEventplantationType || model.currentEventplantationType == Cook2Network.PlantationType.PLANTATION_TYPE_NONE)
                    {
                        view._eventSignBoard.SetVisible(true);
                    }
                }

                model.dirtyFlag = false;
            }
        }

        void OnEnd_PlantationEvent()
        {
            view._eventSignBoard.SetVisible(false);
        }

        /// <summary>
        /// Returns every crop to its complete state and closes the harvest window.
        /// </summary>
        void OnMessage_ResetCrops(Message msg)
        {
            view.DoCrops(crop =>
            {
                crop.SetCompleteState();
            });

            Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
        }

        void OnMessage_Harvested(Message msg)
        {
            // Returns at the first crop not yet in Harvest, so the harvest opens only once every
            // child crop is harvested; with no crops the loop does nothing and the harvest opens
            // at once.
            var crops = view.GetChildren<PlantationView_CropObject>();
            for (int i = 0; i < crops.Count; ++i)
            {
                if (crops[i].state != PlantationView_CropObject.State.Harvest)
                    return;
            }

            // The step is looked up as TownStep_Plantation here, not as TownStep_Farm.
            TownStep_Plantation step = Single.TownStep.GetCurrent<TownStep_Plantation>();
            step.OpenHarvest(view);
        }


        #region State

        /// <summary>
        /// State while crops are growing: the chef works the grid, and a click toggles the
        /// cool-time window.
        /// </summary>
        public class PlantingState : IState<FarmPlantationController_Farm>
        {
            /// <summary>
            /// Set only when the start effect plays on enter, and hidden on exit.
            /// </summary>
            SpineController _startEffect = null;

            PlantTypeInfo _plantTypeInfo;

            public PlantingState(PlantTypeInfo plantTypeInfo)
            {
                _plantTypeInfo = plantTypeInfo;
            }

            protected override void OnEnter()
            {
                Single.Audio.PlayFX(_plantTypeInfo.openSound);
                self.view.spineObject.PlayAnimation("fl_make", true);
                self.view.chefView.SetVisible(true);
                self.view.chefView.SetModel(self.model.chef);
                // The chef gets a farm AI controller over the view's grid and is told to find a
                // crop.
                self.view.chefView.SetController(new ChefController_FarmAI(self.view.farmGrid)).FindCrop();
                self.view.DoCrops(crop =>
                {
                    crop.SetVisible(true);
                    crop.SetPlantingState();
                });

                // The chef mesh is sorted at the plantation's depth.
                self.view.chefView.spine.animation.GetComponent<MeshRenderer>().sortingOrder = self.view.depth;

                if (self.view.chefView.model.isPersonalityEffect)
                    self.view.chefView.PlayPersonalityEffect();

                // The start effect plays only when under one second has elapsed on the timer;
                // re-entering at, say, 40 seconds skips it. The model's isPersonalityEffect picks
                // the event or the normal variant.
                if (self.model.timer.elapsedTime < 1.0f)
                {
                    if (self.model.isPersonalityEffect)
                    {
                        _startEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartEvent", 1.5f).GetComponent<SpineController>();
                    }
                    else
                    {
                        _startEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartNormal", 1.5f).GetComponent<SpineController>();
                    }
                    _startEffect.Depth = self.view.depth;
                }

                InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_FarmPlantation);
            }

            protected override void OnExit()
            {
                if (_startEffect)
                {
                    _startEffect.SetVisible(false);
                }

                CKUtil.TownSoundShefWorking(false);

                Single.UIPanel.Get<PlantationView_CoolTimeWindow>().Dismiss();
                InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_FarmPlantation);
            }

            /// <summary>
            /// A click dismisses the window if it already targets this view. If it targets another
            /// view, that window is dismissed and ours opens when its close ends. Otherwise ours
            /// opens at once.
            /// </summary>
            void OnPress_FarmPlantation()
            {
                Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();

                PlantationView_CoolTimeWindow coolTimeWindow = Single.UIPanel.Get<PlantationView_CoolTimeWindow>();
                if (coolTimeWindow == null)
                {
                    // The missing-window exception is logged only when
                    // SelectServerSetting.m_Exception is set.
                    if (SelectServerSetting.m_Exception)
                        Debug.LogException(new Exception("[PlantationController_Farm] PlantationView_CoolTimeWindow Not Found!"));
                }

                if (coolTimeWindow.Target == self.view)
                {
                    coolTimeWindow.Dismiss();
                }
                else if (coolTimeWindow.Target != null)
                {
                    coolTimeWindow.window.onCloseEnded.AddListener(OpenCoolTimeWindow);
                    coolTimeWindow.Dismiss();
                }
                else
                {
                    OpenCoolTimeWindow(null);
                }
            }

            void OpenCoolTimeWindow(UGUIWindow window)
            {
                // Removes the close listener added in OnPress_FarmPlantation, so later closes of
                // the window do not reopen it.
                Single.UIPanel.Get<PlantationView_CoolTimeWindow>().window.onCloseEnded.RemoveListener(OpenCoolTimeWindow);

                Single.UIPanel.OpenPopup<PlantationView_CoolTimeWindow>(w =>
                {
                    // Target is set so a later click can tell this view owns the window.
                    w.Target = self.view;
                    w.Release();
                    w.Initialize(self.model, new PlantationController_CoolTimeWindow(OnClick_RubyButton));
                });
            }

            void OnClick_RubyButton()
            {
                // The ruby cost is read when the button is pressed, then read again at confirm.
                MONEY pMONEY = new MONEY(CGoodsType.Ruby, self.model.GetRubyCostForComplete());

                self.view.OpenBuyWindow(Single.Table.GetString(11010009u), pMONEY, OnClick_BuyButton);
            }

            void OnClick_BuyButton()
            {
                // With enough rubies the crops complete at once; otherwise the ruby shop tab is
                // offered.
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
        /// State while finished crops wait for harvest: effects play, and a click toggles the
        /// harvest window.
        /// </summary>
        public class CompletePlantState : IState<FarmPlantationController_Farm>
        {
            SpineController _completeEffect;
            SpineController _twinkleEffect;

            protected override void OnEnter()
            {
                Single.TownSound.PLaySFX_PlantingComplete();

                self.view.spineObject.PlayAnimation("fl_complete", true);
                self.view.chefView.SetVisible(true);
                self.view.chefView.SetModel(self.model.chef);
                self.view.chefView.SetController(new ChefController_FarmAI(self.view.farmGrid)).Complete();
                self.view.DoCrops(crop =>
                {
                    crop.SetVisible(true);
                    crop.SetCompleteState();
                });

                self.view.chefView.spine.Depth = self.view.depth;

                if (self.view.chefView.model.isPersonalityEffect)
                    self.view.chefView.PlayPersonalityEffect();

                // The complete effect is given 1.8f and the twinkle effect no such value; both are
                // hidden on exit.
                _completeEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_Complete", 1.8f).GetComponent<SpineController>();
                _twinkleEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_Twinkle").GetComponent<SpineController>();
                _completeEffect.Depth = self.view.depth;
                _twinkleEffect.Depth = self.view.depth;

                InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_FarmPlantation);
            }

            protected override void OnExit()
            {
                if (_completeEffect)
                {
                    _completeEffect.SetVisible(false);
                }

                if (_twinkleEffect)
                {
                    _twinkleEffect.SetVisible(false);
                }

                InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_FarmPlantation);
                Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
                self.view.chefView.StopPersonalityEffect();

                // Each time this state is left, two AppsFlyer rich events are sent with an empty
                // parameter dictionary.
                var dic = new System.Collections.Generic.Dictionary<string, string>();
                AppsFlyer.trackRichEvent("af_user_town_sum", dic);
                AppsFlyer.trackRichEvent("af_user_town_garden", dic);
            }

            /// <summary>
            /// Same toggle as the cool-time window, but opening the harvest window waits for the
            /// callback of model.CheckHarvest.
            /// </summary>
            void OnPress_FarmPlantation()
            {
                Single.UIPanel.Get<PlantationView_CoolTimeWindow>().Dismiss();

                PlantationView_HarvestWindow window = Single.UIPanel.Get<PlantationView_HarvestWindow>();
                if (window == null)
                {
                    if (SelectServerSetting.m_Exception)
                        Debug.LogException(new Exception("[PlantationController_Farm] PlantationView_HarvestWindow Not Found!"));
                }

                if (window.Target == self.view)
                {
                    window.Dismiss();
                }
                else
                {
                    self.model.CheckHarvest(() =>
                    {
                        if (window.Target != null)
                        {
                            window.window.onCloseEnded.AddListener(OpenHarvestWindow);
                            window.Dismiss();
                        }
                        else
                        {
                            OpenHarvestWindow(null);
                        }
                    });
                }
            }

            void OpenHarvestWindow(UGUIWindow window)
            {
                // Removes the one-shot close listener before reopening, so the window does not
                // open again on later closes.
                Single.UIPanel.Get<PlantationView_HarvestWindow>().window.onCloseEnded.RemoveListener(OpenHarvestWindow);

                Single.UIPanel.OpenPopup<PlantationView_HarvestWindow>(w =>
                {
                    w.Target = self.view;
                    w.Release();
                    w.Initialize(self.model, new PlantationController_HarvestFarmWindow());
                });
            }
        }

        /// <summary>
        /// State the plantation returns to when its crops are cleared: the farm view reverts to an
        /// empty slot.
        /// </summary>
        public class CultivateState : IState<FarmPlantationController_Farm>
        {
            protected override void OnEnter()
            {
                Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();

                TownStep_Farm step = Single.TownStep.GetCurrent<TownStep_Farm>();
                if (step == null)
                    return;

                // Unlike Planting in the empty-slot controller, the empty view comes from
                // Resource.GetGameObject, not ObjectPool.
                GameObject goView = Single.Resource.GetGameObject("FarmPlantationView_Empty");
                var view = goView.GetComponent<FarmPlantationView_Empty>();
                step.CreatePlantation(self.view.plantationID, view);

                PlantationModel pModel = Single.User.m_pPlantationInven.GetItem(view.plantationID);
                view.Initialize(pModel, new FarmPlantationController_Empty());

                // Both popups are closed again after the replacement view is set up.
                Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
                Single.UIPanel.Get<PlantationView_CoolTimeWindow>().Dismiss();
            }
        }
        #endregion
    }
}
