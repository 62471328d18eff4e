/*
 * Runs the restaurant scene's game flow. On initialize it pushes the Restaurant state and builds
 * the HUD. For a visited friend it loads the friend's restaurant directly; for the player's own
 * restaurant it chains limit-content, food-list and charge-time web requests before wiring the
 * character, layer and UI listeners. Served food and guests who left without eating collect in a
 * dictionary and a counter, and RequestServing sends them as one batch when the Request_Serving
 * schedule fires or when asked, then clears them. Each web request waits until no send is
 * outstanding, registers a "common web complete" listener, and its handler removes that listener
 * whether the response succeeds or fails.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Cook2;
using Cook2Network;
using GameProtocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene-level singleton. Its web-request coroutines, timer handlers and curtain callbacks all
/// share the served-food batch and the guest counter declared below.
/// </summary>
public class GameSceneManager : CKSingleton<GameSceneManager>
{
	/// <summary>
	/// Hit radius for quest icons. CheckQuestIconExist compares it with the 2D distance between the
	/// mouse's world point and an icon's world position, so a release within 50 units of an icon
	/// counts as a tap on it.
	/// </summary>
	private const float QUEST_SIZE = 50f;

	/// <summary>
	/// Set by Pause and cleared by Resume. Within this class it is read only through IsPause.
	/// </summary>
	private bool m_isPause;

	/// <summary>
	/// Pending serving data keyed by food unique id. Each entry counts serves and collects
	/// waiter-skill uses since the last RequestServing, which turns every entry into one
	/// NServingFood and then clears the dictionary. SetFoodDataToPrefs also saves it on pause or
	/// quit.
	/// </summary>
	private Dictionary<ulong, ServedFoodInfo> m_servedFoodInfoList = new Dictionary<ulong, ServedFoodInfo>();

	/// <summary>
	/// Guests who left without eating, counted by SetGuestLeave. The value is sent with the next
	/// serving batch and reset to zero at the same moment the dictionary is cleared.
	/// </summary>
	private int m_inValidGuestCount;

	/// <summary>
	/// Set by RequestServing(true) and consumed by the next successful serving response. That
	/// response then overwrites Coin with the server total, empties the local sales and
	/// waiter-skill queues, and clears this flag.
	/// </summary>
	private bool bClearGap;

	/// <summary>
	/// The object stored under the quest icon the player last tapped. onCompletePecoriQuest hands
	/// it to LayerManager. A second tap before the response arrives replaces it.
	/// </summary>
	private BaseObject m_SelectedPecoriQuestObject;

	public GameSceneManager()
	{
	}

	public void GameStart()
	{
	}

	/// <summary>
	/// The scene's entry point. Everything after the state push depends on InitScene having started
	/// the load chain; the HUD is created on top of the restaurant UI transform.
	/// </summary>
	public override void OnInitialize()
	{
		// Restaurant goes on the state stack first. onOpenedSceneLoadingPanel later pushes or pops
		// the friend states relative to it.
		Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Restaurant);
		m_isPause = false;
		// Profile may be absent, so the timing marks are only recorded when it exists.
		if (Single.Profile != null)
		{
			Single.Profile.GetTime("End - Load Scene");
			Single.Profile.GetTime("Start Network - Game Main Scene");
		}
		if (SelectServerSetting.m_ShowLog)
		{
			UnityEngine.Debug.LogWarning("GameScene Start");
		}
		InitScene();
		Single.UIGlobal.m_pGlobalCanvas.CreateHUD(Single.UIRestaurant.transform);
		Single.UIGlobal.m_pGlobalCanvas.m_pHUD.SetVisible(true);
		Single.UIGlobal.m_pGlobalCanvas.m_pHUD.SetController<HUDController>(new HUDController());
		Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.None;
		if (Single.Web != null)
		{
			// After a web retry, StartNoticeTimer re-registers the notice listener and resumes the
			// timer. OnFinalize later removes every onRetry listener.
			Single.Web.onRetry.AddListener(StartNoticeTimer);
		}
	}

	/// <summary>
	/// Tears down what the scene started: the plantation and notice timers, the level-up listener
	/// added in onOpenedSceneLoadingPanel, the mailbox process and the retry listeners.
	/// </summary>
	public override void OnFinalize()
	{
		Single.EventPlantationTimer.StopTimer();
		Single.NoticeTimer.Stop();
		Single.User.onLevelUpEvent.RemoveListener(OnLevelUp);
		CKSingleton<MailBoxBackgroundProcess>.Instance.StopProcess();
		Single.Web.onRetry.RemoveAllListeners();
	}

	/// <summary>
	/// Chooses one of three start paths. With no auth token it takes a local path with a fixed
	/// 10-second spawn and no web calls. A logged-in player visiting a friend gets the friend's
	/// food and listeners directly. A logged-in player in their own restaurant goes through the web
	/// request chain first. In every path LayerManager's "initialize" event later reaches
	/// onInitializeLayerManager, which raises the curtain.
	/// </summary>
	public void InitScene()
	{
		// A non-empty AuthToken is treated as logged in. The same check gates the serving and
		// clean bookkeeping in onEventCharacterManager.
		if (Single.User != null && !Single.User.AuthToken.Equals(string.Empty))
		{
			if (Single.User.IsVisitFriend())
			{
				List<CUserFoodInfo> visitedFriendFoodInfoList = Single.User.GetVisitedFriendFoodInfoList();
				if (visitedFriendFoodInfoList != null)
				{
					for (int i = 0; i < visitedFriendFoodInfoList.Count; i++)
					{
						// The bool casts are Unity existence checks. A missing or destroyed
						// manager is skipped instead of throwing.
						if ((bool)FoodStateManager.Instance)
						{
							FoodStateManager.Instance.AddUserFoodInfo(visitedFriendFoodInfoList[i]);
						}
					}
				}
				if ((bool)CharacterManager.Instance)
				{
					// All four character events go to one handler, which switches on the event
					// type string. Only "serving" and "clean" change state.
					CharacterManager.Instance.AddEventListener("serving", this.onEventCharacterManager);
					CharacterManager.Instance.AddEventListener("eat food", this.onEventCharacterManager);
					CharacterManager.Instance.AddEventListener("leave", this.onEventCharacterManager);
					CharacterManager.Instance.AddEventListener("clean", this.onEventCharacterManager);
					CharacterManager.Instance.SetSpawnTime(Single.User.GetVisitedFriendSpawnTime());
				}
				if ((bool)LayerManager.Instance)
				{
					LayerManager.Instance.AddEventListener("visit town", this.onEventVisitTown);
					LayerManager.Instance.AddEventListener(ProgressEvent.PROGRESS, this.onProgressLayerManager);
					LayerManager.Instance.AddEventListener("initialize", this.onInitializeLayerManager);
					// Initialize comes after both listeners are added, so the "initialize" event
					// cannot be missed.
					LayerManager.Instance.Initialize();
				}
				if ((bool)Single.UIRestaurant)
				{
					Single.UIRestaurant.AddEventListener("visit town", this.onEventVisitTown);
					Single.UIRestaurant.AddEventListener("friend visit", this.onEventVisitFriend);
					Single.UIRestaurant.Initialize();
				}
			}
			else
			{
				// Starts the own-restaurant chain. It runs limit content, then the food list
				// (CheckRequestGetFoodList), then charge time (checkRequestGetChargeTime). The
				// charge-time handler dispatches "update", which reaches
				// onUpdateChargeForInitialize, and that method finally wires the listeners and
				// initializes LayerManager.
				Single.Web.RequestGetLimitContent(delegate(Res_GetLimitList result)
				{
					Single.User.SetLimitContentInfo(result.LimitList);
					StartCoroutine(CheckRequestGetFoodList());
				});
			}
		}
		else
		{
			if ((bool)CharacterManager.Instance)
			{
				// The logged-out path uses a fixed 10-second spawn time instead of a
				// server-supplied value.
				CharacterManager.Instance.SetSpawnTime(10f);
				CharacterManager.Instance.AddEventListener("serving", this.onEventCharacterManager);
				CharacterManager.Instance.AddEventListener("eat food", this.onEventCharacterManager);
				CharacterManager.Instance.AddEventListener("leave", this.onEventCharacterManager);
				CharacterManager.Instance.AddEventListener("clean", this.onEventCharacterManager);
			}
			if ((bool)LayerManager.Instance)
			{
				LayerManager.Instance.AddEventListener(ProgressEvent.PROGRESS, this.onProgressLayerManager);
				LayerManager.Instance.AddEventListener("initialize", this.onInitializeLayerManager);
				LayerManager.Instance.Initialize();
			}
		}
	}

	/// <summary>
	/// Converts a social visit response into the user's friend-visit data. It then resets the local
	/// scene and lowers the curtain; the curtain callback clears the layers and rebuilds them for
	/// the friend.
	/// </summary>
	public void SetFriendRoom(Res_VisitSocial _resultData)
	{
		List<UserObjectDisposeInfo> list = new List<UserObjectDisposeInfo>();
		if (_resultData.CobjectList != null)
		{
			for (int i = 0; i < _resultData.CobjectList.Count; i++)
			{
				NCOBJECT nCOBJECT = _resultData.CobjectList[i];
				ObjectInfo objectInfo = Single.Table.GetObjectInfo(nCOBJECT.CobjectId);
				// Objects whose id is not in the table, or whose table entry has ID 0, are dropped
				// rather than placed.
				if (objectInfo == null || objectInfo.ID == 0)
				{
					continue;
				}
				ObjectDirection objectDirection = ObjectDirection.Front_Left;
				// Server direction codes 1 to 4 map to the four facings. Any other code keeps the
				// default Front_Left.
				switch (nCOBJECT.CobjectDirection)
				{
				case 1:
					objectDirection = ObjectDirection.Front_Left;
					break;
				case 2:
					objectDirection = ObjectDirection.Front_Right;
					break;
				case 3:
					objectDirection = ObjectDirection.Rear_Right;
					break;
				case 4:
					objectDirection = ObjectDirection.Rear_Left;
					break;
				}
				Grid gridPosition = new Grid(nCOBJECT.PosX, nCOBJECT.PosY);
				UserObjectDisposeInfo item = new UserObjectDisposeInfo(nCOBJECT.CobjectUniqueId, nCOBJECT.CobjectId, objectDirection, gridPosition);
				list.Add(item);
			}
		}
		// The friend character list is emptied before refilling, so characters from a previous
		// visit do not carry over.
		Single.User.friendCharacterRetentionInfoList.Clear();
		if (_resultData.CharacterList != null)
		{
			for (int j = 0; j < _resultData.CharacterList.Count; j++)
			{
				NCharacterInfo nCharacterInfo = _resultData.CharacterList[j];
				// Only characters with Location 1, 2 or 3 are kept. For example, Location 0 or 4
				// is skipped.
				if (nCharacterInfo.Location >= 1 && nCharacterInfo.Location <= 3)
				{
					UserCharRetentionInfo item2 = new UserCharRetentionInfo(nCharacterInfo.CharacterUniqueId, nCharacterInfo.CharacterId)
					{
						level = nCharacterInfo.level
					};
					Single.User.friendCharacterRetentionInfoList.Add(item2);
				}
			}
		}
		Single.User.friendDisposedFoodInfoList.Clear();
		if (_resultData.FoodList != null)
		{
			for (int k = 0; k < _resultData.FoodList.Count; k++)
			{
				NUserFoodInfo nUserFoodInfo = _resultData.FoodList[k];
				// Built as an empty placeholder, then every field is overwritten from the network
				// record below.
				CUserFoodInfo cUserFoodInfo = new CUserFoodInfo(0uL, 0uL, 0u, 0uL, CFoodState.Empty, 0, 0L, 0L);
				cUserFoodInfo.FoodUniqueID = nUserFoodInfo.FoodUniqueID;
				cUserFoodInfo.ObjectUniqueID = nUserFoodInfo.CobjectUniqueID;
				cUserFoodInfo.RecipeID = nUserFoodInfo.RecipeID;
				CFoodState cFoodState = CFoodState.Dump;
				// Server food state 1 maps to Cooking, 2 to Fresh and 3 to Dump. Any other code
				// also ends up as Dump through the default.
				switch (nUserFoodInfo.State)
				{
				case 1:
					cFoodState = CFoodState.Cooking;
					break;
				case 2:
					cFoodState = CFoodState.Fresh;
					break;
				case 3:
					cFoodState = CFoodState.Dump;
					break;
				}
				cUserFoodInfo.State = cFoodState;
				cUserFoodInfo.Amount = nUserFoodInfo.Amount;
				cUserFoodInfo.EndTimeTicks = nUserFoodInfo.FoodEndTimeTicks;
				cUserFoodInfo.FreshTimeTicks = nUserFoodInfo.FreshEndTimeTicks;
				Single.User.friendDisposedFoodInfoList.Add(cUserFoodInfo);
			}
		}
		// The clear runs before the friend's map and visit info are set, so those set calls start
		// from cleared visit info.
		Single.User.ClearFriendVisitInfo();
		CharacterManager.Instance.SetProcessing(false);
		Single.User.SetFriendMapInfo(_resultData.MapInfoList);
		// The food and character lists passed here are the same User lists refilled above, not
		// copies. SocialUserId is cast to ulong.
		Single.User.SetVisitFriendInfo((ulong)_resultData.SocialUserId, _resultData.Level, _resultData.Name, _resultData.Like, _resultData.GuestVisitSec, _resultData.MapInfoList, list, Single.User.friendDisposedFoodInfoList, Single.User.friendCharacterRetentionInfoList, _resultData.Exp);
		CharacterManager.Instance.Restore();
		Single.UIRestaurant.CloseFriendUserCommentMenu();
		FoodStateManager.Instance.ClearFoodInfoList();
		Single.User.SetVisitingFriend();
		// Open menus and the friend profile panel are closed before the curtain drops, so they do
		// not stay over the friend's restaurant.
		if (Single.UIRestaurant.IsOpenedDistributionMenu())
		{
			Single.UIRestaurant.CloseDistributionMenu();
		}
		if (Single.UIPanel.Get<FriendProfilePanel>().IsOpened())
		{
			Single.UIPanel.Get<FriendProfilePanel>().Dismiss();
		}
		// The curtain callback fills in the friend indicator, then clears all layers;
		// onCompleteClearLayers rebuilds the scene from IsVisitFriend.
		Single.UIGlobal.DownCurtainUI(onOpenedSceneLoadingPanelForVisitFriend);
		Single.UIGlobal.CloseLoadingPanel();
	}

	/// <summary>
	/// Idempotent: calling Pause twice leaves the flag true.
	/// </summary>
	public void Pause()
	{
		if (!m_isPause)
		{
			m_isPause = true;
		}
	}

	public void Resume()
	{
		if (m_isPause)
		{
			m_isPause = false;
		}
	}

	public bool IsPause()
	{
		return m_isPause;
	}

	/// <summary>
	/// Drops pending serving data without sending it. onUpdateChargeForInitialize calls it before
	/// the listeners are wired, so the first batch starts empty.
	/// </summary>
	public void ClearServedFoodInfoList()
	{
		m_inValidGuestCount = 0;
		m_servedFoodInfoList.Clear();
	}

	/// <summary>
	/// Returns the live dictionary. Any change a caller makes shows up in the next RequestServing
	/// batch and in SetFoodDataToPrefs.
	/// </summary>
	public Dictionary<ulong, ServedFoodInfo> GetServedFoodInfoDic()
	{
		return m_servedFoodInfoList;
	}

	/// <summary>
	/// Polls once per frame until no web request is outstanding, then sends the food list request.
	/// This keeps it from overlapping another request.
	/// </summary>
	private IEnumerator CheckRequestGetFoodList()
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			// The listener is registered before the send, so the completion event cannot arrive
			// unheard.
			Single.Web.AddEventListener("common web complete", onCompleteGetFoodList);
			Single.Web.RequestGetFoodList(Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// Second link of the own-restaurant chain. On a null response, a non-zero Result or an empty
	/// string, it only removes its listener and the chain ends there. On success it arms "update"
	/// and requests charge time.
	/// </summary>
	private void onCompleteGetFoodList(BaseEvent _event)
	{
		string stringResultData = Single.Web.GetStringResultData(PROTODEF.GetFoodList);
		Res_GetFoodList res_GetFoodList = GameReceivePacket.ResponsePacketData<Res_GetFoodList>(stringResultData);
		if (res_GetFoodList == null || res_GetFoodList.Result != 0 || string.IsNullOrEmpty(stringResultData))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteGetFoodList);
			return;
		}
		Single.Web.RemoveEventListener("common web complete", onCompleteGetFoodList);
		// "update" is subscribed before the charge-time coroutine starts. That way the "update"
		// dispatched by onCompleteGetChargeTime reaches onUpdateChargeForInitialize.
		AddEventListener("update", this.onUpdateChargeForInitialize);
		StartCoroutine(checkRequestGetChargeTime());
	}

	/// <summary>
	/// Registered for LayerManager progress events but does nothing with them.
	/// </summary>
	private void onProgressLayerManager(BaseEvent _event)
	{
	}

	/// <summary>
	/// Removes itself first, then initializes LayerManager with the same two listeners every other
	/// path uses, then initializes the restaurant UI.
	/// </summary>
	private void onInitializeFoodStateManager(BaseEvent _event)
	{
		FoodStateManager.Instance.RemoveEventListener("initialize", this.onInitializeFoodStateManager);
		LayerManager.Instance.AddEventListener(ProgressEvent.PROGRESS, this.onProgressLayerManager);
		LayerManager.Instance.AddEventListener("initialize", this.onInitializeLayerManager);
		LayerManager.Instance.Initialize();
		Single.UIRestaurant.Initialize();
	}

	/// <summary>
	/// Removes both LayerManager listeners, so a later Initialize from another path that re-adds
	/// them is not handled twice. It then resets characters and moving objects, closes panels with
	/// scene-move sound suppressed, and raises the curtain with onOpenedSceneLoadingPanel as the
	/// callback.
	/// </summary>
	private void onInitializeLayerManager(BaseEvent _event)
	{
		LayerManager.Instance.RemoveEventListener(ProgressEvent.PROGRESS, this.onProgressLayerManager);
		LayerManager.Instance.RemoveEventListener("initialize", this.onInitializeLayerManager);
		CharacterManager.Instance.Reset();
		MovingObjectManager.Instance.Reset();
		BasePanel.bSoundOff_SceneMove = true;
		Single.UIPanel.ClosePanel();
		Single.UIGlobal.UpCurtainUI(onOpenedSceneLoadingPanel);
		Single.Profile.GetTime("Start Curtain open animation  - onInitializeLayerManager()");
		Single.Profile.SaveLog();
	}

	/// <summary>
	/// Final link of the own-restaurant chain. It removes itself first because
	/// onCompleteGetChargeTime dispatches "update" on every charge-time refresh, and the setup
	/// below must run only once per chain.
	/// </summary>
	private void onUpdateChargeForInitialize(BaseEvent _event)
	{
		RemoveEventListener("update", this.onUpdateChargeForInitialize);
		ClearServedFoodInfoList();
		// TimeScheduler raises events named by the enum's string. onEventTimeScheduler turns the
		// name back into the enum with Enum.Parse.
		TimeScheduler.Instance.AddEventListener(TimeScheduleType.Request_ChargeValue.ToString(), this.onEventTimeScheduler);
		TimeScheduler.Instance.AddEventListener(TimeScheduleType.Request_Serving.ToString(), this.onEventTimeScheduler);
		TimeScheduler.Instance.AddEventListener(TimeScheduleType.Charge_CookPoint.ToString(), this.onEventTimeScheduler);
		TimeScheduler.Instance.AddEventListener(TimeScheduleType.Charge_Vital.ToString(), this.onEventTimeScheduler);
		// Charge events from Single.Data go to onEventCharge, which rebuilds the charge schedules
		// using the stored end times.
		Single.Data.AddEventListener(TimeScheduleType.Charge_Vital.ToString(), this.onEventCharge);
		Single.Data.AddEventListener(TimeScheduleType.Charge_CookPoint.ToString(), this.onEventCharge);
		CharacterManager.Instance.AddEventListener("serving", this.onEventCharacterManager);
		CharacterManager.Instance.AddEventListener("eat food", this.onEventCharacterManager);
		CharacterManager.Instance.AddEventListener("leave", this.onEventCharacterManager);
		CharacterManager.Instance.AddEventListener("clean", this.onEventCharacterManager);
		CharacterManager.Instance.SetSpawnTime(Single.User.SpawnTimePerSec);
		LayerManager.Instance.AddEventListener("visit town", this.onEventVisitTown);
		LayerManager.Instance.AddEventListener(ProgressEvent.PROGRESS, this.onProgressLayerManager);
		LayerManager.Instance.AddEventListener("initialize", this.onInitializeLayerManager);
		LayerManager.Instance.Initialize();
		Single.UIRestaurant.AddEventListener("visit town", this.onEventVisitTown);
		Single.UIRestaurant.AddEventListener("friend visit", this.onEventVisitFriend);
		Single.UIRestaurant.Initialize();
		// Ensures one Request_Serving schedule exists, created with the same 60, 60, 0 arguments
		// used everywhere else in this class.
		if (!TimeScheduler.Instance.HasTimeScheduleInfoByType(TimeScheduleType.Request_Serving))
		{
			TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Request_Serving, 60, 60, 0L);
		}
	}

	/// <summary>
	/// Curtain-up callback after a scene or friend-room load. It starts the 300-second charge-value
	/// refresh, fixes the state stack for own versus friend restaurant, clears stale touches, hooks
	/// level-up, and starts the notice timer.
	/// </summary>
	private void onOpenedSceneLoadingPanel()
	{
		if (TimeScheduler.Instance != null)
		{
			TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Request_ChargeValue, 300, 300, 0L);
			TimeScheduleInfo timeScheduleInfoByType = TimeScheduler.Instance.GetTimeScheduleInfoByType(TimeScheduleType.Request_ChargeValue);
			if (timeScheduleInfoByType != null)
			{
				// Is_Not_Delete is set on the charge-value schedule right after it is added.
				timeScheduleInfoByType.Is_Not_Delete = true;
			}
		}
		if (Single.Profile != null)
		{
			Single.Profile.GetTime("Main Game Start!!");
		}
		// Without the chef menu it returns here. None of the steps below run, including the
		// level-up listener and the notice timer.
		if (Single.UIRestaurant == null || Single.UIRestaurant.Menu_Chef == null)
		{
			return;
		}
		Single.UIRestaurant.Menu_Chef.SetVisible(true);
		Single.UIRestaurant.Menu_Chef.InitChefMenu();
		if (LayerManager.Instance != null)
		{
			LayerManager.Instance.SetChefEffect(true);
		}
		if (!Single.User.IsVisitFriend())
		{
			if (Cook2.SingletonWithoutMono<Cook2StateManager>.Instance != null)
			{
				// Coming home from Friend_MyRoom pops two states; coming from Friend_Restaurant
				// pops one.
				if (Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Friend_MyRoom))
				{
					Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
					Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
				}
				else if (Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Friend_Restaurant))
				{
					Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
				}
			}
			Single.UIRestaurant.Menu_Chef.FeverCheck();
			if (LayerManager.Instance != null)
			{
				LayerManager.Instance.QuestIconListHide();
			}
		}
		else
		{
			// Entering a friend's room: Friend_MyRoom is popped once. If the stack top is
			// Restaurant, Friend_Restaurant is pushed, so [Restaurant] becomes [Restaurant,
			// Friend_Restaurant].
			if (Cook2.SingletonWithoutMono<Cook2StateManager>.Instance != null)
			{
				if (Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Friend_MyRoom))
				{
					Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
				}
				else if (Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.CurrentState.Equals(Cook2State.Restaurant))
				{
					Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Friend_Restaurant);
				}
			}
			List<NMapInfo> friendMapInfo = Single.User.GetFriendMapInfo();
			// Warping between the friend's maps is enabled only when the friend has more than one
			// map.
			if (friendMapInfo != null && friendMapInfo.Count > 1)
			{
				if ((bool)LayerManager.Instance)
				{
					LayerManager.Instance.SetFriendWarp(_enable: true);
				}
			}
			else if ((bool)LayerManager.Instance)
			{
				LayerManager.Instance.SetFriendWarp(_enable: false);
			}
		}
		GMThemePanel.bVisitOnce = true;
		// Touches still held from the transition are cleared, so they are not treated as input in
		// the new room.
		if (CKSingleton<InputManager>.Instance != null && 0 < CKSingleton<InputManager>.Instance.touchCount)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log("onOpenedSceneLoadingPanel");
			}
			CKSingleton<InputManager>.Instance.clearInput();
		}
		// Paired with the RemoveListener in OnFinalize.
		Single.User.onLevelUpEvent.AddListener(OnLevelUp);
		Single.UIRestaurant.ConfirmGraduation();
		if (Single.User.IsVisitFriend())
		{
			if (Single.Orca != null)
			{
				Single.Orca.ShowFloatIcon(OrcaSceneType.VisitFriend.ToString());
			}
		}
		else if (Single.Orca != null)
		{
			Single.Orca.ShowFloatIcon(OrcaSceneType.Floor1.ToString());
		}
		if (Cook2.SingletonWithEventDispatch<GuideQuestManager>.Instance != null)
		{
			Cook2.SingletonWithEventDispatch<GuideQuestManager>.Instance.ExceptionByRestaurant();
			Cook2.SingletonWithEventDispatch<GuideQuestManager>.Instance.ProcessGuideQuest();
		}
		// A friend visit starts notices at once. The own restaurant first opens the attendance
		// reward popup and starts the timer from the delegate passed to it.
		if (Single.User.IsVisitFriend())
		{
			StartNoticeTimer();
		}
		else
		{
			Single.UIPanel.OpenPopup<AttendanceRewardPanel>(null, delegate
			{
				StartNoticeTimer();
			});
		}
		UnityEngine.Debug.LogWarningFormat("{0} : Enter Restaurant", Time.realtimeSinceStartup);
	}

	/// <summary>
	/// RemoveAllListeners comes first, so repeated calls from retries and curtain raises leave only
	/// OnReceiveNoticePacket listening.
	/// </summary>
	private void StartNoticeTimer()
	{
		Single.NoticeTimer.onReceiveNotice.RemoveAllListeners();
		Single.NoticeTimer.onReceiveNotice.AddListener(OnReceiveNoticePacket);
		Single.NoticeTimer.Resume();
	}

	/// <summary>
	/// Handles each notice packet. It applies the help-friend state and alarms, then quest and
	/// alarm indicators when ServerNoticeCount is at least 1, then mail flags. It always ends with
	/// the offline coin check. Packets that are null or have a non-zero Result are ignored.
	/// </summary>
	private void OnReceiveNoticePacket(Res_Notice resultData)
	{
		if (resultData == null || resultData.Result != 0)
		{
			return;
		}
		Single.User.IsHelpFriend = resultData.IsHelpFriend;
		Single.User.IsHelpFriendExist = resultData.IsFriendHelpExist;
		if (Single.User.IsHelpFriendExist)
		{
			if (Single.User.IsHelpFriend)
			{
				// Only when help exists and the user is flagged as helping: the challenge list is
				// requested and one HelpFriend alarm is added per social name.
				Single.Web.RequestGetHelpFriendChallengeList();
				if (resultData.SocialNameList != null)
				{
					for (int i = 0; i < resultData.SocialNameList.Count; i++)
					{
						Single.User.AddAlramInfoList(AlramType.HelpFriend, resultData.SocialNameList[i]);
					}
					CKSingleton<UIManager>.Instance.ShowAlramInfo();
				}
				else if (SelectServerSetting.m_ShowLog)
				{
					UnityEngine.Debug.LogWarning("resultData.SocialNameList is null!!!!!");
				}
			}
		}
		else
		{
			// With no help pending, the help list is emptied and animation 1 stops. Animation 0
			// stops only when there is neither a help flag nor a new quest.
			Single.User.m_FriendHelpList.Clear();
			if ((bool)Single.UIRestaurant && (bool)Single.UIRestaurant.Indicator_MainUI && (bool)Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main)
			{
				Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(1);
			}
			ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>();
			if ((bool)challengePanel)
			{
				challengePanel.StopAnimation();
			}
			if (!Single.User.IsHelpFriend && !Single.User.IsNewQuest && (bool)Single.UIRestaurant && (bool)Single.UIRestaurant.Indicator_MainUI && (bool)Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main)
			{
				Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(0);
			}
		}
		// Alarm, help and quest indicators are updated only when the notice timer reports at least
		// one server notice.
		if ((bool)Single.NoticeTimer && Single.NoticeTimer.ServerNoticeCount >= 1)
		{
			bool flag = false;
			if (resultData.AlramTypeList != null)
			{
				for (int j = 0; j < resultData.AlramTypeList.Count; j++)
				{
					// An alarm type of 0 is skipped. The alarm info is shown once, and only if at
					// least one alarm was added.
					if (resultData.AlramTypeList[j].AlramType != 0)
					{
						Single.User.AddAlramInfoList((AlramType)resultData.AlramTypeList[j].AlramType);
						flag = true;
					}
				}
				if (flag && CKSingleton<UIManager>.Instance != null)
				{
					CKSingleton<UIManager>.Instance.ShowAlramInfo();
				}
			}
			// IsHelpFriend is recomputed from the local help list. This overrides the value copied
			// from the packet above.
			if (Single.User.m_FriendHelpList != null && Single.User.m_FriendHelpList.Count > 0)
			{
				Single.User.IsHelpFriend = true;
			}
			else
			{
				Single.User.IsHelpFriend = false;
			}
			if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
			{
				// The help animations play only when the user is helping and the Friend limit
				// check casts to 0. Otherwise they are stopped, as in the no-help branch.
				if (Single.User.IsHelpFriend && (int)Single.User.IsPossibleContent(LimitType.Friend) == 0)
				{
					if ((bool)Single.UIRestaurant && (bool)Single.UIRestaurant.Indicator_MainUI && (bool)Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main)
					{
						Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAnimation(0);
						Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAnimation(1);
					}
					ChallengePanel challengePanel2 = Single.UIPanel.Get<ChallengePanel>();
					if ((bool)challengePanel2)
					{
						challengePanel2.PlayAnimation();
					}
				}
				else
				{
					if ((bool)Single.UIRestaurant && (bool)Single.UIRestaurant.Indicator_MainUI && (bool)Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main)
					{
						Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(1);
					}
					if (!Single.User.IsHelpFriend && !Single.User.IsNewQuest && (bool)Single.UIRestaurant && (bool)Single.UIRestaurant.Indicator_MainUI && (bool)Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main)
					{
						Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(0);
					}
				}
				// Any of the four quest reward flags sets IsNewQuest, even when the Quest limit
				// check is non-zero. Each flag that is set writes its PlayerPrefs marker and runs
				// CheckNewQuest.
				if (resultData.IsQuestKind1Reward || resultData.IsQuestKind2Reward || resultData.IsQuestKind3Reward || resultData.IsQuestKind4Reward)
				{
					Single.User.IsNewQuest = true;
					if ((int)Single.User.IsPossibleContent(LimitType.Quest) == 0)
					{
						if ((bool)Single.UIRestaurant && (bool)Single.UIRestaurant.Indicator_MainUI && (bool)Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main)
						{
							Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAnimation(0);
							Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.PlayAnimation(2);
						}
						if (resultData.IsQuestKind1Reward)
						{
							PlayerPrefs.SetString("QUESTIsQuestKind1Reward", "true");
							Single.User.CheckNewQuest(0u, _all: true);
						}
						if (resultData.IsQuestKind2Reward)
						{
							PlayerPrefs.SetString("QUESTIsQuestKind2Reward", "true");
							Single.User.CheckNewQuest(0u, _all: true);
						}
						if (resultData.IsQuestKind3Reward)
						{
							PlayerPrefs.SetString("QUESTIsQuestKind3Reward", "true");
							Single.User.CheckNewQuest(0u, _all: true);
						}
						if (resultData.IsQuestKind4Reward)
						{
							PlayerPrefs.SetString("QUESTIsQuestKind4Reward", "true");
							Single.User.CheckNewQuest(0u, _all: true);
						}
					}
				}
			}
		}
		// Mail flags are updated from every valid packet, whatever the notice count.
		Single.User.HasGeneralMail = resultData.IsGeneralMail;
		Single.User.HasRecipeMail = resultData.IsRecipeMail;
		Single.User.HasFoodMail = resultData.IsFoodMail;
		if ((bool)CKSingleton<MailBoxBackgroundProcess>.Instance)
		{
			CKSingleton<MailBoxBackgroundProcess>.Instance.StartProcess();
		}
		OnOfflineCoinProcess();
	}

	/// <summary>
	/// Called through User.onLevelUpEvent. Reaching exactly level 11 also triggers a food-list
	/// reset request.
	/// </summary>
	private void OnLevelUp()
	{
		Single.UIRestaurant.SetShowLevelup(show: true);
		Single.UIRestaurant.ConfirmGraduation();
		if (Single.User.Level == 11)
		{
			StartCoroutine(CheckRequestGetFoodListToReset());
		}
	}

	/// <summary>
	/// Same wait-then-send pattern as CheckRequestGetFoodList. No completion listener is added
	/// here.
	/// </summary>
	private IEnumerator CheckRequestGetFoodListToReset()
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.RequestGetFoodListToReset(Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// Shows the offline earnings message once. For example, OfflineCoin 250 fills string 1010011
	/// with "250". The message appears only in the Restaurant scene with its UI loaded, but
	/// OfflineCoin is reset to 0 either way, so it is never reported twice.
	/// </summary>
	private void OnOfflineCoinProcess()
	{
		if (Single.User.OfflineCoin > 0)
		{
			if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && Single.UIRestaurant != null)
			{
				string @string = Single.Table.GetString(1010011u);
				@string = StringUtility.ReplaceByParameter(@string, Single.User.OfflineCoin.ToString());
				Single.UIPanel.OpenOkWindow(@string);
			}
			Single.User.OfflineCoin = 0;
		}
	}

	/// <summary>
	/// Records character actions into the pending serving batch. Events that are not CharacterEvent
	/// are ignored. Only "serving" and "clean" change state, and only for logged-in users.
	/// </summary>
	private void onEventCharacterManager(BaseEvent _event)
	{
		CharacterEvent characterEvent = _event as CharacterEvent;
		if (characterEvent == null)
		{
			return;
		}
		string eventType = _event.GetEventType();
		switch (eventType)
		{
		case "serving":
		{
			ulong foodUniqueID3 = characterEvent.GetFoodUniqueID();
			CUserFoodInfo userFoodInfoByUniqueID3 = FoodStateManager.Instance.GetUserFoodInfoByUniqueID(foodUniqueID3);
			if (!Single.User.AuthToken.Equals(string.Empty))
			{
				// A fresh entry starts with Count 0 and carries this event's waiter skills. If the
				// food already has an entry, that entry is kept and the new skills are appended to
				// it.
				ServedFoodInfo servedFoodInfo = new ServedFoodInfo(foodUniqueID3, userFoodInfoByUniqueID3.RecipeUniqueID, userFoodInfoByUniqueID3.RecipeID, 0, characterEvent.GetListUseWaiterSkill());
				if (m_servedFoodInfoList.ContainsKey(foodUniqueID3))
				{
					List<NUseWaiterSkill> listUseWaiterSkill = servedFoodInfo.m_ListUseWaiterSkill;
					servedFoodInfo = m_servedFoodInfoList[foodUniqueID3];
					// The existing entry is removed and re-added under the same key, so the merged
					// skill list is stored.
					m_servedFoodInfoList.Remove(foodUniqueID3);
					if (listUseWaiterSkill != null)
					{
						for (int j = 0; j < listUseWaiterSkill.Count; j++)
						{
							servedFoodInfo.m_ListUseWaiterSkill.Add(listUseWaiterSkill[j]);
						}
					}
					m_servedFoodInfoList.Add(foodUniqueID3, servedFoodInfo);
				}
				WaiterSkill waiterSkill = WaiterSkill.None;
				// One queued waiter skill for this food is consumed per serve.
				if (Single.User.WaiterSkillDic.ContainsKey(foodUniqueID3) && Single.User.WaiterSkillDic[foodUniqueID3].Count > 0)
				{
					waiterSkill = Single.User.WaiterSkillDic[foodUniqueID3].Dequeue();
				}
				// Only a serve with no waiter skill counts as a sale. For example, two plain
				// serves of one food give Count 2 and two sales entries. When a skill is dequeued,
				// the count and sales are left alone, and a food with no entry yet gets none.
				if (waiterSkill == WaiterSkill.None)
				{
					servedFoodInfo.Count++;
					SetFoodSales_Normal(userFoodInfoByUniqueID3);
					if (!m_servedFoodInfoList.ContainsKey(foodUniqueID3))
					{
						m_servedFoodInfoList.Add(foodUniqueID3, servedFoodInfo);
					}
					else
					{
						m_servedFoodInfoList[foodUniqueID3] = servedFoodInfo;
					}
				}
				// Any serve makes sure a 60-second serving report is scheduled.
				if (!TimeScheduler.Instance.HasTimeScheduleInfoByType(TimeScheduleType.Request_Serving))
				{
					TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Request_Serving, 60, 60, 0L);
				}
			}
			break;
		}
		// "eat food" and "leave" need no bookkeeping here.
		case "eat food":
			break;
		case "leave":
			break;
		// Unlike serving, cleaning always stores an entry. A food first seen here is stored with
		// Count 0, carrying only its waiter skills.
		case "clean":
		{
			ulong foodUniqueID2 = characterEvent.GetFoodUniqueID();
			CUserFoodInfo userFoodInfoByUniqueID2 = FoodStateManager.Instance.GetUserFoodInfoByUniqueID(foodUniqueID2);
			if (!Single.User.AuthToken.Equals(string.Empty))
			{
				ServedFoodInfo servedFoodInfo2 = new ServedFoodInfo(foodUniqueID2, userFoodInfoByUniqueID2.RecipeUniqueID, userFoodInfoByUniqueID2.RecipeID, 0, characterEvent.GetListUseWaiterSkill());
				if (m_servedFoodInfoList.ContainsKey(foodUniqueID2))
				{
					List<NUseWaiterSkill> listUseWaiterSkill2 = servedFoodInfo2.m_ListUseWaiterSkill;
					servedFoodInfo2 = m_servedFoodInfoList[foodUniqueID2];
					m_servedFoodInfoList.Remove(foodUniqueID2);
					if (listUseWaiterSkill2 != null)
					{
						for (int k = 0; k < listUseWaiterSkill2.Count; k++)
						{
							servedFoodInfo2.m_ListUseWaiterSkill.Add(listUseWaiterSkill2[k]);
						}
					}
				}
				// Add cannot hit an existing key: either the key was absent, or the old entry was
				// removed just above.
				m_servedFoodInfoList.Add(foodUniqueID2, servedFoodInfo2);
			}
			break;
		}
		}
	}

	/// <summary>
	/// Leaves for the town. Only the restaurant UI's "visit town" listener is removed here. Food
	/// timing is calculated before the scene switch, and only when the current scene is Restaurant.
	/// </summary>
	private void onEventVisitTown(BaseEvent _event)
	{
		Single.UIRestaurant.RemoveEventListener("visit town", this.onEventVisitTown);
		Cook2.SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Town);
		if ((bool)Single.Scene && Single.Scene.GetCurrentScene() == eSceneType.Restaurant && (bool)LayerManager.Instance)
		{
			LayerManager.Instance.SetCalculateFoodTime();
		}
		Single.Scene.GoTo(eSceneType.Town);
	}

	/// <summary>
	/// Triggered by the friend-visit UI. The handler removes itself; onCompleteClearLayers adds it
	/// back in the friend branch.
	/// </summary>
	private void onEventVisitFriend(BaseEvent _event)
	{
		Single.UIRestaurant.RemoveEventListener("friend visit", this.onEventVisitFriend);
		CharacterManager.Instance.Restore();
		Single.UIRestaurant.CloseFriendUserCommentMenu();
		FoodStateManager.Instance.ClearFoodInfoList();
		if (Single.UIRestaurant.IsOpenedDistributionMenu())
		{
			Single.UIRestaurant.CloseDistributionMenu();
		}
		if (Single.UIPanel.Get<FriendProfilePanel>().IsOpened())
		{
			Single.UIPanel.Get<FriendProfilePanel>().Dismiss();
		}
		// While already visiting, the friend visit info is cleared and the curtain dropped, and
		// onCompleteClearLayers picks its branch from IsVisitFriend. Otherwise the visit is
		// marked, and the curtain waits until the friend panel has closed.
		if (Single.User.IsVisitFriend())
		{
			Single.User.ClearFriendVisitInfo();
			Single.UIGlobal.DownCurtainUI(onOpenedSceneLoadingPanelForVisitFriend);
		}
		else
		{
			Single.User.SetVisitingFriend();
			Single.UIRestaurant.AddEventListener("close", this.onCloseFriendPanelForVisitFriend);
			Single.UIRestaurant.CloseFriendPanel();
		}
	}

	/// <summary>
	/// May fire for several "close" events. It unsubscribes and drops the curtain only once no
	/// panel is open.
	/// </summary>
	private void onCloseFriendPanelForVisitFriend(BaseEvent _event)
	{
		if (Single.UIRestaurant.IsOpenedDistributionMenu())
		{
			Single.UIRestaurant.CloseDistributionMenu();
		}
		if (Single.UIPanel.Get<FriendProfilePanel>().IsOpened())
		{
			Single.UIPanel.Get<FriendProfilePanel>().Dismiss();
		}
		if (!Single.UIPanel.HasOpenedPanel())
		{
			Single.UIRestaurant.RemoveEventListener("close", this.onCloseFriendPanelForVisitFriend);
			Single.UIGlobal.DownCurtainUI(onOpenedSceneLoadingPanelForVisitFriend);
		}
	}

	/// <summary>
	/// Curtain-down callback. It shows the visited friend's level, name, likes and exp, then clears
	/// every layer. The "complete" listener is added before ClearAllLayer so the completion is not
	/// missed.
	/// </summary>
	private void onOpenedSceneLoadingPanelForVisitFriend()
	{
		Single.UIRestaurant.Indicator_FriendMainUI.SetUserLevel(Single.User.GetVisitedFriendLevel());
		Single.UIRestaurant.Indicator_FriendMainUI.SetUserName(Single.User.GetVisitedFriendName());
		Single.UIRestaurant.Indicator_FriendMainUI.SetUserLike(Single.User.GetVisitedFriendLikeCount().ToString());
		Single.UIRestaurant.Indicator_FriendMainUI.SetUserExp(Single.User.GetVisitedFriendLevel(), Single.User.GetVisitedFriendExp());
		LayerManager.Instance.AddEventListener("complete", onCompleteClearLayers);
		LayerManager.Instance.ClearAllLayer();
		Single.UIRestaurant.SetFriendAndNewLeafButtons(0uL, false);
		// The bookmark and like buttons are enabled only in the room whose id matches
		// Constants.FRIEND_GM_ROOM_ID.
		Single.UIRestaurant.SetGMRoomBookMarkAndLikeEnable((ulong)Single.User.GmIDCheck == Constants.FRIEND_GM_ROOM_ID);
	}

	/// <summary>
	/// Rebuilds the scene after the layers are cleared. It unsubscribes first and then stops if any
	/// needed manager or UI is missing.
	/// </summary>
	private void onCompleteClearLayers(BaseEvent _event)
	{
		if (LayerManager.Instance == null)
		{
			return;
		}
		LayerManager.Instance.RemoveEventListener("complete", onCompleteClearLayers);
		if (FoodStateManager.Instance == null || CharacterManager.Instance == null || Single.UIRestaurant == null || Single.User == null || Single.UIRestaurant.Menu_Chef == null)
		{
			return;
		}
		if (Single.User.IsVisitFriend())
		{
			// Friend branch: the friend's food is reloaded and the listeners are re-added.
			// LayerManager.Initialize then leads to onInitializeLayerManager and the curtain
			// rises.
			List<CUserFoodInfo> visitedFriendFoodInfoList = Single.User.GetVisitedFriendFoodInfoList();
			for (int i = 0; i < visitedFriendFoodInfoList.Count; i++)
			{
				FoodStateManager.Instance.AddUserFoodInfo(visitedFriendFoodInfoList[i]);
			}
			CharacterManager.Instance.AddEventListener("serving", this.onEventCharacterManager);
			CharacterManager.Instance.AddEventListener("eat food", this.onEventCharacterManager);
			CharacterManager.Instance.AddEventListener("leave", this.onEventCharacterManager);
			CharacterManager.Instance.AddEventListener("clean", this.onEventCharacterManager);
			CharacterManager.Instance.SetSpawnTime(Single.User.GetVisitedFriendSpawnTime());
			Single.UIRestaurant.SetVisibleFriendMainUI(_enable: true, Single.User.GetVisitedFriendUniqueID());
			Single.UIRestaurant.AddEventListener("friend visit", this.onEventVisitFriend);
			LayerManager.Instance.AddEventListener(ProgressEvent.PROGRESS, this.onProgressLayerManager);
			LayerManager.Instance.AddEventListener("initialize", this.onInitializeLayerManager);
			LayerManager.Instance.Initialize();
			Single.UIRestaurant.Menu_Chef.SetFriendFeverPoint();
		}
		else
		{
			// Own-restaurant branch: the friend UI is hidden and the food-list chain reruns.
			// onCompleteGetFoodList re-arms "update", so onUpdateChargeForInitialize runs again.
			Single.UIRestaurant.SetVisibleFriendMainUI(_enable: false, 0uL);
			Single.UIRestaurant.SetChefMenuModeHideBtns(_enable: true);
			StartCoroutine(CheckRequestGetFoodList());
			Single.User.SetFeverPoint(Single.User.Feverpoint);
		}
	}

	/// <summary>
	/// is_sit is not used. Every guest who leaves without eating adds one to the invalid guest
	/// count sent with the next batch.
	/// </summary>
	public void SetGuestLeave(bool is_sit, bool is_eat_food)
	{
		if (!is_eat_food)
		{
			m_inValidGuestCount++;
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log("****   m_inValidGuestCount++  -> " + m_inValidGuestCount);
			}
		}
	}

	/// <summary>
	/// Sends the pending batch. The Request_Serving timer calls it with no argument. Passing true
	/// first settles the local coin gap, so the next successful response overwrites coin from the
	/// server.
	/// </summary>
	public void RequestServing(bool _clearGap = false)
	{
		if (_clearGap)
		{
			bClearGap = true;
			Single.User.bCoinLackAdd = false;
			// bCoinLackAdd is false while the lack is added, then restored. For example, Coin 1000
			// and CoinLack 50 give Coin 1050 and CoinLack 0.
			Single.User.Coin += Single.User.CoinLack;
			Single.User.bCoinLackAdd = true;
			Single.User.CoinLack = 0;
			Single.User.FoodSalesDic.Clear();
			Single.User.WaiterSkillDic.Clear();
		}
		// With nothing to report, the schedule is removed and added again, which restarts the
		// 60-second wait.
		if (0 >= m_inValidGuestCount && 0 >= m_servedFoodInfoList.Count)
		{
			if ((bool)TimeScheduler.Instance)
			{
				TimeScheduler.Instance.RemoveTimeScheduleInfoByType(TimeScheduleType.Request_Serving);
				if (!TimeScheduler.Instance.HasTimeScheduleInfoByType(TimeScheduleType.Request_Serving))
				{
					TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Request_Serving, 60, 60, 0L);
				}
			}
			return;
		}
		// The counter is copied before it is reset, because the coroutine sends it later.
		int inValidGuestCount = m_inValidGuestCount;
		List<NServingFood> list = new List<NServingFood>();
		foreach (KeyValuePair<ulong, ServedFoodInfo> servedFoodInfo in m_servedFoodInfoList)
		{
			NServingFood nServingFood = new NServingFood();
			nServingFood.FoodUniqueId = servedFoodInfo.Value.FoodUniqueID;
			nServingFood.RecipeUniqueId = servedFoodInfo.Value.RecipeUniqueID;
			nServingFood.RecipeId = servedFoodInfo.Value.RecipeID;
			nServingFood.Count = servedFoodInfo.Value.Count;
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.LogWarning("requestserving count = " + nServingFood.Count);
			}
			if (servedFoodInfo.Value.m_ListUseWaiterSkill != null)
			{
				for (int i = 0; i < servedFoodInfo.Value.m_ListUseWaiterSkill.Count; i++)
				{
					nServingFood.UseWaiterSkillList.Add(servedFoodInfo.Value.m_ListUseWaiterSkill[i]);
				}
			}
			list.Add(nServingFood);
		}
		// The batch is cleared before the coroutine waits, so serves during the wait start the
		// next batch instead of being sent twice.
		m_inValidGuestCount = 0;
		m_servedFoodInfoList.Clear();
		CharacterEvent.RemoveListUseWaiterSkillByServing();
		if ((bool)TimeScheduler.Instance)
		{
			// The serving schedule stays off until a successful response or the next serving event
			// adds it back.
			TimeScheduler.Instance.RemoveTimeScheduleInfoByType(TimeScheduleType.Request_Serving);
		}
		StartCoroutine(checkRequestServingFood(list, inValidGuestCount));
	}

	/// <summary>
	/// Handles schedule events. Enum.Parse throws if the event name is not a TimeScheduleType
	/// member.
	/// </summary>
	private void onEventTimeScheduler(BaseEvent _event)
	{
		string eventType = _event.GetEventType();
		TimeScheduleType timeScheduleType = (TimeScheduleType)Enum.Parse(typeof(TimeScheduleType), eventType);
		switch (timeScheduleType)
		{
		case TimeScheduleType.Request_ChargeValue:
			// The charge-time refresh runs only when WebManager exists and reports no network
			// error.
			if (CKSingleton<WebManager>.Instance != null && !CKSingleton<WebManager>.Instance.NetworkError)
			{
				StartCoroutine(checkRequestGetChargeTime());
			}
			break;
		case TimeScheduleType.Request_Serving:
			RequestServing();
			break;
		case TimeScheduleType.Charge_CookPoint:
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log(timeScheduleType.ToString() + "] (" + ServerTime.Now + ") " + TimeScheduler.Instance.GetTimeScheduleInfoByType(timeScheduleType));
			}
			// At or above the cap, the cook point schedule is removed. Otherwise one point is
			// added and CheckCookPoint rebuilds it. For example, with max 30 and 28 points, this
			// gives 29 and a 60-second remainder.
			if (Single.User.MaxCookPoint <= Single.User.CookPoint)
			{
				TimeScheduler.Instance.RemoveTimeScheduleInfoByType(timeScheduleType);
			}
			else
			{
				Single.User.CookPoint++;
				CheckCookPoint(timeScheduleType);
			}
			break;
		case TimeScheduleType.Charge_Vital:
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log(timeScheduleType.ToString() + "] (" + ServerTime.Now + ") " + TimeScheduler.Instance.GetTimeScheduleInfoByType(timeScheduleType));
			}
			// Vital gains one point per tick without rebuilding the schedule, and the schedule is
			// dropped once vital reaches the cap.
			if (Single.User.MaxBodyPowerPoint <= Single.User.BodyPowerPoint)
			{
				TimeScheduler.Instance.RemoveTimeScheduleInfoByType(timeScheduleType);
			}
			else
			{
				Single.User.BodyPowerPoint++;
			}
			break;
		}
	}

	/// <summary>
	/// Rebuilds the cook point schedule from the missing points at 60 seconds each. For example,
	/// max 30 with 27 points gives 3 × 60 = 180. If the recovery option is on, it also sets local
	/// push 10 for that many seconds. Nothing happens when the points are full.
	/// </summary>
	public void CheckCookPoint(TimeScheduleType _type)
	{
		if (Single.User.CookPoint < Single.User.MaxCookPoint)
		{
			TimeScheduler.Instance.RemoveTimeScheduleInfoByType(_type);
			int num = Single.User.MaxCookPoint - Single.User.CookPoint;
			int num2 = num * 60;
			long endTimeTicks = 0L;
			TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Charge_CookPoint, 60, num2, endTimeTicks);
			if (num > 0 && OptionManager.m_RecoveryCookpoint)
			{
				int seconds = num * 60;
				string @string = Single.Table.GetString(15030038u);
				SelleDorManager.Instance.SetLocalPush(10, seconds, @string);
			}
		}
	}

	/// <summary>
	/// Same for vital at 180 seconds per point. For example, max 10 with 7 gives 3 × 180 = 540,
	/// which is set as local push 3. When vital is full, push 3 is deleted instead.
	/// </summary>
	public void CheckBodyPoint(TimeScheduleType _type)
	{
		if (Single.User.BodyPowerPoint < Single.User.MaxBodyPowerPoint)
		{
			TimeScheduler.Instance.RemoveTimeScheduleInfoByType(_type);
			int num = Single.User.MaxBodyPowerPoint - Single.User.BodyPowerPoint;
			int num2 = num * 180;
			long num3 = 0L;
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log("max_remain_time = " + num2 + " " + new DateTime(num3));
			}
			TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Charge_Vital, 180, num2, num3);
			if (num > 0 && OptionManager.m_Recovery)
			{
				int seconds = num * 180;
				string text = Single.Table.GetString(15030016u);
				text = StringUtility.ReplaceByParameter(text, Single.User.NickName);
				SelleDorManager.Instance.SetLocalPush(3, seconds, text);
			}
		}
		else if ((bool)SelleDorManager.Instance)
		{
			SelleDorManager.Instance.DeleteLocalPushByID(3);
		}
	}

	/// <summary>
	/// Rebuilds the charge schedules when Single.Data raises a charge event. Unlike CheckCookPoint,
	/// it passes the stored end times. Vital sets no local push here.
	/// </summary>
	private void onEventCharge(BaseEvent _event)
	{
		string eventType = _event.GetEventType();
		TimeScheduleType timeScheduleType = (TimeScheduleType)Enum.Parse(typeof(TimeScheduleType), eventType);
		switch (timeScheduleType)
		{
		case TimeScheduleType.Charge_CookPoint:
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log(timeScheduleType.ToString() + "] " + ServerTime.Now);
			}
			if (Single.User.CookPoint < Single.User.MaxCookPoint)
			{
				TimeScheduler.Instance.RemoveTimeScheduleInfoByType(timeScheduleType);
				int num3 = Single.User.MaxCookPoint - Single.User.CookPoint;
				num3 *= 60;
				TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Charge_CookPoint, 60, num3, Single.User.MaxCookPointEndTime);
				ObscuredInt maxCookPoint2 = Single.User.MaxCookPoint;
				int num4 = maxCookPoint2 - Single.User.CookPoint;
				if (num4 > 0 && OptionManager.m_RecoveryCookpoint)
				{
					int seconds2 = num4 * 60;
					string @string = Single.Table.GetString(15030038u);
					SelleDorManager.Instance.SetLocalPush(10, seconds2, @string);
				}
			}
			break;
		case TimeScheduleType.Charge_Vital:
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log(timeScheduleType.ToString() + "] " + ServerTime.Now);
			}
			if (Single.User.BodyPowerPoint < Single.User.MaxBodyPowerPoint)
			{
				TimeScheduler.Instance.RemoveTimeScheduleInfoByType(timeScheduleType);
				int num = Single.User.MaxBodyPowerPoint - Single.User.BodyPowerPoint;
				num *= 180;
				TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Charge_Vital, 180, num, Single.User.MaxBodyPowerPointEndTime);
			}
			break;
		}
	}

	/// <summary>
	/// Waits for any outstanding request, then sends the snapshot built by RequestServing.
	/// </summary>
	private IEnumerator checkRequestServingFood(List<NServingFood> _servedFoodList, int _invalidGuestCount)
	{
		while (0 < Single.Web.GetServerSendCount())
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteServedFood);
			Single.Web.RequestServingFood(Single.Web.GetProtocolSeq(), _servedFoodList, _invalidGuestCount);
		}
	}

	/// <summary>
	/// Applies the serving result. On failure the listener is removed and nothing else happens; the
	/// batch was already cleared in RequestServing, so it is not sent again.
	/// </summary>
	private void onCompleteServedFood(BaseEvent _event)
	{
		string stringResultData = Single.Web.GetStringResultData(PROTODEF.ServingFood);
		Res_ServingFood res_ServingFood = GameReceivePacket.ResponsePacketData<Res_ServingFood>(stringResultData);
		if (string.IsNullOrEmpty(stringResultData) || res_ServingFood == null || res_ServingFood.Result != 0)
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteServedFood);
			return;
		}
		Single.Web.RemoveEventListener("common web complete", onCompleteServedFood);
		// Result is always 0 at this point, because the check above returned otherwise.
		switch (res_ServingFood.Result)
		{
		case 0:
		{
			if ((bool)TimeScheduler.Instance && !TimeScheduler.Instance.HasTimeScheduleInfoByType(TimeScheduleType.Request_Serving))
			{
				TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Request_Serving, 60, 60, 0L);
			}
			NTotalGoods totalGoods = res_ServingFood.TotalGoods;
			// GoodsType 2 is coin. CoinLack is the server total minus local coin. For example,
			// server 1200 and local 1150 leave Coin unchanged with CoinLack 50; only a zero
			// difference writes Coin. A pending clear-gap overwrites Coin regardless.
			if (totalGoods.GoodsType == 2)
			{
				ObscuredInt coin = Single.User.Coin;
				Single.User.CoinLack = totalGoods.Resource - coin;
				if (Single.User.CoinLack == 0)
				{
					Single.User.Coin = totalGoods.Resource;
				}
				if (bClearGap)
				{
					Single.User.CoinLack = 0;
					Single.User.FoodSalesDic.Clear();
					Single.User.WaiterSkillDic.Clear();
					Single.User.Coin = totalGoods.Resource;
					bClearGap = false;
				}
			}
			// GoodsType 1 is ruby. A positive gain is added to FreeRuby and reported to AppsFlyer.
			// For example, server 30 and local 25 add 5. Ruby is then set to the server total.
			if (totalGoods.GoodsType == 1)
			{
				int ruby = Single.User.Ruby;
				int num = totalGoods.Resource - ruby;
				if (num > 0)
				{
					Single.User.FreeRuby += num;
					Dictionary<string, string> dictionary = new Dictionary<string, string>();
					dictionary.Add("af_servingfood", num.ToString());
					AppsFlyer.trackRichEvent("af_total_ruby_free", dictionary);
				}
				Single.User.Ruby = totalGoods.Resource;
			}
			Single.User.ReputationPoint = res_ServingFood.ReputationPoint;
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log("***  Res_ServingFood -> ReputationPoint = " + res_ServingFood.ReputationPoint);
			}
			if (Single.User.IsVisitFriend())
			{
				if ((bool)CharacterManager.Instance)
				{
					CharacterManager.Instance.SetSpawnTime(Single.User.GetVisitedFriendSpawnTime());
				}
			}
			else if ((bool)CharacterManager.Instance)
			{
				// Outside a friend visit, the spawn interval comes from the reputation table row
				// chosen for the new reputation point.
				CharacterManager.Instance.SetSpawnTime(Single.Table.GetReputationInfoByCloseReputationPoint(Single.User.ReputationPoint).visitSecond);
			}
			if (res_ServingFood.DistributeFoodList != null)
			{
				for (int i = 0; i < res_ServingFood.DistributeFoodList.Count; i++)
				{
					NDistributeFood nDistributeFood = res_ServingFood.DistributeFoodList[i];
					if (!FoodStateManager.Instance)
					{
						continue;
					}
					CUserFoodInfo userFoodInfoByUniqueID = FoodStateManager.Instance.GetUserFoodInfoByUniqueID(nDistributeFood.FoodUniqueId);
					// A food whose local amount differs from the server's remaining amount is
					// updated by removing it and adding it back with the new amount.
					if (!userFoodInfoByUniqueID.Amount.Equals(nDistributeFood.RemainedAmount))
					{
						CUserFoodInfo userFoodInfoByUniqueID2 = FoodStateManager.Instance.GetUserFoodInfoByUniqueID(nDistributeFood.FoodUniqueId);
						FoodStateManager.Instance.RemoveUserFoodInfoByID(nDistributeFood.FoodUniqueId);
						userFoodInfoByUniqueID2.Amount = nDistributeFood.RemainedAmount;
						FoodStateManager.Instance.AddUserFoodInfo(userFoodInfoByUniqueID2);
					}
				}
			}
			break;
		}
		}
	}

	/// <summary>
	/// Same wait-then-send pattern, used both in the startup chain and by the 300-second
	/// Request_ChargeValue schedule.
	/// </summary>
	private IEnumerator checkRequestGetChargeTime()
	{
		while (0 < Single.Web.GetServerSendCount())
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteGetChargeTime);
			Single.Web.RequestGetChargeTime(Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// Syncs cook points and vital from the server and rebuilds their schedules. The loading panel
	/// closes before the result is checked, so it closes on failure too.
	/// </summary>
	private void onCompleteGetChargeTime(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();
		string stringResultData = Single.Web.GetStringResultData(PROTODEF.GetChargeTime);
		Res_GetChargeTime res_GetChargeTime = GameReceivePacket.ResponsePacketData<Res_GetChargeTime>(stringResultData);
		if (res_GetChargeTime == null || res_GetChargeTime.Result != 0 || string.IsNullOrEmpty(stringResultData))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteGetChargeTime);
			return;
		}
		Single.Web.RemoveEventListener("common web complete", onCompleteGetChargeTime);
		switch (res_GetChargeTime.Result)
		{
		case 0:
		{
			// In the Town scene the response is dropped. The listener is still removed, and no
			// "update" is dispatched.
			if (Single.Scene.GetCurrentScene() == eSceneType.Town)
			{
				break;
			}
			int vital = res_GetChargeTime.Vital;
			Single.User.BodyPowerPoint = res_GetChargeTime.Vital;
			Single.User.MaxBodyPowerPointEndTime = res_GetChargeTime.VitalRemainedTicks;
			if (TimeScheduler.Instance.HasTimeScheduleInfoByType(TimeScheduleType.Charge_Vital))
			{
				TimeScheduler.Instance.RemoveTimeScheduleInfoByType(TimeScheduleType.Charge_Vital);
			}
			if (Single.User.BodyPowerPoint < Single.User.MaxBodyPowerPoint)
			{
				int remainedTime = Single.User.MaxBodyPowerPoint - Single.User.BodyPowerPoint;
				remainedTime *= 180;
				// The first vital tick is 180 minus the seconds already elapsed. For example, 45
				// remaining seconds gives 135. A result of 0 or below resets it to a full 180.
				int num = 180 - (int)Single.User.BodyPowerPointRemainSeconds;
				if (num <= 0)
				{
					num = 180;
				}
				TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Charge_Vital, num, remainedTime, res_GetChargeTime.VitalRemainedTicks);
			}
			int cookPoint = res_GetChargeTime.CookPoint;
			Single.User.CookPoint = res_GetChargeTime.CookPoint;
			Single.User.MaxCookPointEndTime = res_GetChargeTime.CookPointRemainedTicks;
			if (TimeScheduler.Instance.HasTimeScheduleInfoByType(TimeScheduleType.Charge_CookPoint))
			{
				TimeScheduler.Instance.RemoveTimeScheduleInfoByType(TimeScheduleType.Charge_CookPoint);
			}
			if (Single.User.CookPoint < Single.User.MaxCookPoint)
			{
				int remainedTime2 = Single.User.MaxCookPoint - Single.User.CookPoint;
				remainedTime2 *= 60;
				// Likewise for cook points: 20 remaining seconds gives 40, and 0 or below becomes
				// 60. num2 is reused below as the push delay, e.g. 3 missing points give 180.
				int num2 = 60 - (int)Single.User.CookPointRemainSeconds;
				if (num2 <= 0)
				{
					num2 = 60;
				}
				TimeScheduler.Instance.AddTimeScheduleInfo(TimeScheduleType.Charge_CookPoint, num2, remainedTime2, res_GetChargeTime.CookPointRemainedTicks);
				ObscuredInt maxCookPoint2 = Single.User.MaxCookPoint;
				int num3 = maxCookPoint2 - Single.User.CookPoint;
				if (num3 > 0 && OptionManager.m_RecoveryCookpoint)
				{
					num2 = num3 * 60;
					string @string = Single.Table.GetString(15030038u);
					SelleDorManager.Instance.SetLocalPush(10, num2, @string);
				}
			}
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log("(" + ServerTime.Now + ") Remain Time(Cook : " + Single.User.CookPointRemainSeconds + " / Vital :" + Single.User.BodyPowerPointRemainSeconds + ") Point(Cook : " + cookPoint + " / Vital : " + vital + ")");
			}
			// "update" is dispatched on every successful refresh. During startup it reaches
			// onUpdateChargeForInitialize, which unsubscribes itself on first use.
			DispatchEvent(new BaseEvent("update", base.gameObject));
			CKSingleton<UIManager>.Instance.ShowAlramInfo();
			break;
		}
		}
	}

	/// <summary>
	/// Queues one sale for a served food. Dumped food sells for 10% of cookPrice, truncated but at
	/// least 1. For example, cookPrice 25 gives 2.5, stored as 2, and cookPrice 5 gives 0.5, raised
	/// to 1. Any other state sells at the full cookPrice.
	/// </summary>
	private void SetFoodSales_Normal(CUserFoodInfo userFoodInfo)
	{
		RecipeData recipeData = Single.Table.GetRecipeData((int)userFoodInfo.RecipeID);
		float num = 0f;
		if (userFoodInfo.State == CFoodState.Dump)
		{
			num = (float)(int)recipeData.cookPrice * 0.1f;
			if (num < 1f)
			{
				num = 1f;
			}
			Single.User.EnqueueFoodSales(userFoodInfo.FoodUniqueID, (int)num);
		}
		else
		{
			num = (float)(int)recipeData.cookPrice;
			Single.User.EnqueueFoodSales(userFoodInfo.FoodUniqueID, recipeData.cookPrice);
		}
	}

	/// <summary>
	/// Called every frame from Update. It acts only on a left mouse release, while visiting a
	/// friend, when quest icon positions are recorded.
	/// </summary>
	private void CheckQuestIconExist()
	{
		if (!UnityEngine.Input.GetMouseButtonUp(0) || !Single.User.IsVisitFriend() || Single.User.m_DicQuestIconPos.Count <= 0)
		{
			return;
		}
		List<SpriteRenderer> questIconList = LayerManager.Instance.GetQuestIconList();
		if (questIconList == null || questIconList.Count == 0)
		{
			return;
		}
		for (int i = 0; i < questIconList.Count; i++)
		{
			Vector3 zero = Vector3.zero;
			zero = UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.mousePosition);
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log(zero);
			}
			// Missing or inactive icons are skipped.
			if (!(questIconList[i] != null) || !questIconList[i].gameObject.activeSelf)
			{
				continue;
			}
			UnityEngine.Debug.Log(questIconList[i].transform.position);
			UnityEngine.Debug.Log(Vector2.Distance(zero, questIconList[i].transform.position));
			if (!(Vector2.Distance(zero, questIconList[i].transform.position) < QUEST_SIZE))
			{
				continue;
			}
			if (SelectServerSetting.m_ShowLog)
			{
				UnityEngine.Debug.Log("out");
			}
			// Distance uses the icon's world position, but the quest data is looked up by its
			// localPosition. A hit with no matching key does nothing.
			if (Single.User.m_DicQuestIconPos.ContainsKey(questIconList[i].transform.localPosition))
			{
				uint recipeID = Single.User.m_DicQuestIconPos[questIconList[i].transform.localPosition].m_RecipeID;
				if (SelectServerSetting.m_ShowLog)
				{
					UnityEngine.Debug.Log("In");
					UnityEngine.Debug.Log("_recipeid" + recipeID);
				}
				// The icon is hidden and its object stored before the request, so a further tap
				// cannot hit the same icon. The friend's unique id is cast to int for the request.
				questIconList[i].gameObject.SetActive(false);
				m_SelectedPecoriQuestObject = Single.User.m_DicQuestIconPos[questIconList[i].transform.localPosition].m_Object;
				StartCoroutine(CheckRequestPecoriQuest(recipeID, (int)Single.User.GetVisitedFriendUniqueID()));
			}
		}
	}

	private IEnumerator CheckRequestPecoriQuest(uint _recipeid, int _socialid)
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompletePecoriQuest);
			Single.Web.RequestPecoriQuest(_recipeid, _socialid, Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// On failure it closes the loading panel and unsubscribes. On success the stored object
	/// becomes food for a spawned character to eat.
	/// </summary>
	private void onCompletePecoriQuest(BaseEvent _event)
	{
		string stringResultData = Single.Web.GetStringResultData(PROTODEF.PeroriQuest);
		Res_PeroriQuest res_PeroriQuest = GameReceivePacket.ResponsePacketData<Res_PeroriQuest>(stringResultData);
		if (res_PeroriQuest == null || res_PeroriQuest.Result != 0 || string.IsNullOrEmpty(stringResultData))
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener("common web complete", onCompletePecoriQuest);
			return;
		}
		Single.Web.RemoveEventListener("common web complete", onCompletePecoriQuest);
		if ((bool)LayerManager.Instance && (bool)CharacterManager.Instance)
		{
			LayerManager.Instance.AddFriendFoodToEat(m_SelectedPecoriQuestObject);
			CharacterManager.Instance.SpawnPecoriToEat(CharacterState.SpawnToEat, PecoriState.DEFAULT);
		}
	}

	private void Update()
	{
		CheckQuestIconExist();
	}

	/// <summary>
	/// Only the pause transition saves data; resuming does nothing here.
	/// </summary>
	private void OnApplicationPause(bool _pauseStatus)
	{
		if (_pauseStatus)
		{
			SetFoodDataToPrefs();
		}
	}

	private void OnApplicationQuit()
	{
		SetFoodDataToPrefs();
	}

	/// <summary>
	/// Saves the counter and the pending batch to PlayerPrefs. Keys are numbered by position in the
	/// dictionary's values. For example, two entries give FOOD_UNIQUEID0 and FOOD_UNIQUEID1, and
	/// the first skill of entry 0 is WAITER_UNIQUE_ID0_0. Ids are cast to int before saving.
	/// </summary>
	private void SetFoodDataToPrefs()
	{
		PlayerPrefs.SetInt("GUESTCOUNT", m_inValidGuestCount);
		PlayerPrefs.SetInt("SERVED_FOOD_COUNT", m_servedFoodInfoList.Count);
		if (0 < m_inValidGuestCount || 0 < m_servedFoodInfoList.Count)
		{
			List<ServedFoodInfo> list3 = new List<ServedFoodInfo>(m_servedFoodInfoList.Values);
			for (int i = 0; i < list3.Count; i++)
			{
				PlayerPrefs.SetInt("FOOD_UNIQUEID" + i.ToString(), (int)list3[i].FoodUniqueID);
				PlayerPrefs.SetInt("RECIPE_UNIQUEID" + i.ToString(), (int)list3[i].RecipeUniqueID);
				PlayerPrefs.SetInt("RECIPE_ID" + i.ToString(), (int)list3[i].RecipeID);
				PlayerPrefs.SetInt("RECIPE_COUNT" + i.ToString(), list3[i].Count);
				// Entries without waiter skills write no skill count or skill keys.
				if (list3[i].m_ListUseWaiterSkill == null || list3[i].m_ListUseWaiterSkill.Count <= 0)
				{
					continue;
				}
				List<NUseWaiterSkill> m_ListUseWaiterSkill = list3[i].m_ListUseWaiterSkill;
				PlayerPrefs.SetInt("WAITER_SKILL_COUNT" + i.ToString(), list3[i].m_ListUseWaiterSkill.Count);
				for (int j = 0; j < list3[i].m_ListUseWaiterSkill.Count; j++)
				{
					PlayerPrefs.SetInt("WAITER_UNIQUE_ID" + i.ToString() + "_" + j.ToString(), (int)m_ListUseWaiterSkill[j].WaiterUniqueId);
					PlayerPrefs.SetInt("WAITER_SKILL_ID" + i.ToString() + "_" + j.ToString(), m_ListUseWaiterSkill[j].WaiterSkillId);
				}
			}
		}
		else
		{
			// Nothing is pending, so both counts are written as 0.
			PlayerPrefs.SetInt("GUESTCOUNT", 0);
			PlayerPrefs.SetInt("SERVED_FOOD_COUNT", 0);
		}
	}

	/// <summary>
	/// Returns default(ServedFoodInfo) when the id has no pending entry.
	/// </summary>
	public ServedFoodInfo GetFoodInfo(ulong _fooduniqueid)
	{
		if (m_servedFoodInfoList.ContainsKey(_fooduniqueid))
		{
			return m_servedFoodInfoList[_fooduniqueid];
		}
		return default(ServedFoodInfo);
	}

	/// <summary>
	/// Replaces only an existing entry. An id that is not already pending is ignored.
	/// </summary>
	public void SetFoodInfo(ServedFoodInfo _info)
	{
		if (m_servedFoodInfoList.ContainsKey(_info.FoodUniqueID))
		{
			m_servedFoodInfoList[_info.FoodUniqueID] = _info;
		}
	}
}
