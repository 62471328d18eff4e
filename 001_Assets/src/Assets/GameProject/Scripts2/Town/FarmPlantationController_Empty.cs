/*
 * Drives a plantation slot on the farm that has no crop yet. It picks a background skeleton, then
 * runs a three-state machine (Uncultivate, Cultivate, Planting) keyed on the model's state, and
 * reruns it whenever the model reports a state change. Uncultivate lets the player buy the slot
 * with coins after event and level checks. Cultivate opens the farm work window, and Planting
 * swaps this view for a type-specific plantation view and controller. Handlers added in
 * OnInitialize are removed in OnRelease, which also stops the state machine.
 */
using Cook2.Lib;
using Cook2.MVC;
using UnityEngine;
using Cook2Network;

namespace Cook2.Town
{
    /// <summary>
    /// Controller bound to a PlantationModel and a FarmPlantationView_Empty; the states below reach
    /// it through self.
    /// </summary>
    public class FarmPlantationController_Empty : IController<PlantationModel, FarmPlantationView_Empty>
    {
        /// <summary>
        /// Created in OnInitialize, so OnChange_PlantationState and OnRelease rely on
        /// initialization having run first.
        /// </summary>
        StateMachine<PlantationState> m_stateMachine;

        protected override void OnInitialize()
        {
            // Model IDs whose last two decimal digits are 11 get the event skeleton: 1211 % 100 =
            // 11 picks it, while 1210 % 100 = 10 falls to the normal skeleton.
            if (model.GetID() % 100 == 11)
            {
                view.spineObject.SetSpineData(Single.Resource.GetSkeleton("Town_plant_event_common"));
            }
            else
            {
                view.spineObject.SetSpineData(Single.Resource.GetSkeleton("Town_plant_normal_common"));
            }

            // The spine is placed one step below the view's own depth value.
            view.spineObject.Depth = view.depth - 1;

            // All three states are registered before Run, because Run selects the registered state
            // for model.state; passing this gives each state its self reference.
            m_stateMachine = new StateMachine<PlantationState>(this);
            m_stateMachine.Register(PlantationState.Uncultivate, new UncultivateState());
            m_stateMachine.Register(PlantationState.Cultivate, new CultivateState());
            m_stateMachine.Register(PlantationState.Planting, new PlantingState());

            // Starts in whatever state the model already holds, so a slot loaded mid-way does not
            // begin at Uncultivate.
            m_stateMachine.Run(model.state);

            model.onStateChange += OnChange_PlantationState;
            model.onEndPlantationEvent += OnEnd_PlantationEvent;

            // Makes the first OnUpdate evaluate the event sign board once.
            model.dirtyFlag = true;
        }

        protected override void OnRelease()
        {
            model.onStateChange -= OnChange_PlantationState;
            model.onEndPlantationEvent -= OnEnd_PlantationEvent;

            m_stateMachine.Stop();
        }

        void OnChange_PlantationState()
        {
            // A change event that repeats the current state is ignored, so the active state is not
            // exited and re-entered for nothing.
            if (m_stateMachine.currentState != model.state)
            {
                m_stateMachine.Run(model.state);
            }
        }

        void OnEnd_PlantationEvent()
        {
            view._eventSignBoard.SetVisible(false);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // The board is hidden first, then shown only when the running event covers Farm or All
            // and targets either this plantation's type or no type; for example, an All event with
            // PLANTATION_TYPE_NONE shows it on every slot.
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

                // Clearing the flag stops this work until the model marks itself dirty again.
                model.dirtyFlag = false;
            }
        }

    }

    /// <summary>
    /// State for a slot that is not open yet: it shows the uncultivated animation and a lock icon,
    /// and turns a click into a coin purchase.
    /// </summary>
    public class UncultivateState : IState<FarmPlantationController_Empty>
    {
        protected override void OnEnter()
        {
            
            self.view.spineObject.PlayAnimation("fl_uncultivated", false);
            // Paired with RemoveListener in OnExit; a listener left behind would still fire after
            // the state changes.
            InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
            self.view.ShowLockIcon(0.25f, PlantSpecialtyType.Farm);
        }

        protected override void OnExit()
        {
            InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
            // Hands back the lock icon that OnEnter showed.
            PlantationView_LockIcon.Release(self.view.lockIcon);
        }

        void OnPress_Plantation()
        {
            // Any harvest or cool-time popup is closed before a notice or buy window opens.
            Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
            Single.UIPanel.Get<PlantationView_CoolTimeWindow>().Dismiss();

            // For an event slot tagged Event_Close, notice 17030004 replaces the buy window when
            // the farm event is not running or the slot is still uncultivated.
            if(self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Close)
            {
                if(Single.TownStep.IsEventIncluded(PlantSpecialtyType.Farm) == false || self.model.state == PlantationState.Uncultivate)
                {
                    self.view.OpenNoticeWindow(Single.Table.GetString(17030004u));

                    return;
                }
            }

            // The level limit only blocks slots tagged None; the limit is put into string 11010008
            // by ReplaceByParameter, so a limit of 12 fills the parameter with "12".
            if (!Single.User.HasLevel(self.model.GetLevelLimit()) && self.model.GetPlantationOpenState() == PlantationOpenTag.None)
            {
                self.view.OpenNoticeWindow(Single.Table.GetString(11010008u).ReplaceByParameter(self.model.GetLevelLimit().ToString()));
                return;
            }
            // The price is wrapped as coins for the buy window, which calls OnBuy_Plantation when
            // the player confirms.
            MONEY pMONEY = new MONEY(CGoodsType.Coin, self.model.GetPrice());
            self.view.OpenBuyWindow(Single.Table.GetString(11010003u), pMONEY,OnBuy_Plantation);
        }

        void OnBuy_Plantation()
        {
            // Coins are checked again at confirm time; on success model.Open() is called and the
            // open sound plays.
            if (Single.User.HasMoney(CGoodsType.Coin, self.model.GetPrice()))
            {
                self.model.Open();

                Single.TownSound.PLaySFX_PlantationOpen();
            }
            else
            {
                MONEY pMONEY = new MONEY(CGoodsType.Coin, self.model.GetPrice());

                // The coin tab of the shop is offered only when the coin balance is below the
                // price.
                if (Single.User.Coin < pMONEY.GetValue())
                {
                    self.view.OpenShopQuestionWindow(CShopMenuTabType.Coin);
                }
            }
        }

    }

    /// <summary>
    /// State for an opened but idle slot: a click opens the farm work window so production can
    /// start.
    /// </summary>
    public class CultivateState : IState<FarmPlantationController_Empty>
    {
        protected override void OnEnter()
        {
            self.view.spineObject.PlayAnimation("fl_cultivate", true);
            InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
        }

        protected override void OnExit()
        {
            if(self != null)
            {
                InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
            }
            
            PlantationView_LockIcon.Release(self.view.lockIcon);
        }

        /// <summary>
        /// Unlike UncultivateState, each popup lookup here is null-checked before Dismiss.
        /// </summary>
        void OnPress_Plantation()
        {
            PlantationView_HarvestWindow plantationView_HarvestWindow = Single.UIPanel.Get<PlantationView_HarvestWindow>();
            if (plantationView_HarvestWindow != null)
            {
                plantationView_HarvestWindow.Dismiss();
            }

            PlantationView_CoolTimeWindow plantationView_CoolTimeWindow = Single.UIPanel.Get<PlantationView_CoolTimeWindow>();
            if (plantationView_CoolTimeWindow != null)
            {
                plantationView_CoolTimeWindow.Dismiss();
            }

            if (self != null && self.model != null)
            {
                //Event Plantation
                if (self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Close)
                {
                    if (Single.TownStep.IsEventIncluded(PlantSpecialtyType.Farm) == false || self.model.state == PlantationState.Uncultivate)
                    {
                        self.view.OpenNoticeWindow(Single.Table.GetString(17030004u));

                        return;
                    }
                }

                // Here the level limit applies to Event_Open slots, while UncultivateState applies
                // it to slots tagged None.
                if (self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Open && Single.User.HasLevel(self.model.GetLevelLimit()) == false)
                {
                    self.view.OpenNoticeWindow(Single.Table.GetString(11010008u).ReplaceByParameter(self.model.GetLevelLimit().ToString()));

                    return;
                }

                // Colliders of every farm plantation are switched off while the work window is up,
                // so other slots take no clicks; the second callback given to OpenPanel switches
                // them back on and re-enables camera movement.
                TownStep_Farm farmStep = Single.TownStep.GetStep(eTownStep.Farm) as TownStep_Farm;
                if (farmStep != null)
                    farmStep.DoPlantations(v => v.EnableCollider(false));

                if (self.view != null)
                {
                    if (self.view.m_pCameraMovement != null)
                        self.view.m_pCameraMovement.enabled = false;

                    // This slot's listener is removed so a second click cannot reopen the window;
                    // onCancel adds it back if the spine and camera still exist.
                    if (self.view.spineObject != null)
                        InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);

                    Single.UIPanel.OpenPanel<PlantationView_WorkWindow>(w =>
                    {
                        w.Initialize(self.model, new PlantationController_FarmWorkWindow());
                        w.onCancel = () =>
                       {
                           if (self.view.spineObject != null && self.view.m_pCamera != null)
                           {
                               InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
                           }
                       };
                    },
                    () =>
                    {
                        farmStep.DoPlantations(v => v.EnableCollider(true));

                        if (self.view.m_pCameraMovement != null)
                            self.view.m_pCameraMovement.enabled = true;
                    }
                        );
                }

            }
        }
    }

    /// <summary>
    /// Once the model reaches Planting, this empty slot is replaced: the tool's type info decides
    /// which pooled view, and which matching controller, to create for the same plantation ID.
    /// </summary>
    public class PlantingState : IState<FarmPlantationController_Empty>
    {
        protected override void OnEnter()
        {
            PlantTypeInfo typeInfo = Single.Table.GetPlantationTypeInfo(self.model.tool.GetID());
            if (typeInfo == null)
                return;

            // Nothing is replaced when the tool ID has no type info or the current step is not the
            // farm step.
            TownStep_Farm step = Single.TownStep.GetCurrent<TownStep_Farm>();
            if (step == null)
                return;

            // Each case takes a pooled view by name, has the step place it under this slot's
            // plantation ID, then initializes it with the inventory model for that ID and the
            // controller of the same kind; a tag not listed here leaves the slot unchanged.
            switch (typeInfo.type)
            {
                case PlantationTag.Farm:
                    {
                        FarmPlantationView_Farm view = ObjectPool.GetObject<FarmPlantationView_Farm>("FarmPlantationView_Farm");
                        step.CreatePlantation(self.view.plantationID, view);

                        // The model is fetched by the new view's plantationID after
                        // CreatePlantation has run.
                        PlantationModel pModel = Single.User.m_pPlantationInven.GetItem(view.plantationID);
                        view.Initialize(pModel, new FarmPlantationController_Farm());
                    }
                    break;
                case PlantationTag.Fishing:
                    {
                        FarmPlantationView_Fishing view = ObjectPool.GetObject<FarmPlantationView_Fishing>("FarmPlantationView_Fishing");
                        step.CreatePlantation(self.view.plantationID, view);

                        PlantationModel pModel = Single.User.m_pPlantationInven.GetItem(view.plantationID);
                        view.Initialize(pModel, new FarmPlantationController_Fishing());
                    }
                    break;
                case PlantationTag.Forest:
                    {
                        FarmPlantationView_Forest view = ObjectPool.GetObject<FarmPlantationView_Forest>("FarmPlantationView_Forest");
                        step.CreatePlantation(self.view.plantationID, view);

                        PlantationModel pModel = Single.User.m_pPlantationInven.GetItem(view.plantationID);
                        view.Initialize(pModel, new FarmPlantationController_Forest());
                    }
                    break;
                case PlantationTag.Mine:
                    {
                        FarmPlantationView_Mine view = ObjectPool.GetObject<FarmPlantationView_Mine>("FarmPlantationView_Mine");
                        step.CreatePlantation(self.view.plantationID, view);

                        PlantationModel pModel = Single.User.m_pPlantationInven.GetItem(view.plantationID);
                        view.Initialize(pModel, new FarmPlantationController_Mine());
                    }
                    break;
                case PlantationTag.Ranch:
                    {
                        FarmPlantationView_Ranch view = ObjectPool.GetObject<FarmPlantationView_Ranch>("FarmPlantationView_Ranch");
                        step.CreatePlantation(self.view.plantationID, view);

                        PlantationModel pModel = Single.User.m_pPlantationInven.GetItem(view.plantationID);
                        view.Initialize(pModel, new FarmPlantationController_Ranch());
                    }
                    break;
            }
        }
    }
}
