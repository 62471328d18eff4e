/*
 * Defines the states of the plantation town step's state machine, each one a screen or popup over
 * the plantation view. `self` is the owning `TownStep_Plantation`. Most states turn camera
 * movement off in `OnEnter`, open a UI panel, and in that panel's close callback run the machine
 * back to the `Plantation` state or to the previous one. Callers set a state's properties before
 * running it; for example, `OnYes` copies `menuTab` into the shop state. The harvest state chains
 * two web requests, updates the chef and materials from the reply, then shows the reward window,
 * an optional capture popup and any level-up or extra reward.
 */
using System;
using System.Collections.Generic;
using Cook2.Lib;

namespace Cook2.Town
{
    /// <summary>
    /// Opens the shop on whatever tab was put in `menuTab` before the state was run.
    /// </summary>
    public class PlantationScene_ShopWindow : ICoroutineState<TownStep_Plantation>
    {
        public CShopMenuTabType menuTab { get; set; }

        public override void OnEnter()
        {
            self.m_cameraMovement.enabled = false;
            Single.UIPanel.OpenShopPanel(menuTab, OnClose_ShopWindow);
        }

        private void OnClose_ShopWindow()
        {
            // Going back to the buy or question state would run its `OnEnter` again and reopen
            // that dialog, so those two cases land on `Plantation`. Any other previous state is
            // resumed.
            if (self.stateMachine.prev == TownStep_Plantation.State.BuyWindow
                || self.stateMachine.prev == TownStep_Plantation.State.OpenShopQuestion)
            {
                self.stateMachine.Run(TownStep_Plantation.State.Plantation);
            }
            else
            {
                self.stateMachine.Run(self.stateMachine.prev);
            }
        }
    }


    public class PlantationScene_OpenShopQuestionWindow : ICoroutineState<TownStep_Plantation>
    {
        public CShopMenuTabType menuTab { get; set; }

        public override void OnEnter()
        {
            self.m_cameraMovement.enabled = false;

            // The Ruby tab shows a different table string as its prompt from every other tab.
            if (menuTab == CShopMenuTabType.Ruby)
            {
                Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(1010008u), OnYes, OnNo);
            }
            else
            {
                Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(1010007u), OnYes, OnNo);
            }
        }

        private void OnYes()
        {
            // `ShopWindow.OnEnter` reads `menuTab`, so it must be assigned before `Run` enters
            // that state.
            self.stateMachine.GetState<PlantationScene_ShopWindow>().menuTab = menuTab;
            self.stateMachine.Run(TownStep_Plantation.State.ShopWindow);
        }

        private void OnNo()
        {
            self.stateMachine.Run(TownStep_Plantation.State.Plantation);
        }
    }


    /// <summary>
    /// `text`, `money` and `onBuy` must be set before entering, because they are handed straight to
    /// the buy window.
    /// </summary>
    public class PlantationScene_BuyWindow : ICoroutineState<TownStep_Plantation>
    {
        public string text { get; set; }
        public MONEY money { get; set; }
        public Action onBuy { get; set; }

        public override void OnEnter()
        {
            self.m_cameraMovement.enabled = false;
            Single.UIPanel.OpenBuyWindow(text, money, onBuy, OnClose_BuyWindow);
        }

        private void OnClose_BuyWindow()
        {
            // If the machine has already been moved to another state by the time the window
            // closes, this leaves it there instead of forcing `Plantation`.
            if (self.stateMachine.current != TownStep_Plantation.State.BuyWindow)
            {
                return;
            }
            self.stateMachine.Run(TownStep_Plantation.State.Plantation);
        }
    }

    public class PlantationScene_WorkWindow : ICoroutineState<TownStep_Plantation>
    {
        public PlantationModel plantation { get; set; }
        public Action onCancel { get; set; }
        public override void OnEnter()
        {
        }
        private void OnSet_WorkWindow(PlantationView_WorkWindow window)
        {
            if (window != null)
            {
            }
        }
        private void OnClose_WorkWindow()
        {
            if (self != null && self.stateMachine != null)
            {
                self.stateMachine.Run(TownStep_Plantation.State.Plantation);
            }
        }
    }

    /// <summary>
    /// `plantationView` must be set before entering, since `OnEnter` reads its model without a null
    /// check.
    /// </summary>
    public class PlantationScene_Harvest : ICoroutineState<TownStep_Plantation>
    {
        public PlantationView_Object plantationView { get; set; }

        public override void OnEnter()
        {
            self.m_cameraMovement.enabled = true;
            // The exit buttons stay hidden for the whole harvest and come back in `OnExit`.
            Single.UITown.m_pExitButtons.SetVisible(false);
            Single.UIGlobal.OpenLoadingPanel();
            // The loading panel opened above stays up through both requests. It is closed only in
            // `OnSuccess_Harvest`.
            Single.Web.SetPlantingRewardCheck(plantationView.model.GetID(), plantationView.model.isJackpot, OnSuccess_HarvestCheck);
        }

        public override void OnExit()
        {
            Single.UITown.m_pExitButtons.SetVisible(true);
        }

        private void OnSuccess_HarvestCheck(GameProtocol.Res_SetPlantingRewardCheck result)
        {
            // A nonzero `Result` ends the chain here, and no reward request is sent.
            if (result.Result != 0) return;

            if (plantationView != null && plantationView.model != null)
            {
                Single.Web.SetPlantingReward(plantationView.model.GetID(), OnSuccess_Harvest);
            } 
        }

        private void OnSuccess_Harvest(GameProtocol.Res_SetPlantingReward result)
        {
            plantationView.model.SetCultivate();

            var checkCloseParam = Single.UIPanel.Get<PleasureCapturePanel>();
            // The Plantation close check is cleared here. The reward window's close callback sets
            // it back to true.
            checkCloseParam.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Plantation, false);

            ChefModel chef = Single.User.m_pTownChefInven.GetChef(result.RefreshChefInfo.CharacterUniqueId);

            if (chef == null)
            {
                Single.UIGlobal.CloseLoadingPanel();
                self.stateMachine.Run(TownStep_Plantation.State.Plantation);
                return;
            }
            // The old level must be read before `SetPacketData` overwrites it. For example, a chef
            // at level 4 with a packet level of 5 gives true.
            bool isChefLevelUp = chef.GetLevel() < result.RefreshChefInfo.ChefLevel;
            chef.SetPacketData(result.RefreshChefInfo);
            chef.SetReady();

            // With no material list, the reward window is skipped and the state returns to
            // `Plantation`.
            if (result.RefreshMaterialList == null)
            {
                Single.UIGlobal.CloseLoadingPanel();
                self.stateMachine.Run(TownStep_Plantation.State.Plantation);
                return;
            }
            var materialList = new List<MaterialModel>(result.RefreshMaterialList.Count);
            for (int i = 0; i < result.RefreshMaterialList.Count; i++)
            {
                MaterialModel material = new MaterialModel(result.RefreshMaterialList[i]);
                MaterialModel storageMaterial = Single.User.m_pStorage.GetMaterial(material.GetID());
                // The shown quantity is the reply's quantity minus the stored quantity for the
                // same ID. For example, 12 in the reply and 9 in storage shows 3. A material not
                // in storage keeps its full amount.
                material.SetQuantity(material.GetQuantity() - (storageMaterial != null ? storageMaterial.GetQuantity() : 0));
                materialList.Add(material);
            }
            Single.UIGlobal.CloseLoadingPanel();

            self.m_cameraMovement.enabled = false;
            TownStep_Plantation step = Single.TownStep.GetCurrent() as TownStep_Plantation;

            // Turns off the colliders of the step's plantation views before the reward window
            // opens.
            step.DoPlantations((PlantationView_Object v) => v.EnableCollider(false));
            Single.UIPanel.OpenPanel<PlantationView_RewardWindow>(window =>
            {
                window.SetController<PlantationController_RewardWindow>(new PlantationController_RewardWindow
                (
                    materialList,
                    () =>
                    {
                        // The capture popup is opened only when `m_DisableCaptureScreen` is false.
                        if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
                        {
                            // Pleasure 캡쳐
                            Single.UIPanel.OpenPopup<PleasureCapturePanel>(w =>
                            {
                                var pleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Town_Farm;

                                // Picks the capture screen type from the step's plantation tag.
                                // Tags not listed keep `Town_Farm`.
                                switch (self.plantationType)
                                {
                                    case PlantationTag.Farm:
                                        pleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Town_Farm;
                                        break;
                                    case PlantationTag.Fishing:
                                        pleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Town_Fishing;
                                        break;
                                    case PlantationTag.Ranch:
                                        pleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Town_Ranch;
                                        break;
                                    case PlantationTag.Forest:
                                        pleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Town_Forest;
                                        break;
                                    case PlantationTag.Mine:
                                        pleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Town_Mine;
                                        break;
                                }

                                w.PleasureType = pleasureType;

                                // Both events share one handler, which detaches itself for the
                                // event type it receives.
                                w.AddEventListener("confirm", onEventPleasureCapture);
                                w.AddEventListener("update", onEventPleasureCapture);
                            });
                        }
                    }
                ));
            },
            () =>
            {
                // On reward window close, the capture panel is unhooked, dismissed and its close
                // check restored. Then exactly one follow-up runs: level-up, harvest reward popup,
                // or return to `Plantation`.
                PleasureCapturePanel pleasure = Single.UIPanel.Get<PleasureCapturePanel>();
                pleasure.RemoveEventListener("confirm", onEventPleasureCapture);
                pleasure.RemoveEventListener("update", onEventPleasureCapture);
                pleasure.Dismiss();
                pleasure.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Plantation, true);

                // A level-up takes priority. Both reward flags are passed on to the level-up scene
                // instead of being handled here.
                if (isChefLevelUp)
                {
                    Single.UITown.m_pExitButtons.SetVisible(false);
                    self.LevelUpScene(chef, result.IsRewardByChefLevelUp, result.IsRewardByHarvest);
                }
                else if (result.IsRewardByHarvest)
                {
                    // A harvest reward without a level-up shows the common reward popup, and the
                    // state returns to `Plantation` when that popup closes.
                    var model = new CommonRewardModel(11010057u);
                    Single.UIPanel.OpenPopup<CommonView_RewardWindow>(window =>
                    {
                    	window.Release();
                        window.Initialize(model, new Cook2.CommonReward.RewardController_Extra());
                    }, () => 
                    {
                        self.stateMachine.Run(TownStep_Plantation.State.Plantation);
                    });
                }
                else
                {
                    self.stateMachine.Run(TownStep_Plantation.State.Plantation);
                }
            });
        }

        void onEventPleasureCapture(BaseEvent _event)
        {
            IEventDispatcher eventDisp = _event.GetTarget() as IEventDispatcher;
            if (eventDisp != null)
            {
                // Removing the listener first means each registration handles its event only once.
                eventDisp.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
            }

            string eventType = _event.GetEventType();
            switch (eventType)
            {
                case "confirm":
                    break;
                case "update":
                    {
                        // The post panel opens only if a capture texture exists. The capture panel
                        // is disabled while it is shown.
                        if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                        {
                            Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);

                            Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                            Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);

                            Single.UIPanel.OpenPopup<TwitterPostPanel>();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Undoes the `update` branch: drops this close listener and re-enables the capture panel.
        /// </summary>
        void onCloseTwitterPostPanel(BaseEvent _event)
        {
            Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);

            Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        }
    }

    public class PlantationScene_LevelUp : ICoroutineState<TownStep_Plantation>
    {
        public ChefModel chef { get; set; }
        public bool IsRewardByChefLevelUp { get; set; }
        public bool IsRewardByHarvest { get; set; }

        public override void OnEnter()
        {
            // Without a chef (or step or camera component), no popup opens and the machine stays
            // in this state.
            if (self != null && self.m_cameraMovement != null && chef != null)
            {
                self.m_cameraMovement.enabled = false;
                // Both reward flags go to the level-up effect controller, and `OnComplete` returns
                // to `Plantation` when the popup closes.
                Single.UIPanel.OpenPopup<ChefView_LevelUpEffect>(w => w.Initialize(chef, new ChefController_LevelUpEffect(IsRewardByChefLevelUp, IsRewardByHarvest)), OnComplete);
            }
        }

        void OnComplete()
        {
            if (self != null && self.stateMachine != null)
            {
                self.stateMachine.Run(TownStep_Plantation.State.Plantation);
            }
        }
    }

    public class PlantationScene_ExtraReward : ICoroutineState<TownStep_Plantation>
    {
        public override void OnEnter()
        {
            if (self != null && self.m_cameraMovement != null)
            {
                self.m_cameraMovement.enabled = false;
            }
        }

        void OnComplete()
        {
            if (self != null && self.stateMachine != null)
            {
                self.stateMachine.Run(TownStep_Plantation.State.Plantation);
            }
        }
    }
}
