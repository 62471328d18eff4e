/*
 * Controls the shared HUD by mapping each HUDView.State value to a coroutine state. Each state
 * shows or hides the user info, body point, cook point, goods and ruby indicators, attaches
 * per-screen indicator controllers, and reparents the HUD under the current screen's UI.
 * OnInitialize registers all fourteen states, then watches view.m_State so that any change stops
 * the running state and runs the new one. The curtain-up event chooses the state from scene, floor
 * and friend visit, and panel open and close events toggle the restaurant button. OnRelease undoes
 * the subscription, the state machine and the listeners.
 */
using System;
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;
using Cook2.Lib;
using Cook2Network;


public class HUDController : IController<HUDView>
{
	/// <summary>
	/// Subscription to view.m_State changes; created in OnInitialize and disposed in OnRelease.
	/// </summary>
	private IDisposable m_disposable;

	protected override void OnInitialize()
	{
		// The view is handed to the state machine before any state is registered; every state
		// below reads and changes the HUDView through self.
		view.m_StateMachine.Initialize(view);

		view.m_StateMachine.Register(HUDView.State.None, new State_None());
		view.m_StateMachine.Register(HUDView.State.Restaurant, new State_Restaurant());
		view.m_StateMachine.Register(HUDView.State.Town, new State_Town());
		view.m_StateMachine.Register(HUDView.State.Layout, new State_Layout());
		view.m_StateMachine.Register(HUDView.State.LayoutRestaurant, new State_LayoutRestaurant());
		view.m_StateMachine.Register(HUDView.State.GachaCoin, new State_GachaCoin());
		view.m_StateMachine.Register(HUDView.State.GachaPoint, new State_GachaPoint());
		view.m_StateMachine.Register(HUDView.State.GachaTicket, new State_GachaTicket());
		view.m_StateMachine.Register(HUDView.State.BlackGacha, new State_BlackGacha());
		view.m_StateMachine.Register(HUDView.State.PecoriMedal, new State_PecoriMedal());
		view.m_StateMachine.Register(HUDView.State.Academy, new State_Academy());
		view.m_StateMachine.Register(HUDView.State.PiyopiShop, new State_PiyopiShop());
		view.m_StateMachine.Register(HUDView.State.MyRoom, new State_MyRoom());
		view.m_StateMachine.Register(HUDView.State.ChefMode, new State_ChefMode());

		// ObserveEveryValueChanged also emits the current value on subscribe, so the state held at
		// initialization starts at once; DistinctUntilChanged stops equal values from restarting
		// the running state.
		m_disposable = view.ObserveEveryValueChanged(x => x.m_State)
						.DistinctUntilChanged()
						.Subscribe(_ => ChangeState());		   

		// Each time the global canvas curtain starts rising, OnChangeHUD recomputes the state from
		// the scene.
		Single.UIGlobal.m_pGlobalCanvas.onCurtainUpStart.AddListener(OnChangeHUD);

		// The HasEventListener checks keep a repeated initialization from registering the same
		// handler twice.
		if (!Single.UIPanel.HasEventListener("opened", OnEnableRestaurantButton)) {
			Single.UIPanel.AddEventListener("opened", OnEnableRestaurantButton);
		}

		if (!Single.UIPanel.HasEventListener("close", OnEnableRestaurantButton)) {
			Single.UIPanel.AddEventListener("close", OnEnableRestaurantButton);
		}

		// Turns raycasting on for the plus-button images of the goods and ruby indicators so they
		// take clicks.
		view.m_GoodsView.m_PlusButton.GetComponent<Image>().raycastTarget = true;
		view.m_RubyView.m_PlusButton.GetComponent<Image>().raycastTarget = true;

		if(view.m_RestaurantButton != null) {
			view.m_RestaurantButton.interactable = true;
		}

		// Premium effects and ability labels start hidden; State_Restaurant's timer callbacks show
		// and hide the ability labels.
		view.m_ProtectImage.SetVisible(false);
		view.m_BodyPointView.m_PremiumEffect.SetVisible(false);
		view.m_CookPointView.m_PremiumEffect.SetVisible(false);
		view.m_BodyPointView.m_PremiumAbility.SetVisible(false);
		view.m_CookPointView.m_PremiumAbility.SetVisible(false);
	}

	protected override void OnRelease()
	{
		// The null check lets release run even if the subscription was never made or was already
		// disposed.
		if (m_disposable != null) {
			m_disposable.Dispose();
			m_disposable = null;
		}

		// The subscription is disposed first, so no later m_State change calls ChangeState on a
		// released machine.
		view.m_StateMachine.Release();

		Single.UIGlobal.m_pGlobalCanvas.onCurtainUpStart.RemoveListener(OnChangeHUD);

		Single.UIPanel.RemoveEventListener("opened", OnEnableRestaurantButton);
		Single.UIPanel.RemoveEventListener("close", OnEnableRestaurantButton);
	}

	/// <summary>
	/// Called only from the m_State subscription: stops the running state, then runs the one now
	/// stored in view.m_State.
	/// </summary>
	private void ChangeState()
	{
		view.m_StateMachine.Stop();
		view.m_StateMachine.Run(view.m_State);
	}

	/// <summary>
	/// Restaurant scene on BFloor1 maps to MyRoom, any other restaurant floor to Restaurant, Town
	/// scene to Town, and every other scene to None; a friend visit overrides all of these with
	/// None.
	/// </summary>
	private void OnChangeHUD()
	{
		HUDView.State state = HUDView.State.None;

		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant) {
			if(Single.User.m_eCurFloor == CobjectLocation.BFloor1) {
				state = HUDView.State.MyRoom;
			}else {
				state = HUDView.State.Restaurant;
			}
		} else if (Single.Scene.GetCurrentScene() == eSceneType.Town) {
			state = HUDView.State.Town;
		}

		if (Single.User.IsVisitFriend()) {
			state = HUDView.State.None;
		}

		if (view.m_State == state) {
			return;
		}

		// The subscription made in OnInitialize picks up this assignment and switches the running
		// state.
		view.m_State = state;
	}

	/// <summary>
	/// レストランに戻るボタンを有効化
	///		ポップアップ表示すると外す
	/// </summary>
	private void OnEnableRestaurantButton(BaseEvent _event)
	{
		// Both events lead to the same check: while UIPanel has a selected panel the button is
		// disabled, otherwise enabled, so the result follows panel state and not which event
		// fired.
		if(Single.UIPanel != null && Single.UIPanel.m_selectedPanel != null) {
			if (view != null && view.m_RestaurantButton != null) {
				view.m_RestaurantButton.interactable = false;
			}
		} else if(view != null && view.m_RestaurantButton != null){
			view.m_RestaurantButton.interactable = true;
		}
	}

	#region ---------------------------- RestaurantState ----------------------------

	/// <summary>
	/// Hides every indicator and both buttons, leaving controllers and the HUD's parent as they
	/// were.
	/// </summary>
	public class State_None : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			self.m_UserInfoView.SetVisible(false);
			self.m_BodyPointView.SetVisible(false);
			self.m_CookPointView.SetVisible(false);
			self.m_GoodsView.SetVisible(false);
			self.m_RubyView.SetVisible(false);

			UGUIExtension.SetVisible(self.m_RestaurantButton, false);
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);
		}


		public override void OnExit()
		{
		}
	}

	/// <summary>
	/// Shows all five indicators, moves the HUD under the restaurant's Panel_Main, installs
	/// restaurant indicator controllers and listens to the premium timer, which drives the
	/// remaining-days button and the premium ability labels.
	/// </summary>
	public class State_Restaurant : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			self.m_UserInfoView.SetVisible(true);
			self.m_BodyPointView.SetVisible(true);
			self.m_CookPointView.SetVisible(true);
			self.m_GoodsView.SetVisible(true);
			self.m_RubyView.SetVisible(true);

			UGUIExtension.SetVisible(self.m_RestaurantButton, false);
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);

			SetPosition();

			self.m_UserInfoView.SetController<IndicatorController_RestaurantUserInfo>(new IndicatorController_RestaurantUserInfo());
			self.m_BodyPointView.SetController<IndicatorController_BodyPoint>(new IndicatorController_BodyPoint());
			self.m_CookPointView.SetController<IndicatorController_CookPoint>(new IndicatorController_CookPoint());
			self.m_GoodsView.SetController<IndicatorController_RestaurantCoin>(new IndicatorController_RestaurantCoin());
			self.m_RubyView.SetController<IndicatorController_RestaurantRuby>(new IndicatorController_RestaurantRuby());

			// Clears restaurant button listeners such as the one State_Town adds, since the button
			// is hidden here.
			self.m_RestaurantButton.onClick.RemoveAllListeners();

			// Added on every entry and removed in OnExit, so each entry must be paired with an
			// exit or the handlers pile up.
			CKSingleton<PremiumTimer>.Instance.onUpdatePremiumTime.AddListener(OnUpdatePremiumTimer);
			CKSingleton<PremiumTimer>.Instance.onCompletePremiumTime.AddListener(OnCompletePremiumTimer);

			self.m_PremiumRemainDayButton.onClick.AddListener(OnClickPremiumButton);

			CKSingleton<PremiumTimer>.Instance.Play();

			// _showEffect is cleared before onShowEffect fires, so the effect plays on one entry
			// only until something sets the flag again.
			if (CKSingleton<PremiumTimer>.Instance._showEffect)
			{
				CKSingleton<PremiumTimer>.Instance._showEffect = false;
				CKSingleton<PremiumTimer>.Instance.onShowEffect.Invoke();
			}
		}

		private void OnUpdatePremiumTimer(Timer timer)
		{
			int day = timer.remainedDay;

			// Displayed days are capped at 99: 150 remaining days show as 99, while 12 stays 12.
			day = day <= 99 ? day : 99;

			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, true);
			// The table string with this ID is filled with the capped day count as its only
			// parameter.
			self.m_PremiumRemainDayButton.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9010053), new[] { day.ToString() });

			self.m_BodyPointView.m_PremiumAbility.SetVisible(true);
			// Ability labels show the user's premium boosts with a leading plus, so a boost of 5
			// reads +5.
			self.m_BodyPointView.m_PremiumAbility._value.text = "+" + Single.User.PremiumBoostBodyPoint.ToString();

			self.m_CookPointView.m_PremiumAbility.SetVisible(true);
			self.m_CookPointView.m_PremiumAbility._value.text = "+" + Single.User.PremiumBoostCookPoint.ToString();
		}

		private void OnCompletePremiumTimer(Timer timer)
		{
			// When premium time ends, the button and both ability labels are hidden again.
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);
			self.m_BodyPointView.m_PremiumAbility.SetVisible(false);
			self.m_CookPointView.m_PremiumAbility.SetVisible(false);
		}

		/// <summary>
		/// If Panel_Main is missing or is already the parent, nothing moves, and the goods and ruby
		/// positions are skipped too.
		/// </summary>
		private void SetPosition()
		{
			// UIManagerからRestaurantItemGrpを取得
			Transform item_grp = Single.UIRestaurant.transform.FindChild("Panel_Main");
			if( item_grp == null ){
				return;
			}

			// すでに親になっていれば処理しない
			if( self.transform.parent == item_grp ){
				return;
			}

			self.transform.SetParent(item_grp);
			self.localPosition = self.m_HUDPosition;
			self.localScale = Vector3.one;
			// First among siblings, so the panel's other children draw over the HUD.
			self.transform.SetAsFirstSibling();

			self.m_GoodsView.transform.localPosition = self.m_GoodsIndicatorPosition;
			self.m_RubyView.transform.localPosition = self.m_RubyIndicatorPosition;
		}

		private void OnClickPremiumButton(Cook2.Framework.UI.CKButton button)
		{
			Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Premium, null);
		}

		/// <summary>
		/// Removes exactly the listeners OnEnter added; the premium timer started in OnEnter keeps
		/// running.
		/// </summary>
		public override void OnExit()
		{
			self.m_PremiumRemainDayButton.onClick.RemoveListener(OnClickPremiumButton);

			CKSingleton<PremiumTimer>.Instance.onUpdatePremiumTime.RemoveListener(OnUpdatePremiumTimer);
			CKSingleton<PremiumTimer>.Instance.onCompletePremiumTime.RemoveListener(OnCompletePremiumTimer);
		}
	}

	/// <summary>
	/// Only hides the remaining-days button; visibility, controllers and parent stay as the
	/// previous state left them.
	/// </summary>
	public class State_ChefMode : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);
		}

		public override void OnExit()
		{
		}
	}

	public class State_MyRoom : ICoroutineState<HUDView>
	{
		/// <summary>
		/// As in State_ChefMode, only the remaining-days button is hidden, and no timer listener
		/// here shows it again.
		/// </summary>
		public override void OnEnter()
		{
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);
		}

		public override void OnExit()
		{
		}
	}

	#endregion

	#region ---------------------------- TownState ----------------------------

	/// <summary>
	/// Shows user info, goods and ruby with town controllers, hides the point indicators, and shows
	/// the restaurant button wired to return to the restaurant scene.
	/// </summary>
	public class State_Town : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			self.m_UserInfoView.SetVisible(true);
			self.m_BodyPointView.SetVisible(false);
			self.m_CookPointView.SetVisible(false);
			self.m_GoodsView.SetVisible(true);
			self.m_RubyView.SetVisible(true);

			UGUIExtension.SetVisible(self.m_RestaurantButton, true);
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);

			SetPosition();

			self.m_UserInfoView.SetController<IndicatorController_TownUserInfo>(new IndicatorController_TownUserInfo());
			self.m_GoodsView.SetController<IndicatorController_TownCoin>(new IndicatorController_TownCoin());
			self.m_RubyView.SetController<IndicatorController_TownRuby>(new IndicatorController_TownRuby());

			// The body and cook point indicators are hidden in town, and their controllers are
			// released rather than replaced.
			self.m_BodyPointView.ReleaseController();
			self.m_CookPointView.ReleaseController();

			// Clearing first keeps a single click handler however many times Town is entered.
			self.m_RestaurantButton.onClick.RemoveAllListeners();
			self.m_RestaurantButton.onClick.AddListener(OnClickRestaurantButton);
		}

		/// <summary>
		/// Unlike the other states' SetPosition, this one reparents every time without an
		/// already-parent check.
		/// </summary>
		private void SetPosition()
		{
			// UIManageからTownViewを取得
			Transform item_grp = Single.UITown.transform;
			if( item_grp == null ){
				return;
			}

			self.transform.SetParent(item_grp);
			self.localPosition = self.m_HUDPosition;
			self.localScale = Vector3.one;
			// Last among siblings, so the HUD draws above the rest of the town UI.
			self.transform.SetAsLastSibling();

			self.m_GoodsView.transform.localPosition = self.m_GoodsShiftIndicatorPosition;
			self.m_RubyView.transform.localPosition = self.m_RubyShiftIndicatorPosition;
		}

		/// <summary>
		/// Clicks are ignored while the exit panel is open or a move to the restaurant is under
		/// way.
		/// </summary>
		private void OnClickRestaurantButton()
		{
			// クレジット表示中は除外する
			if( Single.UIGlobal.IsExitPanelOpened() == true ){
				return;
			}
			// 演出中は除外する
			if (Single.TownStep.m_goRestaurant == true) {
				return;
			}

			// Set before leaving, so further clicks during the transition return early.
			Single.TownStep.m_goRestaurant = true;

			Single.User.bComeBackFromTown = false;

			// 「Town」、その子ステートにいるとき抜ける
			if (Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town) ||
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_Academy) ||
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_Farm) ||
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_Fishing) ||
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_Forest) ||
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_Mine) ||
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_PiyopiShop) ||
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_Ranch) ||
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Town_StoreHouse)) {
				// Pops one level when the state manager is in Town or one of the listed Town
				// sub-states, before the scene switch.
				Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
			}

			CKGameInfo.SetMultiTouchState(true);

			Single.Scene.GoTo(eSceneType.Restaurant);
		}

		public override void OnExit()
		{
		}
	}

	#endregion

	#region ---------------------------- LayoutState ----------------------------

	/// <summary>
	/// Shows only goods and ruby and sets no controller, so the goods indicator keeps the previous
	/// state's controller.
	/// </summary>
	public class State_Layout : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			self.m_UserInfoView.SetVisible(false);
			self.m_BodyPointView.SetVisible(false);
			self.m_CookPointView.SetVisible(false);
			self.m_GoodsView.SetVisible(true);
			self.m_RubyView.SetVisible(true);

			UGUIExtension.SetVisible(self.m_RestaurantButton, false);
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);

			// Background sprite 1 and the plain value-text position, where
			// IndicatorController_BlackGacha uses sprite 0 and the gacha text position.
			self.m_GoodsView.m_Background.sprite = self.m_GoodsView.m_BackgroundSprite[1];
			self.m_GoodsView.m_ValueText.transform.localPosition = self.m_GoodsView.ValueTextPosition;
		}

		public override void OnExit()
		{
		}
	}

	/// <summary>
	/// Shows all five indicators and hides both buttons, without touching parent, positions or
	/// controllers.
	/// </summary>
	public class State_LayoutRestaurant : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			self.m_UserInfoView.SetVisible(true);
			self.m_BodyPointView.SetVisible(true);
			self.m_CookPointView.SetVisible(true);
			self.m_GoodsView.SetVisible(true);
			self.m_RubyView.SetVisible(true);

			UGUIExtension.SetVisible(self.m_RestaurantButton, false);
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);
		}

		public override void OnExit()
		{
		}
	}

	#endregion

	#region ---------------------------- GachaState ----------------------------

	/// <summary>
	/// The gacha states share one pattern: user info, goods and ruby visible, points hidden, the
	/// HUD moved under GachaPanel, and a goods controller built from view.m_GachaEggId. User info
	/// and ruby keep the previous state's controllers.
	/// </summary>
	public class State_GachaCoin : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			self.m_UserInfoView.SetVisible(true);
			self.m_BodyPointView.SetVisible(false);
			self.m_CookPointView.SetVisible(false);
			self.m_GoodsView.SetVisible(true);
			self.m_RubyView.SetVisible(true);

			UGUIExtension.SetVisible(self.m_RestaurantButton, false);
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);

			SetPosition();

			// The egg ID is read from the view when the state is entered, so it must be set before
			// m_State changes to this state.
			self.m_GoodsView.SetController<IndicatorController_GachaCoin>(new IndicatorController_GachaCoin(self.m_GachaEggId));
		}

		/// <summary>
		/// If GachaPanel is already the parent, the early return also skips the goods and ruby
		/// shifted positions.
		/// </summary>
		private void SetPosition()
		{
			// UIManagerからGachaPanelを取得
			Transform item_grp = Single.UIPanel.Get<GachaPanel>().transform;
			if( item_grp == null ){
				return;
			}

			// すでに親になっていれば処理しない
			if( self.transform.parent == item_grp ){
				return;
			}

			self.transform.SetParent(item_grp);
			self.localPosition = self.m_HUDPosition;
			self.localScale = Vector3.one;
			// Index 1 places the HUD right after the panel's first child, above it and below the
			// later children.
			self.transform.SetSiblingIndex(1);

			self.m_GoodsView.transform.localPosition = self.m_GoodsShiftIndicatorPosition;
			self.m_RubyView.transform.localPosition = self.m_RubyShiftIndicatorPosition;
		}
	}

	public class State_GachaPoint : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			self.m_UserInfoView.SetVisible(true);
			self.m_BodyPointView.SetVisible(false);
			self.m_CookPointView.SetVisible(false);
			self.m_GoodsView.SetVisible(true);
			self.m_RubyView.SetVisible(true);

			UGUIExtension.SetVisible(self.m_RestaurantButton, false);
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);

			SetPosition();

			// Same flow as State_GachaCoin, with IndicatorController_GP on the goods indicator.
			self.m_GoodsView.SetController<IndicatorController_GP>(new IndicatorController_GP(self.m_GachaEggId));
		}

		private void SetPosition()
		{
			// UIManagerからGachaPanelを取得
			Transform item_grp = Single.UIPanel.Get<GachaPanel>().transform;
			if( item_grp == null ){
				return;
			}

			// すでに親になっていれば処理しない
			if( self.transform.parent == item_grp ){
				return;
			}

			self.transform.SetParent(item_grp);
			self.localPosition = self.m_HUDPosition;
			self.localScale = Vector3.one;
			self.transform.SetSiblingIndex(1);

			self.m_GoodsView.transform.localPosition = self.m_GoodsShiftIndicatorPosition;
			self.m_RubyView.transform.localPosition = self.m_RubyShiftIndicatorPosition;
		}
	}

	public class State_GachaTicket : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			self.m_UserInfoView.SetVisible(true);
			self.m_BodyPointView.SetVisible(false);
			self.m_CookPointView.SetVisible(false);
			self.m_GoodsView.SetVisible(true);
			self.m_RubyView.SetVisible(true);

			UGUIExtension.SetVisible(self.m_RestaurantButton, false);
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);

			SetPosition();

			// Same flow as State_GachaCoin, with IndicatorController_GT on the goods indicator.
			self.m_GoodsView.SetController<IndicatorController_GT>(new IndicatorController_GT(self.m_GachaEggId));
		}

		private void SetPosition()
		{
			// UIManagerからGachaPanelを取得
			Transform item_grp = Single.UIPanel.Get<GachaPanel>().transform;
			if( item_grp == null ){
				return;
			}

			// すでに親になっていれば処理しない
			if( self.transform.parent == item_grp ){
				return;
			}

			self.transform.SetParent(item_grp);
			self.localPosition = self.m_HUDPosition;
			self.localScale = Vector3.one;
			self.transform.SetSiblingIndex(1);

			self.m_GoodsView.transform.localPosition = self.m_GoodsShiftIndicatorPosition;
			self.m_RubyView.transform.localPosition = self.m_RubyShiftIndicatorPosition;
		}
	}

	public class State_BlackGacha : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			self.m_UserInfoView.SetVisible(true);
			self.m_BodyPointView.SetVisible(false);
			self.m_CookPointView.SetVisible(false);
			self.m_GoodsView.SetVisible(true);
			self.m_RubyView.SetVisible(true);

			UGUIExtension.SetVisible(self.m_RestaurantButton, false);
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);

			SetPosition();

			// IndicatorController_BlackGacha shows the capped ticket count and adds the shop
			// button only for ticket-purchase eggs.
			self.m_GoodsView.SetController<IndicatorController_BlackGacha>(new IndicatorController_BlackGacha(self.m_GachaEggId));
		}

		private void SetPosition()
		{
			// UIManagerからGachaPanelを取得
			Transform item_grp = Single.UIPanel.Get<GachaPanel>().transform;
			if( item_grp == null ){
				return;
			}

			// すでに親になっていれば処理しない
			if( self.transform.parent == item_grp ){
				return;
			}

			self.transform.SetParent(item_grp);
			self.localPosition = self.m_HUDPosition;
			self.localScale = Vector3.one;
			self.transform.SetSiblingIndex(1);

			self.m_GoodsView.transform.localPosition = self.m_GoodsShiftIndicatorPosition;
			self.m_RubyView.transform.localPosition = self.m_RubyShiftIndicatorPosition;
		}
	}

	public class State_PecoriMedal : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			self.m_UserInfoView.SetVisible(true);
			self.m_BodyPointView.SetVisible(false);
			self.m_CookPointView.SetVisible(false);
			self.m_GoodsView.SetVisible(true);
			self.m_RubyView.SetVisible(true);

			UGUIExtension.SetVisible(self.m_RestaurantButton, false);
			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);

			SetPosition();

			// Same flow as State_GachaCoin, with IndicatorController_PecoriMedal on the goods
			// indicator.
			self.m_GoodsView.SetController<IndicatorController_PecoriMedal>(new IndicatorController_PecoriMedal(self.m_GachaEggId));
		}

		private void SetPosition()
		{
			// UIManagerからGachaPanelを取得
			Transform item_grp = Single.UIPanel.Get<GachaPanel>().transform;
			if( item_grp == null ){
				return;
			}

			// すでに親になっていれば処理しない
			if( self.transform.parent == item_grp ){
				return;
			}

			self.transform.SetParent(item_grp);
			self.localPosition = self.m_HUDPosition;
			self.localScale = Vector3.one;
			self.transform.SetSiblingIndex(1);

			self.m_GoodsView.transform.localPosition = self.m_GoodsShiftIndicatorPosition;
			self.m_RubyView.transform.localPosition = self.m_RubyShiftIndicatorPosition;
		}
	}

	#endregion

	#region ---------------------------- AcademyState ----------------------------

	/// <summary>
	/// Only reparents the HUD and hides the remaining-days button; visibility, controllers and
	/// indicator offsets stay from the previous state.
	/// </summary>
	public class State_Academy : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			SetPosition();

			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);
		}

		private void SetPosition()
		{
			// UIManagerからAcademyPanelを取得
			Transform item_grp = Single.UIPanel.Get<Cook2.Town.AcademyView_MainWindow>().transform;
			if( item_grp == null ){
				return;
			}

			// すでに親になっていれば処理しない
			if( self.transform.parent == item_grp ){
				return;
			}

			self.transform.SetParent(item_grp);
			self.localPosition = self.m_HUDPosition;
			self.localScale = Vector3.one;
			// Last among siblings, so the HUD draws above the academy window's other children.
			self.transform.SetAsLastSibling();
		}
	}

	/// <summary>
	/// Same as State_Academy, but under the PiyoShop main window.
	/// </summary>
	public class State_PiyopiShop : ICoroutineState<HUDView>
	{
		public override void OnEnter()
		{
			SetPosition();

			UGUIExtension.SetVisible(self.m_PremiumRemainDayButton, false);
		}

		private void SetPosition()
		{
			// UIManagerからPiyoShopViewを取得
			Transform item_grp = Single.UIPanel.Get<Cook2.Town.PiyoShopView_MainWindow>().transform;
			
			if( item_grp == null ){
				return;
			}

			// すでに親になっていれば処理しない
			if( self.transform.parent == item_grp ){
				return;
			}

			self.transform.SetParent(item_grp);
			self.localPosition = self.m_HUDPosition;
			self.localScale = Vector3.one;
			self.transform.SetAsLastSibling();
		}
	}

	#endregion
}
