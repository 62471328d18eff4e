/*
 * Drives a fishing plantation in the town through a state machine keyed by PlantationState.
 * OnInitialize registers one state object per PlantationState, enters the model's current state
 * and subscribes to the model's state-change and event-end callbacks. OnRelease removes those
 * subscriptions and moves the machine to None. Uncultivate sells the plot, Cultivate opens the
 * work window, Planting asks the model to complete, and CompletePlant shows the catch and opens
 * the harvest popup. OnUpdate refreshes the event effect whenever the model's dirtyFlag is set.
 */
using UnityEngine;
using Cook2;
using Cook2.Framework.UI;
using Cook2.Lib;
using Cook2.Town;
using Cook2.MVC;
using System.Collections.Generic;

public class FishingPlantationController : IController<PlantationModel, FishingPlantationView> {
	// * 애니메이션 이름
	public const string UNCULTIVATE_ANIMATION = "fl_uncultivated"; // 개간 전
	public const string CULTIVATE_ANIMATION = "fl_cultivate"; // 개간 후
	public const string PLANTING_ANIMATION = "fl_make"; // 양식장 만드는 중
	public const string COMPLETE_ANIMATION = "fl_complete"; // 양식장 생산 완료


	// * Private Variables
	private StateMachine<PlantationState> m_stateMachine = null;


	// * Initializations
	protected override void OnInitialize () {
		m_stateMachine = new StateMachine<PlantationState>(this);
		m_stateMachine.Register(PlantationState.None, IState.none);
		m_stateMachine.Register(PlantationState.Uncultivate, new UncultivateState());
		m_stateMachine.Register(PlantationState.Cultivate, new CultivateState());
		m_stateMachine.Register(PlantationState.Planting, new PlantingState());
		m_stateMachine.Register(PlantationState.CompletePlant, new CompletePlantState());
		// Enters whatever state the model already holds, so a plantation loaded mid-cycle starts
		// in its current state.
		m_stateMachine.Run(this.model.state);
		this.model.onStateChange += OnChange_PlantationState;
		this.model.onEndPlantationEvent += OnEnd_PlantationEvent;
		// Makes the first OnUpdate evaluate the event effect.
		this.model.dirtyFlag = true;
	}

	// * Finalizations
	protected override void OnRelease () {
		model.onStateChange -= OnChange_PlantationState;
		model.onEndPlantationEvent -= OnEnd_PlantationEvent;
		// Moving to None, registered as IState.none, takes the machine out of its active state.
		m_stateMachine.Run(PlantationState.None);
	}

	protected override void OnUpdate() {
		base.OnUpdate();
		// The effect is worked out again only when the model has marked itself dirty, and the flag
		// is cleared afterwards.
		if(model.dirtyFlag) {
			// The effect is turned off first and comes back on only if both checks pass. With
			// specialty All and event plantation type None, every fishing plantation shows it.
			// With specialty Fishing and a different plantation type, it stays off.
			view.eventEffect.SetActive(false);
			if(model.currentEventSpecialty == Cook2Network.PlantSpecialtyType.Fishing ||
			    model.currentEventSpecialty == Cook2Network.PlantSpecialtyType.All) {
				if(model.plantationType == model.currentEventplantationType ||
			        model.currentEventplantationType == Cook2Network.PlantationType.None) {
						view.eventEffect.SetActive(true);
				}
			}
			model.dirtyFlag = false;
		}
	}
	// * 상태가 변경되면 상태머신에 반영
	private void OnChange_PlantationState () {
		// Reruns the machine only when the state really differs, so a repeated notification does
		// not re-enter the current state.
		if (m_stateMachine.currentState != model.state) {
			m_stateMachine.Run(model.state);
		}
	}

	// * 이벤트종료되면 이펙트 끄기
	private void OnEnd_PlantationEvent () {
		view.eventEffect.SetActive(false);
	}

	// * 재배 초기화 
	private void OnMessage_ResetCrops (Message msg) {
		// Puts every float object back into its complete state, then dismisses the harvest window.
		view.DoCrops(delegate(PlantationView_FloatObject crop) {
			crop.SetCompleteState();
		});
		Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
	}

	// * 수확완료
	private void OnMessage_Harvested (Message msg) {
		// Opens the harvest step only when every float child is in Harvest; the first child that
		// is not ends the method. With no children the loop is skipped and the harvest opens.
		List<PlantationView_FloatObject> list = view.GetChildren<PlantationView_FloatObject>();
		for (int i = 0; i < list.Count; ++i) {
			if (list[i].state != PlantationView_FloatObject.State.Harvest) {
				return;
			}
		}
		Single.TownStep.GetCurrent<TownStep_Plantation>().OpenHarvest(view);
	}


	// * 상태 클래스
	public class UncultivateState : IState<FishingPlantationController> {
		/// <summary>
		/// Plays the uncultivated animation once and hides the chef and all crops. It then listens
		/// for taps on the plot and shows the lock icon; OnExit removes the listener and releases
		/// the icon.
		/// </summary>
		protected override void OnEnter () {
			self.view.spineObject.PlayAnimation(UNCULTIVATE_ANIMATION, false);
			self.view.chefView.SetVisible(false);
			self.view.DoCrops(delegate(PlantationView_FloatObject crop) {
				crop.SetVisible(false);
			});
			InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
			self.view.ShowLockIcon(0.05f, Cook2Network.PlantSpecialtyType.Fishing);
		}

		protected override void OnExit () {
			InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
			PlantationView_LockIcon.Release(self.view.lockIcon);
		}

		/// <summary>
		/// For Event_Close plots, a notice is shown when the fishing event is not part of the town
		/// step or the plot is still uncultivated. The level check after that blocks only
		/// Event_Close plots. Otherwise the buy window offers the plot for its coin price.
		/// </summary>
		public void OnPress_Plantation () {
			switch (self.model.GetPlantationOpenState()) {
			case PlantationOpenTag.Event_Close:
				if(!Single.TownStep.IsEventIncluded(Cook2Network.PlantSpecialtyType.Fishing) || self.model.state == PlantationState.Uncultivate) {
					self.view.OpenNoticeWindow(Single.Table.GetString(17030004u));
					return;
				}
				break;
			}
			if (Single.User.HasLevel(self.model.GetLevelLimit()) == false) {
				switch (self.model.GetPlantationOpenState()) {
				case PlantationOpenTag.Event_Close:
					// 팝업 - 레벨 업 하시면 낚시터 사용이 가능합니다.
					self.view.OpenNoticeWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(11010008u), new string[]{ self.model.GetLevelLimit().ToString() }));
					return;
				}
			}
			MONEY price = new MONEY(CGoodsType.Coin, self.model.GetPrice());
			self.view.OpenBuyWindow(Single.Table.GetString(11010005u), price, OnBuy_Plantation);
		}

		private void OnBuy_Plantation () {
			// With enough coins, the model opens the plot and the opening sound plays. Otherwise
			// the coin shop question window is shown.
			if (Single.User.HasMoney(CGoodsType.Coin, self.model.GetPrice())) {
				self.model.Open();
				Single.TownSound.PLaySFX_PlantationOpen();
			}
			else {
				MONEY money = new MONEY(CGoodsType.Coin, self.model.GetPrice());
				// Compares the coin balance with the price once more before sending the player to
				// the coin shop.
				if (Single.User.Coin < money.GetValue()) {
					self.view.OpenShopQuestionWindow(CShopMenuTabType.Coin);
					return;
				}
			}
		}
	}

	public class CultivateState : IState<FishingPlantationController> {
		protected override void OnEnter () {
			// Loops the cultivated animation, with the chef and crops hidden, until the player
			// taps the plot.
			self.view.spineObject.PlayAnimation(CULTIVATE_ANIMATION, true);
			self.view.chefView.SetVisible(false);
			self.view.DoCrops(delegate(PlantationView_FloatObject crop) {
				crop.SetVisible(false);
			});
			InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
		}

		protected override void OnExit () {
			InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
		}

		private void OnPress_Plantation () {
			// Gives the same notice as UncultivateState for Event_Close plots. For Event_Open
			// plots, the level limit is checked here.
			if(self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Close) {
				if(!Single.TownStep.IsEventIncluded(Cook2Network.PlantSpecialtyType.Fishing) || self.model.state == PlantationState.Uncultivate) {
					self.view.OpenNoticeWindow(Single.Table.GetString(17030004u));
					return;
				}
			}
			if (self.model.GetPlantationOpenState() == PlantationOpenTag.Event_Open) {
				if (Single.User.HasLevel(self.model.GetLevelLimit()) == false) {
					self.view.OpenNoticeWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(11010008u), new string[]{ self.model.GetLevelLimit().ToString() }));
					return;
				}
			}
			// While the work window is open, every plantation in the fishing step loses its
			// collider and the camera cannot move.
			TownStep_Fishing step = Single.TownStep.GetStep(eTownStep.Fishing) as TownStep_Fishing;
			step.DoPlantations(delegate(PlantationView_Object v) {
				v.EnableCollider(false);
			});
			self.view.m_pCameraMovement.enabled = false;
			// The listener is removed so the plot ignores taps while the window is up. onCancel
			// adds it back, and the second callback restores the colliders and camera movement.
			InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
			Single.UIPanel.OpenPanel<PlantationView_WorkWindow>(delegate(PlantationView_WorkWindow w) {
				w.Initialize(self.model, new PlantationController_FishingWorkWindow());
				w.onCancel = delegate() {
					InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
				};
			}, delegate() {
				step.DoPlantations(delegate(PlantationView_Object v) {
					v.EnableCollider(true);
				});
				self.view.m_pCameraMovement.enabled = true;
			});
		}
	}

	public class PlantingState : IState<FishingPlantationController> {
		protected override void OnEnter () {
			// Passes the chef's unique ID and the tool's ID to the model's SetCompleteState
			// through Single.Coroutine.NextFrame, rather than calling it inside OnEnter.
			Single.Coroutine.NextFrame(delegate() {
				self.model.SetCompleteState(self.model.chef.GetUniqueID(), self.model.tool.GetID());
			});
		}
	}

	public class CompletePlantState : IState<FishingPlantationController> {
		private GameObject m_twinkleEffect = null;

		/// <summary>
		/// The complete animation loops, and the chef appears with the model's chef in the joy
		/// state. The chef faces the first crop's x position, and every crop is shown in its
		/// complete state.
		/// </summary>
		protected override void OnEnter () {
			Single.TownSound.PLaySFX_PlantingComplete();
			self.view.spineObject.PlayAnimation(COMPLETE_ANIMATION, true);
			self.view.chefView.SetVisible(true);
			self.view.chefView.SetModel(self.model.chef);
			self.view.chefView.SetState(ChefView_Object.State.joy);
			// Reads cropList[0], so the view must have at least one "Point" node by this time.
			self.view.chefView.LookAt(new Vector2(self.view.cropList[0].position.x, 0));
			self.view.DoCrops(delegate(PlantationView_FloatObject crop) {
				crop.SetVisible(true);
				crop.SetCompleteState();
			});
			if (self.view.chefView.model.isPersonalityEffect == true) {
				self.view.chefView.PlayPersonalityEffect();
			}
			// After half a second the harvest popup opens without waiting for a tap.
			Single.Coroutine.WaitTime(delegate() {
				OnPress_Plantation();
			}, 0.5f);
		}

		private void OnPress_Plantation () {
			TownStep_Fishing step = Single.TownStep.GetStep(eTownStep.Fishing) as TownStep_Fishing;
			step.DoPlantations(delegate(PlantationView_Object v) {
				v.EnableCollider(false);
			});
			self.view.m_pCameraMovement.enabled = false;
			// The popup is released and initialised again with a new
			// HarvestController_FishingWindow. Its second callback re-enables the camera and runs
			// the model's harvest check, which then opens the plantation harvest step.
			Single.UIPanel.OpenPopup<HarvestView_FishingWindow>(delegate(HarvestView_FishingWindow w) {
				w.Release();
				w.Initialize(self.model, new HarvestController_FishingWindow());
			}, delegate() {
				self.view.m_pCameraMovement.enabled = true;
				self.model.CheckHarvest(delegate() {
					Single.TownStep.GetCurrent<TownStep_Plantation>().OpenHarvest(self.view);
				});
			});
		}

		protected override void OnExit () {
			// Stops the chef's personality effect and the view's coroutines, then sends two
			// AppsFlyer events with an empty property dictionary.
			self.view.chefView.StopPersonalityEffect();
			self.view.StopAllCoroutines();

			var properties = new Dictionary<string, string>();
			AppsFlyer.trackRichEvent("af_user_town_sum", properties);
			AppsFlyer.trackRichEvent("af_user_town_fishsing", properties);
		}
	}
}
