/*
 * Runs the restaurant scene's in-game UI layer. It wires button events from the main, layout and
 * friend indicators to handlers, opens and closes the per-object pop-up menus, and forwards many
 * menu events through DispatchEvent to whoever listens on this singleton. Server actions such as
 * visiting a friend, liking, keeping an object and saving a layout all follow one pattern: open a
 * loading panel, run a coroutine until no request is in flight, register a "common web complete"
 * listener, send the request, and in the handler parse the response and remove that listener.
 * Layout mode is entered by pushing Cook2State.Res_LayoutMode, and onCompleteMultiDispose pops
 * that state when layout mode ends. Fields such as m_Type, m_WarningMessage and the message-box
 * callback are set by one handler and read by later ones, so the order of calls matters.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using GameProtocol;

[RequireComponent(typeof(Canvas))]
public partial class UIManager : CKSingleton<UIManager>
{
	/// <summary>
	/// Centimetres per inch. SetDragThreshold uses this value and DragThresholdCM as inline
	/// literals rather than through these constants.
	/// </summary>
	private const float InchToCm = 2.54f;

	private const float DragThresholdCM = 0.5f;

	/// <summary>
	/// Holds the pending callback for the open WarningPanel message box. OnMessageBoxResult
	/// consumes it, so each OpenMessageBox call gets at most one result delivery.
	/// </summary>
	private MessageBoxCallBack CallBackMessageBoxFunction;

	public MainUIIndicator Indicator_MainUI;

	public LayoutUIIndicator Indicator_LayoutUI;

	public FriendMainUIIndicator Indicator_FriendMainUI;

	public BaseUIButton Button_SkipScript;

	public ObjectDisposeMenu Menu_ObjectDispose;

	public CookDisposeMenu Menu_CookDispose;

	public ChefMenu Menu_Chef;

	public PecoriMenu Menu_Pecori;

	public DistributionMenu Menu_Distribution;

	public ObjectSoundMenu Menu_ObjectSound;

	public TrophyInfoMenu Menu_TrophyInfo;

	public FriendUserComment Menu_FriendUserComment;

	public FriendWaiterTagIndicator Menu_FriendWaiterTagIndicator;

	public GameObject Image_UpEffect;

	public Transform Image_UpParent;

	/// <summary>
	/// Canvas width and height, read once in OnInitialize. IsIntersectUIObject uses this snapshot
	/// to move touch positions to a canvas-centred origin.
	/// </summary>
	private Vector2 m_canvasSize;

	private Canvas m_canvas;

	/// <summary>
	/// Remembers whether the screenshot panel's "increase coin" or "increase ruby" button fired.
	/// After the panel has closed, the close handler reads it to pick the shop tab.
	/// </summary>
	private string m_eventType;

	public WarningMessageText m_WarningMessage;

	public EventSystem m_EventSystem;

	/// <summary>
	/// A one-shot pending panel request. SetNextPanelType keeps the first non-None value until
	/// ResetNextPanel clears it.
	/// </summary>
	private MainScenePanelType m_nextPanelType;

	/// <summary>
	/// Unique id of the object being stored. The "layout store" branch and StoreObject set it, and
	/// LayoutStoreObject and onCompleteKeepItem read it to remove that object from the layout.
	/// </summary>
	private ulong m_SelectedObjectUniqueId;

	/// <summary>
	/// Social relation of the room currently being visited. It is cast from the server's SocialType
	/// in the visit handlers and decides which friend buttons SetFriendAndNewLeafButtons shows.
	/// </summary>
	public SocialType m_Type;

	/// <summary>
	/// Expansion size, price type and price are plain storage. SetExpansionMapInfo writes them and
	/// the three getters return them unchanged.
	/// </summary>
	private int m_Size;

	private int m_PriceType;

	private int m_Price;

	/// <summary>
	/// This field and the two below are plain holders. Other screens set them and read them back
	/// through the matching Set/Get methods, and nothing in this class reads them otherwise.
	/// </summary>
	private string m_PasswordToChange;

	private string m_PrevFriendCode;

	private string m_PrevPassword;

	private bool m_ShowLevelup;

	private bool m_ShowMaster;

	private bool m_ShowGetNewChef;

	private bool m_IsLayoutMode;

	public bool m_OpenWaiterList;

	public bool m_OpenLayoutPanel;

	/// <summary>
	/// Every UI object that SetEnable toggles and IsIntersectUIObject hit-tests. List order
	/// matters, because hit-testing stops at the first enabled object that intersects.
	/// </summary>
	private List<IUIObject> m_UIObjectList = new List<IUIObject>();

	/// <summary>
	/// Queue of chef ids waiting to be announced. GetFirstGetChefID takes from the front, and an id
	/// of 0 is treated as invalid by IsContainInvalidCharacterID.
	/// </summary>
	private List<uint> m_GetChefID = new List<uint>();

	private bool m_CountFriendUserComment;

	private bool m_ShowFriendUserCommentByClick;

	/// <summary>
	/// Layer mode saved when the academy window opens. OnClose_AcademyWindow restores it, so the
	/// scene returns to the interaction mode it had before the popup.
	/// </summary>
	private LayerModeType _prevLayerMode;

	private RankingType m_RankingType = RankingType.Sales;

	public bool IsLayoutMode
	{
		get
		{
			return m_IsLayoutMode;
		}
		set
		{
			m_IsLayoutMode = value;
		}
	}

	/// <summary>
	/// Chef mode is inferred only from whether the chef menu's back button is active itself
	/// (activeSelf). An inactive parent does not change the answer.
	/// </summary>
	public bool IsChefMode()
	{
		if (Menu_Chef.Indicator_ChefMenu.Button_Back.gameObject.activeSelf)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Handles the alarm at the head of Single.User.m_AlramInfoList and schedules the next step.
	/// Message alarms open a box whose OK callback re-enters this method, so the box closing drives
	/// the queue. Ranking alarms re-arm the method on a one-second Invoke until the user's ranking
	/// check no longer reports any. Everything else retries one second later while entries remain.
	/// </summary>
	public void ShowAlramInfo()
	{
		bool isMessageShown = false;
		bool isRankingAlarm = false;
		bool isChallengeAlarm = false;
		bool isCurtainOpened = Single.UIGlobal.m_pGlobalCanvas.m_pCurtain.IsOpened();
		// An alarm is consumed only when no curtain, loading panel, panel or popup is open and no
		// bPecoriEvent is running. When blocked, nothing is removed and the tail of the method
		// schedules another attempt one second later.
		if (!isCurtainOpened && !Single.UIGlobal.IsOpenedLoadingPanel() && !Single.UIPanel.HasOpenedPanel() && !Single.UIPanel.HasOpenedPopup() && !Single.User.bPecoriEvent && Single.User.m_AlramInfoList != null && Single.User.m_AlramInfoList.Count > 0)
		{
			AlramInfo alramInfo = Single.User.m_AlramInfoList[0];
			// Alarm types not listed here fall through with no effect, and are still removed
			// below.
			switch (alramInfo.m_AlramType)
			{
			case AlramType.HelpFriend:
			{
				string message = StringUtility.ReplaceByParameter(Single.Table.GetString(15030015u), alramInfo.m_Data);
				// ShowNextAlramInfo is the box callback. Pressing OK therefore processes the next
				// queued alarm immediately instead of waiting for a timer.
				OpenMessageBox(message, MESSAGE_BOX_TYPE.OK, ShowNextAlramInfo);
				isMessageShown = true;
				break;
			}
			case AlramType.Event50:
				if (!Single.User.bCompleteEventHunter)
				{
					OpenMessageBox(Single.Table.GetString(15030024u), MESSAGE_BOX_TYPE.OK, ShowNextAlramInfo);
				}
				isMessageShown = true;
				// In town, while visiting a friend, or on BFloor1, the four Constants flags are
				// reset to false. The routing code below sets two of them to true again when a
				// ranking or challenge alarm is handled in town.
				if (Single.Scene.GetCurrentScene() == eSceneType.Town || Single.User.IsVisitFriend() || Single.User.m_eCurFloor == CobjectLocation.BFloor1)
				{
					Constants.PECORI_DAILY_CHALLENGE_LOAD_READY = false;
					Constants.PECORI_RANKING_LOAD_READY = false;
					Constants.PECORI_SHOW_READY = false;
					Constants.PECORI_RANKING_SHOW_OK = false;
				}
				break;
			case AlramType.Event90:
				if (!Single.User.bCompleteEventHunter)
				{
					OpenMessageBox(Single.Table.GetString(15030025u), MESSAGE_BOX_TYPE.OK, ShowNextAlramInfo);
				}
				isMessageShown = true;
				if (Single.Scene.GetCurrentScene() == eSceneType.Town || Single.User.IsVisitFriend() || Single.User.m_eCurFloor == CobjectLocation.BFloor1)
				{
					Constants.PECORI_DAILY_CHALLENGE_LOAD_READY = false;
					Constants.PECORI_RANKING_LOAD_READY = false;
					Constants.PECORI_SHOW_READY = false;
					Constants.PECORI_RANKING_SHOW_OK = false;
				}
				break;
			case AlramType.Event100:
				OpenMessageBox(Single.Table.GetString(15030026u), MESSAGE_BOX_TYPE.OK, ShowNextAlramInfo);
				isMessageShown = true;
				break;
			case AlramType.StartRankingCollectionMaxSize:
				isRankingAlarm = true;
				Single.User.CheckRankingShow(AlramType.StartRankingCollectionMaxSize);
				break;
			case AlramType.StartRankingCollectionQuantity:
				isRankingAlarm = true;
				Single.User.CheckRankingShow(AlramType.StartRankingCollectionQuantity);
				break;
			case AlramType.StartRankingCollectionTotalSize:
				isRankingAlarm = true;
				Single.User.CheckRankingShow(AlramType.StartRankingCollectionTotalSize);
				break;
			case AlramType.StartRankingDelivery:
				isRankingAlarm = true;
				Single.User.CheckRankingShow(AlramType.StartRankingDelivery);
				Dictionary<string, string> eventValues = new Dictionary<string, string>();
				AppsFlyer.trackRichEvent("af_user_event_demae", eventValues);
				break;
			case AlramType.StartRankingSales:
				isRankingAlarm = true;
				Single.User.CheckRankingShow(AlramType.StartRankingSales);
				break;
			case AlramType.StartEventChallenge:
				// The challenge notice box is shown only in town, in a friend's room or on
				// BFloor1, and it has no callback. The alarm still counts as a ranking and
				// challenge alarm everywhere for the routing below.
				if (Single.Scene.GetCurrentScene() == eSceneType.Town || Single.User.IsVisitFriend() || Single.User.m_eCurFloor == CobjectLocation.BFloor1)
				{
					OpenMessageBox(Single.Table.GetString(15030023u), MESSAGE_BOX_TYPE.OK, null);
				}
				isRankingAlarm = true;
				isChallengeAlarm = true;
				Single.User.CheckRankingShow(AlramType.StartEventChallenge);
				break;
			}
			// The handled head entry is dropped even when its case showed nothing. For example,
			// Event50 with bCompleteEventHunter set is removed without a box.
			Single.User.m_AlramInfoList.RemoveAt(0);
		}
		// While any ranking alarm remains, the method re-arms itself one second later.
		// CancelInvoke first cancels any pending call of the same name, so repeated passes do not
		// stack timers.
		if (Single.User.CheckAlarmExist_Ranking())
		{
			CancelInvoke("ShowAlramInfo");
			Invoke("ShowAlramInfo", 1f);
			return;
		}
		// Routes a ranking or challenge alarm to the matching server list request by scene. Each
		// branch returns, so the one-second retry at the end of the method is skipped for these
		// alarms.
		if (isRankingAlarm)
		{
			if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && !isChallengeAlarm)
			{
				// In the restaurant, the ranking list is requested only once the notice timer's
				// ServerNoticeCount has reached at least 2. Otherwise the alarm ends here with no
				// request.
				if (Single.NoticeTimer.ServerNoticeCount >= 2)
				{
					Single.Web.GetRankingList();
				}
				return;
			}
			if (Single.Scene.GetCurrentScene() == eSceneType.Town && !isChallengeAlarm)
			{
				Constants.PECORI_SHOW_READY = true;
				Constants.PECORI_RANKING_LOAD_READY = true;
				Single.Web.GetRankingList();
				return;
			}
			if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && isChallengeAlarm)
			{
				Single.Web.GetChallengeList(true, false);
				return;
			}
			if (Single.Scene.GetCurrentScene() == eSceneType.Town && isChallengeAlarm)
			{
				Constants.PECORI_SHOW_READY = true;
				Single.Web.GetChallengeList(true, true);
				return;
			}
		}
		// A one-second retry is scheduled only when no message box was opened. A box's OK callback
		// already drives the queue, so retrying here as well would process alarms twice.
		if (!isMessageShown && Single.User.m_AlramInfoList.Count > 0)
		{
			Invoke("ShowAlramInfo", 1f);
		}
	}

	/// <summary>
	/// Adapter that matches the MessageBoxCallBack signature. It ignores the OK/cancel result and
	/// continues the alarm queue.
	/// </summary>
	private void ShowNextAlramInfo(bool result)
	{
		ShowAlramInfo();
	}

	/// <summary>
	/// Caches the Canvas and its rect size once. A later resize of the canvas does not update
	/// m_canvasSize.
	/// </summary>
	public override void OnInitialize()
	{
		m_canvas = base.gameObject.GetComponent<Canvas>();
		m_canvasSize = new Vector2((m_canvas.transform as RectTransform).rect.width, (m_canvas.transform as RectTransform).rect.height);
	}

	public override void OnFinalize()
	{
	}

	/// <summary>
	/// Fetches the Canvas lazily in case this is called before OnInitialize has run.
	/// </summary>
	public Canvas GetCanvas()
	{
		if (m_canvas == null)
		{
			m_canvas = base.gameObject.GetComponent<Canvas>();
		}
		return m_canvas;
	}

	/// <summary>
	/// Registers the hit-test and enable list. The pop-up menus are added before the three
	/// indicators, so a touch over both a menu and Indicator_MainUI is attributed to the menu. The
	/// sound and trophy menus are optional and are skipped when not assigned.
	/// </summary>
	public override void Start()
	{
		base.Start();
		m_UIObjectList.Add(Menu_Pecori);
		m_UIObjectList.Add(Menu_Chef);
		m_UIObjectList.Add(Menu_ObjectDispose);
		m_UIObjectList.Add(Menu_CookDispose);
		m_UIObjectList.Add(Menu_Distribution);
		if (Menu_ObjectSound != null)
		{
			m_UIObjectList.Add(Menu_ObjectSound);
		}
		if (Menu_TrophyInfo != null)
		{
			m_UIObjectList.Add(Menu_TrophyInfo);
		}
		m_UIObjectList.Add(Indicator_MainUI);
		m_UIObjectList.Add(Indicator_LayoutUI);
		m_UIObjectList.Add(Indicator_FriendMainUI);
		// The menus must be active GameObjects before use. MenuMyRoom is then hidden until
		// ChangeMainUIByFloor shows it on BFloor1.
		InitializeActive();
		if (Indicator_MainUI != null)
		{
			Indicator_MainUI.MenuMyRoom.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Binds every main-UI, menu and layout button name to its handler and sets the starting
	/// visibility: the main UI is shown and the layout UI hidden. It must run before any of those
	/// buttons is pressed, or their events reach no handler.
	/// </summary>
	public void Initialize()
	{
		SetDragThreshold();
		// The global canvas receives this scene's EventSystem, so the global UI uses the same drag
		// threshold set just above.
		Single.UIGlobal.m_pGlobalCanvas.m_pEventSystem = m_EventSystem;
		SetFriendMainEventListener();
		Indicator_MainUI.AddEventListener("main layout", onEventMainUI);
		Indicator_MainUI.AddEventListener("main banner", onEventMainUI);
		Indicator_MainUI.AddEventListener("main menu expansion", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main menu recipe storage", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main menu collection", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main shop", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main quest", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main menu myroom", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main village", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main menu head hunting", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main friend", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main menu mail box", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main menu chat", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main menu notification", onEventMainUI);
		Indicator_MainUI.Menu_Main.AddEventListener("main etc", onEventMainUI);
		Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("main menu challenge", onEventMainUI);
		Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("main menu gacha", onEventMainUI);
		Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("main menu composition", onEventMainUI);
		Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("main menu head hunting", onEventMainUI);
		Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("main quest", onEventMainUI);
		Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("main menu guestbook", onEventMainUI);
		Indicator_MainUI.MenuLeftBottom_Main.AddEventListener("main menu challengeboard", onEventMainUI);
		// The etc-menu events are registered by enum name. onEventEtcPanelUI parses the name back
		// with Enum.Parse, so the two must stay in step.
		Indicator_MainUI.Menu_Main.AddEventListener(EtcPanelEvent.Category.ETC_MENU_OPTION.ToString(), onEventEtcPanelUI);
		Indicator_MainUI.Menu_Main.AddEventListener(EtcPanelEvent.Category.ETC_MENU_GUIDE.ToString(), onEventEtcPanelUI);
		Indicator_MainUI.Menu_Main.AddEventListener(EtcPanelEvent.Category.ETC_MENU_MOVEDATA.ToString(), onEventEtcPanelUI);
		Indicator_MainUI.Menu_Main.AddEventListener(EtcPanelEvent.Category.ETC_MENU_SERIAL.ToString(), onEventEtcPanelUI);
		Indicator_MainUI.Menu_Main.AddEventListener(EtcPanelEvent.Category.ETC_RUBY_HISTORY.ToString(), onEventEtcPanelUI);
		Indicator_LayoutUI.AddEventListener("layout layout", onEventLayoutUIs);
		Indicator_LayoutUI.AddEventListener("layout saveload", onEventLayoutUIs);
		Indicator_LayoutUI.AddEventListener("layout store all", onEventLayoutUIs);
		Indicator_LayoutUI.AddEventListener("layout resell", onEventLayoutUIs);
		Indicator_LayoutUI.AddEventListener("layout store", onEventLayoutUIs);
		Indicator_LayoutUI.AddEventListener("close", onEventLayoutUIs);
		Indicator_MainUI.SetVisible(true);
		Indicator_LayoutUI.SetVisible(false);
		// Clears any currency choice left from a previous screenshot-panel visit.
		m_eventType = string.Empty;
		Single.NetworkError.CreateSingleton();
		Button_SkipScript.gameObject.SetActive(true);
	}

	/// <summary>
	/// Binds every friend-room button to one handler and starts with the friend UI hidden until a
	/// visit shows it.
	/// </summary>
	private void SetFriendMainEventListener()
	{
		Indicator_FriendMainUI.AddEventListener("friend bookmark", onEventFriendMainUI);
		Indicator_FriendMainUI.AddEventListener("friend gotohome", onEventFriendMainUI);
		Indicator_FriendMainUI.AddEventListener("friend like", onEventFriendMainUI);
		Indicator_FriendMainUI.AddEventListener("friend main profile", onEventFriendMainUI);
		Indicator_FriendMainUI.AddEventListener("friend match", onEventFriendMainUI);
		Indicator_FriendMainUI.AddEventListener("friend newleaf", onEventFriendMainUI);
		Indicator_FriendMainUI.AddEventListener("friend newleaf ride", onEventFriendMainUI);
		Indicator_FriendMainUI.AddEventListener("friend open friend ui", onEventFriendMainUI);
		Indicator_FriendMainUI.AddEventListener("friend random ride", onEventFriendMainUI);
		Indicator_FriendMainUI.AddEventListener("friend ride", onEventFriendMainUI);
		Indicator_FriendMainUI.AddEventListener("friend theme", onEventFriendMainUI);
		Indicator_FriendMainUI.SetVisible(false);
	}

	/// <summary>
	/// Switches between the own-restaurant and the friend-room indicators. When shefmode is true,
	/// only the friend indicator's visibility changes, and the main UI and buttons stay untouched.
	/// </summary>
	public void SetVisibleFriendMainUI(bool _enable, ulong friendUID = 0uL, bool shefmode = false)
	{
		Indicator_FriendMainUI.SetVisible(_enable);
		if (!shefmode)
		{
			if (_enable)
			{
				Indicator_FriendMainUI.UpdateRideUIsByVisitFriendState();
			}
			Indicator_MainUI.SetVisible(!_enable);
			// The GM room shows the theme and open-friend buttons and turns off both match
			// buttons, both their component enable and their Button.interactable. Every other room
			// shows the ride buttons and hides the theme button.
			if (friendUID == Constants.FRIEND_GM_ROOM_ID)
			{
				Indicator_FriendMainUI.Button_OpenFriendUI.SetVisible(true);
				Indicator_FriendMainUI.Button_RandomRide.SetVisible(false);
				Indicator_FriendMainUI.Button_Theme.SetVisible(true);
				Indicator_FriendMainUI.Button_NewLeafRide.SetVisible(false);
				Indicator_FriendMainUI.Button_FriendRide.SetVisible(false);
				Indicator_FriendMainUI.Button_FriendMatch.enabled = false;
				Indicator_FriendMainUI.Button_NewLeafMatch.enabled = false;
				Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>().interactable = false;
				Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>().interactable = false;
			}
			else
			{
				Indicator_FriendMainUI.Button_OpenFriendUI.SetVisible(true);
				Indicator_FriendMainUI.Button_RandomRide.SetVisible(true);
				Indicator_FriendMainUI.Button_Theme.SetVisible(false);
				Indicator_FriendMainUI.Button_NewLeafRide.SetVisible(true);
				Indicator_FriendMainUI.Button_FriendRide.SetVisible(true);
			}
			// Final button states then depend on m_Type, which the visit handlers set from the
			// server response.
			SetFriendAndNewLeafButtons(friendUID);
		}
	}

	/// <summary>
	/// Enables or disables every registered UI object, skipping null slots. It also disables the
	/// HUD goods and ruby plus buttons, so currency shortcuts cannot be used while the UI is
	/// locked, for example during a layout save.
	/// </summary>
	public void SetEnable(bool _enable)
	{
		for (int i = 0; i < m_UIObjectList.Count; i++)
		{
			if (m_UIObjectList[i] != null)
			{
				m_UIObjectList[i].SetEnable(_enable);
			}
		}
		// Each link of the HUD chain is checked because SetEnable can run while the global canvas
		// or HUD is not yet present.
		if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
		{
			if (Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GoodsView != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GoodsView.m_PlusButton != null)
			{
				Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_GoodsView.m_PlusButton.enabled = _enable;
			}
			if (Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_RubyView != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_RubyView.m_PlusButton != null)
			{
				Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_RubyView.m_PlusButton.enabled = _enable;
			}
		}
	}

	/// <summary>
	/// The first non-None request wins. For example, None → Shop stores Shop, a later Quest is
	/// ignored until ResetNextPanel, and passing None never stores anything.
	/// </summary>
	public void SetNextPanelType(MainScenePanelType _type)
	{
		if (m_nextPanelType.Equals(MainScenePanelType.None) && !_type.Equals(MainScenePanelType.None))
		{
			m_nextPanelType = _type;
		}
	}

	public MainScenePanelType GetNextPanelType()
	{
		return m_nextPanelType;
	}

	public void ResetNextPanel()
	{
		m_nextPanelType = MainScenePanelType.None;
	}

	public void CheckGMThemeVisit(int _userid)
	{
		FriendVisitOnFloor(_userid, false);
	}

	/// <summary>
	/// Shows the loading panel and starts the visit request. onCompleteVisitSocial closes the
	/// loading panel when the response arrives.
	/// </summary>
	public void FriendVisitOnFloor(int _userid, bool _fromMyRoom)
	{
		Single.UIGlobal.OpenLoadingPanel();
		StartCoroutine(CheckRequestVisitSocial(_userid, _fromMyRoom));
	}

	private void EnableFriendUI()
	{
		Single.UIRestaurant.Indicator_FriendMainUI.EnableBtn(true);
	}

	/// <summary>
	/// Handles all friend-room buttons. Ride actions record the FriendPanel's current social type,
	/// switch it to the new one, and send a sequence-visit request whose response is handled by
	/// onCompleteVisitSequenceSocial.
	/// </summary>
	private void onEventFriendMainUI(BaseEvent _event)
	{
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("onEventFriendMainUI");
		}
		string eventType = _event.GetEventType();
		// Whatever button fired, EnableFriendUI re-enables the friend buttons half a second later.
		Invoke("EnableFriendUI", 0.5f);
		switch (eventType)
		{
		case "friend bookmark":
		{
			CUserFriendInfo bookmarkFriendInfo = Single.User.GetSelectedFriendInfo();
			Single.UIPanel.Get<FriendPanel>().RequestAddBookMark(bookmarkFriendInfo);
			break;
		}
		// Going home resets the GM room id to its origin value before dispatching "friend visit"
		// to this manager's listeners.
		case "friend gotohome":
			Single.User.m_eCurFriendFloor = CobjectLocation.Floor1;
			LayerManager.Instance.QuestIconListHide();
			Constants.FRIEND_GM_ROOM_ID = Constants.FRIEND_GM_ROOM_ORIGIN_ID;
			DispatchEvent(new GameEvent("friend visit", this));
			break;
		case "friend like":
		{
			CUserFriendInfo likeFriendInfo = Single.User.GetSelectedFriendInfo();
			Single.UIGlobal.OpenLoadingPanel();
			// The friend UID is narrowed to int for the request. onCompleteLikeSocial updates the
			// like count from the response.
			StartCoroutine(CheckRequestLikeSocial((int)likeFriendInfo.FriendUID));
			break;
		}
		case "friend main profile":
		{
			int friendUserId = Single.User.GetFriendUserId();
			// The profile popup opens only for user ids above FRIEND_GM_ROOM_ORIGIN_ID, so
			// GM-range rooms show no profile.
			if (friendUserId > (int)Constants.FRIEND_GM_ROOM_ORIGIN_ID)
			{
				Single.UIPanel.OpenPopup<FriendProfilePanel>();
			}
			break;
		}
		case "friend match":
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("Friend match");
			}
			CUserFriendInfo matchFriendInfo = Single.User.GetSelectedFriendInfo();
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log(matchFriendInfo.FriendUID);
			}
			Single.UIPanel.Get<FriendPanel>().OpenFriendApply(Single.User.m_pFriendVisitInfo.Name);
			break;
		}
		case "friend newleaf":
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("Friend newleaf");
			}
			CUserFriendInfo newLeafFriendInfo = Single.User.GetSelectedFriendInfo();
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log(newLeafFriendInfo.FriendUID);
			}
			Single.UIPanel.Get<FriendPanel>().OpenLeafApply(newLeafFriendInfo.Name);
			break;
		}
		case "friend newleaf ride":
		{
			CUserFriendInfo newLeafRideInfo = Single.User.GetSelectedFriendInfo();
			int newLeafUserId = (int)newLeafRideInfo.FriendUID;
			int newLeafSocialType = (int)Single.UIPanel.Get<FriendPanel>().GetCurrentFriendSocialType();
			Single.UIPanel.Get<FriendPanel>().SetSocialType(SocialType.Newbie);
			Single.UIGlobal.OpenLoadingPanel();
			// The second argument distinguishes the ride kind as the cases pass it: 0 for random,
			// 1 for friend, 2 for newleaf. The third argument is the social type before the
			// switch.
			StartCoroutine(CheckRequestVisitSequenceSocial(newLeafUserId, 2, newLeafSocialType));
			break;
		}
		case "friend open friend ui":
			// The "friend visit" chain runs FriendPanel → UIPanel.onEvent → this.onEvent →
			// DispatchEvent. The HasEventListener check keeps repeated opens from registering this
			// manager twice.
			if (!Single.UIPanel.HasEventListener("friend visit", onEvent))
			{
				Single.UIPanel.AddEventListener("friend visit", onEvent);
			}
			Single.UIPanel.OpenPanel<FriendPanel>(delegate(FriendPanel w)
			{
				w.AddEventListener("friend visit", Single.UIPanel.onEvent);
			});
			break;
		case "friend random ride":
		{
			LayerManager.Instance.QuestIconListHide();
			CUserFriendInfo randomRideInfo = Single.User.GetSelectedFriendInfo();
			int randomUserId = (int)randomRideInfo.FriendUID;
			int randomSocialType = (int)Single.UIPanel.Get<FriendPanel>().GetCurrentFriendSocialType();
			Single.UIPanel.Get<FriendPanel>().SetSocialType(SocialType.Empty);
			Single.UIGlobal.OpenLoadingPanel();
			StartCoroutine(CheckRequestVisitSequenceSocial(randomUserId, 0, randomSocialType));
			break;
		}
		case "friend ride":
		{
			LayerManager.Instance.QuestIconListHide();
			int friendRideUserId = (int)Single.User.GetSelectedFriendInfo().FriendUID;
			int friendRideSocialType = (int)Single.UIPanel.Get<FriendPanel>().GetCurrentFriendSocialType();
			Single.UIPanel.Get<FriendPanel>().SetSocialType(SocialType.Friend);
			Single.UIGlobal.OpenLoadingPanel();
			StartCoroutine(CheckRequestVisitSequenceSocial(friendRideUserId, 1, friendRideSocialType));
			break;
		}
		case "friend theme":
			Single.UIPanel.OpenPopup<GMThemePanel>();
			break;
		}
	}

	public void SetFriendSlotValue()
	{
		Single.UIPanel.Get<FriendPanel>().UpdateFriendSlot();
	}

	/// <summary>
	/// Tests whether a touch lands on a registered UI object. The first enabled hit decides the
	/// result. A hit on Indicator_MainUI is reported as false so that touches there still reach the
	/// scene, and if bBackFromMyRoom is set that hit also clears it.
	/// </summary>
	public bool IsIntersectUIObject(Vector2 _touchPos)
	{
		bool result = false;
		if (CKSingleton<CameraManager>.Instance == null)
		{
			return false;
		}
		float invertResolutionRatio = CKSingleton<CameraManager>.Instance.GetInvertResolutionRatio();
		// Screen position is moved to a canvas-centred origin, then scaled. With a 1280×720
		// canvas, a touch at (960, 540) and a ratio of 0.5, the result is ((960−640)·0.5,
		// (540−360)·0.5) = (160, 90).
		Vector2 pos = new Vector2((_touchPos.x - m_canvasSize.x * 0.5f) * invertResolutionRatio, (_touchPos.y - m_canvasSize.y * 0.5f) * invertResolutionRatio);
		if (m_UIObjectList != null)
		{
			for (int i = 0; i < m_UIObjectList.Count; i++)
			{
				// Null, disabled or missed objects are skipped. The loop stops at the first real
				// hit.
				if (m_UIObjectList[i] == null || !m_UIObjectList[i].IsEnable() || !m_UIObjectList[i].IsIntersect(pos))
				{
					continue;
				}
				result = true;
				if (Indicator_MainUI == m_UIObjectList[i] && Single.User.bBackFromMyRoom)
				{
					if (SelectServerSetting.m_ShowLog)
					{
						Debug.Log("xxx intersect = " + m_UIObjectList[i]);
					}
					Single.User.bBackFromMyRoom = false;
					return false;
				}
				if (Indicator_MainUI == m_UIObjectList[i] && !Single.User.bBackFromMyRoom)
				{
					if (SelectServerSetting.m_ShowLog)
					{
						Debug.Log("xxx intersect = " + m_UIObjectList[i]);
					}
					return false;
				}
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Unity's EventSystem reports whether the pointer is currently over any raycastable UI
	/// element.
	/// </summary>
	public bool GetUIPointDown()
	{
		return m_EventSystem.IsPointerOverGameObject();
	}

	public bool IsPurchaseBySelectedItem()
	{
		return Single.UIPanel.IsPurchaseBySelectedItem();
	}

	public LayoutItemInfo GetSelectedItemInfoFromLayoutPanel()
	{
		return Single.UIPanel.GetSelectedItemInfoFromLayoutPanel();
	}

	/// <summary>
	/// Listeners are removed before they are added, so opening the menu repeatedly leaves exactly
	/// one registration per event. Opening also updates object transparency and shows the tile
	/// selection grid, and CloseObjectMenu undoes both.
	/// </summary>
	public void OpenObjectMenu(Vector3 _objPos, bool _isPurchase)
	{
		Menu_ObjectDispose.RemoveEventListener("opened", onEventObjectDisposeMenu);
		Menu_ObjectDispose.RemoveEventListener("close", onEventObjectDisposeMenu);
		Menu_ObjectDispose.RemoveEventListener("change", onEventObjectDisposeMenu);
		Menu_ObjectDispose.RemoveEventListener("confirm", onEventObjectDisposeMenu);
		Menu_ObjectDispose.RemoveEventListener("create", onEventObjectDisposeMenu);
		Menu_ObjectDispose.RemoveEventListener("cancel", onEventObjectDisposeMenu);
		Menu_ObjectDispose.AddEventListener("opened", onEventObjectDisposeMenu);
		Menu_ObjectDispose.AddEventListener("close", onEventObjectDisposeMenu);
		Menu_ObjectDispose.AddEventListener("change", onEventObjectDisposeMenu);
		Menu_ObjectDispose.AddEventListener("confirm", onEventObjectDisposeMenu);
		Menu_ObjectDispose.AddEventListener("create", onEventObjectDisposeMenu);
		Menu_ObjectDispose.AddEventListener("cancel", onEventObjectDisposeMenu);
		Menu_ObjectDispose.SetObjectPos(_objPos);
		Menu_ObjectDispose.Open(_isPurchase);
		LayerManager.Instance.UpdateObjectTransparent();
		LayerManager.Instance.ShowTileSelectGrid(true);
	}

	/// <summary>
	/// These listeners are added on each open and removed in CloseCookMenu, except "close", which
	/// is not removed there. The quick-finish cost label is filled from the food's remaining time
	/// on this object.
	/// </summary>
	public void OpenCookMenu(Vector3 _objPos, ulong _uid)
	{
		Menu_CookDispose.AddEventListener("food distribution", onEventCookMenu);
		Menu_CookDispose.AddEventListener("food quick finish", onEventCookMenu);
		Menu_CookDispose.AddEventListener("food boil", onEventCookMenu);
		Menu_CookDispose.AddEventListener("food throw", onEventCookMenu);
		Menu_CookDispose.AddEventListener("food delivery", onEventCookMenu);
		Menu_CookDispose.AddEventListener("close", onEventCookMenu);
		Menu_CookDispose.SetObjectPos(_objPos);
		Menu_CookDispose.Open(_uid);
		CUserFoodInfo userFoodInfoByObjectUniqueID = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(_uid);
		// The recipe completion cost for the remaining time is truncated to int before display.
		Menu_CookDispose.Text_QuickCost.text = ((int)Single.Table.GetRecipeCompletionCost(userFoodInfoByObjectUniqueID.RemainTime)).ToString();
	}

	public void OpenChefMenu(Vector3 _objpos, ulong _uid, bool _chefbtn)
	{
		Menu_Chef.AddEventListener("close", onEventChefMenu);
		Menu_Chef.AddEventListener("open", onEventChefMenu);
		Menu_Chef.SetObjectPos(_objpos);
		Menu_Chef.Open(_uid, _chefbtn);
	}

	public void OpenPecoriMenu(Vector3 _objpos, string _str)
	{
		Menu_Pecori.SetObjectPos(_objpos);
		Menu_Pecori.Open(_str);
	}

	public void OpenObjectSoundMenu(BaseObject baseObject, Vector3 _objpos, ObjectInfo objectInfo)
	{
		if (Menu_ObjectSound != null)
		{
			Menu_ObjectSound.SetObjectPos(_objpos);
			Menu_ObjectSound.Open(baseObject, objectInfo);
		}
	}

	public bool IsOpenedObjectSoundMenu()
	{
		return Menu_ObjectSound != null && Menu_ObjectSound.IsOpened();
	}

	/// <summary>
	/// In the restaurant scene, closing also clears the LayerManager's selected sound object so the
	/// selection does not outlive the menu.
	/// </summary>
	public void CloseObjectSoundMenu()
	{
		if (Menu_ObjectSound != null)
		{
			Menu_ObjectSound.Close();
			if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
			{
				LayerManager.Instance.SetSelectedSoundObject(null);
			}
		}
	}

	public void OpenFriendUserCommentMenu(BaseObject baseObject, Vector3 _objpos)
	{
		if (Menu_FriendUserComment != null)
		{
			Menu_FriendUserComment.SetObjectPos(_objpos);
			Menu_FriendUserComment.Open(baseObject);
		}
	}

	public void ShowFriendUserCommentMenu()
	{
		if (Menu_FriendUserComment != null)
		{
			Menu_FriendUserComment.Show();
		}
	}

	public void HideFriendUserCommentMenu()
	{
		if (Menu_FriendUserComment != null)
		{
			Menu_FriendUserComment.Hide();
		}
	}

	public bool IsOpenedFriendUserCommentMenu()
	{
		return Menu_FriendUserComment != null && Menu_FriendUserComment.IsOpened();
	}

	public bool IsHiddenFriendUserCommentMenu()
	{
		return Menu_FriendUserComment != null && Menu_FriendUserComment.IsHidden();
	}

	public void CloseFriendUserCommentMenu()
	{
		if (Menu_FriendUserComment != null)
		{
			Menu_FriendUserComment.Close();
		}
	}

	public void MaximizeFriendUserComment()
	{
		if (Menu_FriendUserComment != null)
		{
			Menu_FriendUserComment.MaximizeUserComment();
		}
	}

	public void MinimizeFriendUserComment()
	{
		if (Menu_FriendUserComment != null)
		{
			Menu_FriendUserComment.MinimizeUserComment();
		}
	}

	public void OpenFriendWaiterTagIndicator(string _tag, CharacterObject _obj)
	{
		if (Menu_FriendWaiterTagIndicator != null)
		{
			Menu_FriendWaiterTagIndicator.Open(_tag, _obj);
		}
	}

	public void CloseFriendWaiterTagIndicator()
	{
		if (Menu_FriendWaiterTagIndicator != null)
		{
			Menu_FriendWaiterTagIndicator.Close();
		}
	}

	/// <summary>
	/// Unlike the other accessors, this reads the indicator without a null check.
	/// </summary>
	public bool IsOpendFriendWaiterTagIndicator()
	{
		return Menu_FriendWaiterTagIndicator.IsOpen;
	}

	public void OpenTrophyInfoMenu(BaseObject baseObject, Vector3 _objpos, ObjectInfo objectInfo)
	{
		if (Menu_TrophyInfo != null)
		{
			Menu_TrophyInfo.SetObjectPos(_objpos);
			Menu_TrophyInfo.Open(baseObject, objectInfo);
		}
	}

	public bool IsOpenedTrophyInfoMenu()
	{
		return Menu_TrophyInfo != null && Menu_TrophyInfo.IsOpened();
	}

	public void CloseTrophyInfoMenu()
	{
		if (Menu_TrophyInfo != null)
		{
			Menu_TrophyInfo.Close();
			if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
			{
				LayerManager.Instance.SetSelectedTrophyObject(null);
			}
		}
	}

	/// <summary>
	/// Showing the main buttons is refused on BFloor1, where ChangeMainUIByFloor keeps them hidden.
	/// Hiding works on every floor.
	/// </summary>
	public void SetChefMenuModeHideBtns(bool _enable)
	{
		if (_enable)
		{
			if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
			{
				Indicator_MainUI.MenuLeftBottom_Main.gameObject.SetActive(_enable);
				Indicator_MainUI.Button_Main.gameObject.SetActive(_enable);
				Indicator_MainUI.Menu_Main.gameObject.SetActive(_enable);
			}
		}
		else
		{
			Indicator_MainUI.MenuLeftBottom_Main.gameObject.SetActive(_enable);
			Indicator_MainUI.Button_Main.gameObject.SetActive(_enable);
			Indicator_MainUI.Menu_Main.gameObject.SetActive(_enable);
		}
	}

	public bool IsOpenedCookMenu()
	{
		return Menu_CookDispose.IsOpened();
	}

	/// <summary>
	/// Reports false whenever a friend's room is being visited or the active scene is not the
	/// restaurant, whatever state the menu itself is in.
	/// </summary>
	public bool IsOpenedLeftQuickMenu()
	{
		bool result = false;
		if (Single.User.IsVisitFriend().Equals(false) && Single.Scene.GetActiveScene().Equals(eSceneType.Restaurant))
		{
			result = Indicator_MainUI.MenuLeftBottom_Main.IsOpened();
		}
		return result;
	}

	public bool IsOpenedMainMenu()
	{
		bool result = false;
		if (Single.User.IsVisitFriend().Equals(false) && Single.Scene.GetActiveScene().Equals(eSceneType.Restaurant))
		{
			result = Indicator_MainUI.Menu_Main.IsOpened();
		}
		return result;
	}

	public bool IsOpenedObjectMenu()
	{
		return Menu_ObjectDispose.IsOpened();
	}

	public void CloseMainMenu()
	{
		Indicator_MainUI.Menu_Main.Close();
	}

	public void OpenDistributionMenu(Vector3 _objPos, ulong _uid)
	{
		Menu_Distribution.AddEventListener("food throw", onEventDistributionMenu);
		Menu_Distribution.AddEventListener("food eat", onEventDistributionMenu);
		Menu_Distribution.SetObjectPos(_objPos);
		Menu_Distribution.Open(_uid);
	}

	public bool IsOpenedDistributionMenu()
	{
		return Menu_Distribution.IsOpened();
	}

	/// <summary>
	/// Same "friend visit" forwarding chain as the main-menu friend button: the panel's event
	/// reaches UIPanel.onEvent and then this manager's onEvent.
	/// </summary>
	public void OpenFriendPanel()
	{
		if (!Single.UIPanel.HasEventListener("friend visit", onEvent))
		{
			Single.UIPanel.AddEventListener("friend visit", onEvent);
		}
		Single.UIPanel.OpenPanel<FriendPanel>(delegate(FriendPanel w)
		{
			w.AddEventListener("friend visit", Single.UIPanel.onEvent);
		});
	}

	public void VisitFriendPanelByProfile(int _id)
	{
		FriendVisitOnFloor(_id, false);
	}

	/// <summary>
	/// Unhooks the visit forwarder, adds a "close" forwarder so this manager's listeners hear the
	/// panel close, then closes the current panel. It dismisses FriendPanel directly if that panel
	/// is still open afterwards.
	/// </summary>
	public void CloseFriendPanel()
	{
		if (Single.UIPanel.HasEventListener("friend visit", onEvent))
		{
			Single.UIPanel.RemoveEventListener("friend visit", onEvent);
		}
		Single.UIPanel.AddEventListener("close", onEvent);
		Single.UIPanel.ClosePanel();
		if (Single.UIPanel.Get<FriendPanel>().IsOpened())
		{
			Single.UIPanel.Get<FriendPanel>().Dismiss();
		}
	}

	public void UpdateLayoutUIButtons()
	{
		Indicator_LayoutUI.UpdateButtonsByLayerMode();
	}

	public void UpdateObjectMenuPos(Vector3 _objPos)
	{
		Menu_ObjectDispose.SetObjectPos(_objPos);
	}

	public void UpdateCookMenuPos(Vector3 _objPos)
	{
		Menu_CookDispose.SetObjectPos(_objPos);
	}

	/// <summary>
	/// Reverses OpenObjectMenu: it restores object transparency on the interior layer when one
	/// exists and hides the tile grid.
	/// </summary>
	public void CloseObjectMenu()
	{
		Menu_ObjectDispose.Close();
		InteriorLayer interiorLayer = LayerManager.Instance.getInteriorLayer();
		if (interiorLayer != null)
		{
			interiorLayer.RestoreObjectTransparent();
		}
		LayerManager.Instance.ShowTileSelectGrid(false);
	}

	/// <summary>
	/// Clears TempObjectUniuqeId along with the listeners, so the next distribution action starts
	/// without a stale target.
	/// </summary>
	public void CloseDistributionMenu()
	{
		Menu_Distribution.RemoveEventListener("food throw", onEventDistributionMenu);
		Menu_Distribution.RemoveEventListener("food eat", onEventDistributionMenu);
		Menu_Distribution.Close();
		Single.User.TempObjectUniuqeId = 0uL;
	}

	/// <summary>
	/// Nothing happens unless the menu allows closing. While the ruby quick-cook warning is open
	/// the menu also stays up, so its listeners are still attached when the player answers.
	/// </summary>
	public void CloseCookMenu()
	{
		if (Menu_CookDispose.AllowClose)
		{
			if (Single.UIRestaurant.m_WarningMessage.Equals(WarningMessageText.QUICK_COOK_BY_RUBY))
			{
				BasePanel basePanel = Single.UIPanel.Get<WarningPanel>();
				if (basePanel != null && basePanel.IsOpened())
				{
					return;
				}
			}
			Menu_CookDispose.RemoveEventListener("food distribution", onEventCookMenu);
			Menu_CookDispose.RemoveEventListener("food quick finish", onEventCookMenu);
			Menu_CookDispose.RemoveEventListener("food boil", onEventCookMenu);
			Menu_CookDispose.RemoveEventListener("food throw", onEventCookMenu);
			Menu_CookDispose.RemoveEventListener("food delivery", onEventCookMenu);
			Menu_CookDispose.Close();
		}
	}

	public ulong GetDistributionObjectUniqueID()
	{
		return Menu_CookDispose.GetDistibutionObjectUniqueID();
	}

	/// <summary>
	/// Stops character processing and lowers the curtain. The expansion chain continues in
	/// onOpenedCurtainByIncreseGrid once the curtain is down.
	/// </summary>
	public void OpenSceneLoadingForExpansion()
	{
		CharacterManager.Instance.SetProcessing(false);
		Single.UIGlobal.DownCurtainUI(delegate
		{
			onOpenedCurtainByIncreseGrid(null);
		});
	}

	/// <summary>
	/// Saves the current layer mode when the academy popup opens, so the close callback can restore
	/// it.
	/// </summary>
	private void OnOpen_AcademyWindow(Cook2.Town.AcademyView_MainWindow window)
	{
		_prevLayerMode = LayerManager.Instance.GetLayerMode();
	}

	private void OnClose_AcademyWindow()
	{
		LayerManager.Instance.SetLayerMode(_prevLayerMode);
	}

	/// <summary>
	/// Dispatches every main-menu button. Most cases close the main menu and open one panel.
	/// Layout, expansion, the academy, the guest book and the challenge board carry extra state or
	/// server steps.
	/// </summary>
	private void onEventMainUI(BaseEvent _event)
	{
		if (_event == null)
		{
			return;
		}
		string eventType = _event.GetEventType();
		// All main-menu input is ignored when LayerManager is missing or the camera is in
		// TakeAPicture mode.
		if (!(LayerManager.Instance != null) || LayerManager.Instance.GetLayerMode().Equals(LayerModeType.TakeAPicture))
		{
			return;
		}
		switch (eventType)
		{
		case "main layout":
		{
			// Entering layout mode caches the current dispose list so leaving layout mode can
			// compare against it. It also pushes Res_LayoutMode, which onCompleteMultiDispose
			// pops, and switches the HUD to its Layout state.
			if (!Single.User.bLayoutPrevent)
			{
				LayerManager.Instance.ShowEffects(ObjectCategory.Stove, false);
				GameProtocol.NMapInfo nMapInfo = Single.User.GetMapInfo(CobjectLocation.BFloor1);
				// When the BFloor1 map info has Location 100, that floor's objects are requested
				// from the server behind a loading panel before the layout UI is shown.
				if (nMapInfo.Location == 100)
				{
					Single.UIGlobal.OpenLoadingPanel();
					Single.Web.RequestOtherFloorObject(CobjectLocation.BFloor1);
				}
				m_IsLayoutMode = true;
				Single.UIRestaurant.CloseObjectSoundMenu();
				Single.UIRestaurant.CloseTrophyInfoMenu();
				Indicator_LayoutUI.SetVisible(true);
				Indicator_MainUI.SetVisible(false);
				Indicator_MainUI.Menu_Main.Close(false);
				Menu_Chef.SetVisible(false);
				LayerManager.Instance.SetLayerMode(LayerModeType.ObjectSelect);
				// Characters and moving objects are restored to base state and stove effects are
				// hidden, so only static furniture remains editable.
				Cook2StateManager.Instance.PushState(Cook2State.Res_LayoutMode);
				CharacterManager.Instance.Restore();
				Single.UIRestaurant.CloseFriendUserCommentMenu();
				MovingObjectManager.Instance.Restore();
				Single.User.CachedDisposeObjectList();
				LayerManager.Instance.ChefEffectShow(false);
				LayerManager.Instance.getInteriorLayer().SortingObjectsDepth();
				LayerManager.Instance.InitSelectedObject();
				if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD)
				{
					Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.Layout;
				}
				LayerManager.Instance.ShowLayoutGroundEffect(true);
				if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
				{
					GAManager.Instance.LogMenu("Main Menu : Enter Layout");
				}
			}
			break;
		}
		case "main banner":
			Single.UIPanel.OpenPanel<WebViewPanel>(delegate(WebViewPanel w)
			{
				w.URL = "http://news.example/cookone/PROD/news/news.html";
			});
			break;
		case "main menu mail box":
			Indicator_MainUI.Menu_Main.Close(false);
			Single.UIPanel.OpenPanel<MailBoxPanel>();
			break;
		case "main menu recipe storage":
			Indicator_MainUI.Menu_Main.Close(false);
			Single.UIPanel.OpenPanel<RecipeStoragePanel>();
			break;
		case "main shop":
		{
			Indicator_MainUI.Menu_Main.Close(false);
			CShopMenuTabType menuTab = Single.UIPanel.Get<ShopPanel>().GetMenuTab();
			Single.UIPanel.OpenShopPanel(menuTab);
			break;
		}
		case "main menu collection":
			Indicator_MainUI.Menu_Main.Close(false);
			Single.UIPanel.OpenPanel<CollectionPanel>();
			break;
		case "main quest":
			Indicator_MainUI.Menu_Main.Close();
			Single.UIPanel.OpenPanel<QuestPanel>();
			break;
		case "main menu head hunting":
			Indicator_MainUI.Menu_Main.Close(false);
			Single.UIPanel.OpenPanel<HeadHuntingServicePanel>(delegate(HeadHuntingServicePanel w)
			{
				w.Is_First_Main_Open = true;
			});
			break;
		case "main menu myroom":
			Indicator_MainUI.Menu_Main.Close(false);
			if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
			{
				LayerManager.Instance.RequestMoveFloor(CobjectLocation.BFloor1);
			}
			break;
		// Expansion is refused once the grid's X size is 16. Otherwise a confirmation shows the
		// next size.
		case "main menu expansion":
		{
			Cook2.Grid mapGridSize = Single.User.MapGridSize;
			if (mapGridSize.X == 16)
			{
				m_WarningMessage = WarningMessageText.MAXSIZEOVER;
				Single.UIPanel.OpenCommonMessagePanel(m_WarningMessage, true, false);
				break;
			}
			m_WarningMessage = WarningMessageText.EXPAND_MAP;
			// The target size is the current X plus one. For example, X = 12 shows "13".
			string text = (Single.User.MapGridSize.X + 1).ToString();
			Single.UIPanel.Get<WarningPanel>().SetMessage(text);
			// Both listeners remove both registrations, so only the first of "complete" or
			// "cancel" acts, and only once per confirmation.
			Single.UIPanel.AddEventListener("complete", onCompleteExpendMap);
			Single.UIPanel.AddEventListener("cancel", onCancelExpendMap);
			Single.UIPanel.OpenCommonMessagePanel(m_WarningMessage, true, true, text);
			break;
		}
		case "main menu challenge":
			Indicator_MainUI.Menu_Main.Close();
			Single.UIPanel.OpenPanel<ChallengePanel>();
			break;
		case "main menu gacha":
			Indicator_MainUI.Menu_Main.Close();
			if (Single.UIPanel != null)
			{
				Single.UIPanel.OpenPanel<GachaPanel>();
			}
			break;
		case "main menu composition":
			Indicator_MainUI.Menu_Main.Close();
			if (Single.UIPanel != null)
			{
				Single.UIPanel.OpenPopup<Cook2.Town.AcademyView_MainWindow>(OnOpen_AcademyWindow, OnClose_AcademyWindow);
			}
			// The mode is saved here as well as in OnOpen_AcademyWindow, and the scene is put into
			// LayerModeType.None while the popup is up. OnClose_AcademyWindow restores the saved
			// mode.
			_prevLayerMode = LayerManager.Instance.GetLayerMode();
			LayerManager.Instance.SetLayerMode(LayerModeType.None);
			break;
		case "main menu research":
			break;
		case "main village":
			Single.UIRestaurant.CloseObjectSoundMenu();
			Single.UIRestaurant.CloseTrophyInfoMenu();
			Indicator_MainUI.Menu_Main.Close(false);
			DispatchEvent(new GameEvent("visit town", this));
			break;
		case "main friend":
			Indicator_MainUI.Menu_Main.Close(false);
			Single.UIRestaurant.CloseObjectSoundMenu();
			Single.UIRestaurant.CloseTrophyInfoMenu();
			if (!Single.UIPanel.HasEventListener("friend visit", onEvent))
			{
				Single.UIPanel.AddEventListener("friend visit", onEvent);
			}
			Single.UIPanel.OpenPanel<FriendPanel>(delegate(FriendPanel w)
			{
				w.AddEventListener("friend visit", Single.UIPanel.onEvent);
			});
			break;
		case "main menu chat":
			Indicator_MainUI.Menu_Main.Close(false);
			Single.UIPanel.OpenPanel<WebViewPanel>(delegate(WebViewPanel w)
			{
				// The state push happens in the open callback and the pop in the close callback,
				// so the state stack stays balanced for the panel's lifetime. The same applies to
				// the notification panel below.
				Cook2StateManager.Instance.PushState(Cook2State.Res_ChatPanel);
				URLInfo urlInfo = Single.Table.GetURLInfo();
				if (urlInfo != null)
				{
					w.URL = urlInfo.m_URLChat;
				}
			}, delegate
			{
				Cook2StateManager.Instance.PopState();
			});
			break;
		case "main menu notification":
			Indicator_MainUI.Menu_Main.Close(false);
			// Which notice page opens depends on whether LimitType.Notice content is enabled for
			// this user.
			if (Single.User.IsPossibleContent(LimitType.Notice) == Cook2.LimitContentReturn.Enable)
			{
				Single.UIPanel.OpenPanel<WebViewPanel>(delegate(WebViewPanel w)
				{
					Cook2StateManager.Instance.PushState(Cook2State.Res_NoticePanel);
					w.URL = "http://cdn.example/cooktwo/web/real/info/index.html";
				}, delegate
				{
					Cook2StateManager.Instance.PopState();
				});
			}
			else
			{
				Single.UIPanel.OpenPanel<WebViewPanel>(delegate(WebViewPanel w)
				{
					Cook2StateManager.Instance.PushState(Cook2State.Res_NoticePanel);
					w.URL = "http://cdn.example/cooktwo/web/real/info/news_index.html";
				}, delegate
				{
					Cook2StateManager.Instance.PopState();
				});
			}
			break;
		case "main etc":
			Indicator_MainUI.Menu_Main.Close(false);
			Single.UIPanel.OpenPanel<EtcPanel>();
			break;
		case "main menu guestbook":
			Indicator_MainUI.Menu_Main.Close(false);
			Single.UIGlobal.OpenLoadingPanel();
			// The guest book panel opens only after the timeline list has been filled. The loading
			// panel is closed in that same callback.
			Single.GuestBook.FillTimeLineList(delegate
			{
				Single.UIPanel.OpenPanel<GuestBookView_MainWindow>(delegate(GuestBookView_MainWindow w)
				{
					w.Release();
					w.Initialize();
					w.SetController(new GuestBookController_TimeLineWindow());
				});
				Single.UIGlobal.CloseLoadingPanel();
			});
			break;
		case "main menu challengeboard":
			Indicator_MainUI.Menu_Main.Close(false);
			Single.UIGlobal.OpenLoadingPanel();
			// The board info and list requests are chained, and the panel opens only after both
			// have returned.
			Single.SinglePlay.RequestChallengeBoardInfo(delegate
			{
				Single.SinglePlay.RequestChallengeBoardList(false, delegate
				{
					Single.UIPanel.OpenPanel<ChallengeBoardView_MainWindow>(delegate(ChallengeBoardView_MainWindow w)
					{
						w.Release();
						w.Initialize(null, new ChallengeBoardController_MainWindow());
					});
					Single.UIGlobal.CloseLoadingPanel();
				});
			});
			break;
		default:
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogWarning(eventType + " is not main menu event");
			}
			break;
		}
	}

	/// <summary>
	/// Maps the etc-menu event name back to its enum value and opens the matching popup. The names
	/// are registered from the same enum in Initialize, so Enum.Parse only sees known names.
	/// </summary>
	private void onEventEtcPanelUI(BaseEvent _event)
	{
		string eventType = _event.GetEventType();
		EtcPanelEvent.Category category = (EtcPanelEvent.Category)Enum.Parse(typeof(EtcPanelEvent.Category), eventType);
		switch (category)
		{
		case EtcPanelEvent.Category.ETC_MENU_OPTION:
			Single.UIPanel.OpenPopup<OptionPanel>();
			break;
		case EtcPanelEvent.Category.ETC_MENU_GUIDE:
			Single.UIPanel.OpenPopup<GuidePanel>();
			break;
		case EtcPanelEvent.Category.ETC_MENU_MOVEDATA:
			Single.UIPanel.OpenPopup<MoveDataPanel>();
			break;
		case EtcPanelEvent.Category.ETC_MENU_SERIAL:
			Single.UIPanel.OpenPopup<WebViewPanel>(delegate(WebViewPanel w)
			{
				URLInfo urlInfo = Single.Table.GetURLInfo();
				if (urlInfo != null)
				{
					w.URL = urlInfo.m_URLSerial;
				}
			});
			break;
		case EtcPanelEvent.Category.ETC_RUBY_HISTORY:
			Single.UIPanel.OpenPopup<RubyOptionPanel>();
			break;
		}
	}

	/// <summary>
	/// Removes both confirmation listeners before starting the curtain-and-grid expansion sequence.
	/// </summary>
	private void onCompleteExpendMap(BaseEvent _event)
	{
		Single.UIPanel.RemoveEventListener("complete", onCompleteExpendMap);
		Single.UIPanel.RemoveEventListener("cancel", onCancelExpendMap);
		OpenSceneLoadingForExpansion();
	}

	private void onCancelExpendMap(BaseEvent _event)
	{
		Single.UIPanel.RemoveEventListener("complete", onCompleteExpendMap);
		Single.UIPanel.RemoveEventListener("cancel", onCancelExpendMap);
	}

	/// <summary>
	/// Closes the object menu and guide object, then stores the object recorded in
	/// m_SelectedObjectUniqueId and tells listeners the store is "complete".
	/// </summary>
	public void LayoutStoreObject()
	{
		CloseObjectMenu();
		LayerManager.Instance.CloseGuiderObject();
		LayerManager.Instance.StoreObjectByObjectUniqueID(m_SelectedObjectUniqueId);
		DispatchEvent(new BaseEvent("complete", base.gameObject));
	}

	/// <summary>
	/// Handles the layout-mode toolbar. "close" is the heavy case: it rolls back any in-progress
	/// edit, locks the UI, and either sends the changed positions to the server or leaves layout
	/// mode directly.
	/// </summary>
	private void onEventLayoutUIs(BaseEvent _event)
	{
		string eventType = _event.GetEventType();
		BaseObject selectedObject = LayerManager.Instance.GetSelectedObject();
		switch (eventType)
		{
		case "layout layout":
			// An edit in progress is cancelled before the layout panel opens. A
			// dispose-in-progress is rolled back, while a select or move only deselects.
			switch (LayerManager.Instance.GetLayerMode())
			{
			case LayerModeType.ObjectSelect:
			case LayerModeType.ObjectMove:
				LayerManager.Instance.UnselectedObject();
				break;
			case LayerModeType.DisposeObject:
				LayerManager.Instance.RollbackSelectedObject();
				break;
			}
			// Listener registration on both UIPanel and the panel is guarded, so reopening the
			// layout panel does not duplicate handlers.
			if (!Single.UIPanel.HasEventListener("selected", onEventLayoutPanel))
			{
				Single.UIPanel.AddEventListener("selected", onEventLayoutPanel);
			}
			if (!Single.UIPanel.HasEventListener("increase coin", onEventLayoutPanel))
			{
				Single.UIPanel.AddEventListener("increase coin", onEventLayoutPanel);
			}
			if (!Single.UIPanel.HasEventListener("increase ruby", onEventLayoutPanel))
			{
				Single.UIPanel.AddEventListener("increase ruby", onEventLayoutPanel);
			}
			Single.UIPanel.OpenPanel<LayoutPanel>(delegate(LayoutPanel w)
			{
				if (!w.HasEventListener("selected", Single.UIPanel.onEvent))
				{
					w.AddEventListener("selected", Single.UIPanel.onEvent);
				}
				if (!w.HasEventListener("increase coin", Single.UIPanel.onEvent))
				{
					w.AddEventListener("increase coin", Single.UIPanel.onEvent);
				}
				if (!w.HasEventListener("increase ruby", Single.UIPanel.onEvent))
				{
					w.AddEventListener("increase ruby", Single.UIPanel.onEvent);
				}
			});
			Single.UIPanel.Get<TradePanel>().SetTradeKind(TradePanel.TRADE_KIND.BUY);
			LayerManager.Instance.getInteriorLayer().SortingObjectsDepth();
			break;
		case "layout saveload":
			LayerManager.Instance.UnselectedObject();
			Single.UIPanel.AddEventListener("selected", onEventScreenShotPanel);
			Single.UIPanel.AddEventListener("increase coin", onEventScreenShotPanel);
			Single.UIPanel.AddEventListener("increase ruby", onEventScreenShotPanel);
			Single.UIPanel.AddEventListener("close", onCloseScreenShotPanel);
			Single.UIPanel.OpenPanel<ScreenShotPanel>(delegate(ScreenShotPanel w)
			{
				w.AddEventListener("selected", onEvent);
				w.AddEventListener("increase coin", onEvent);
				w.AddEventListener("increase ruby", onEvent);
			});
			break;
		case "layout store all":
			m_WarningMessage = WarningMessageText.AllItemStore;
			Single.UIPanel.OpenMultiCommonMessagePanel(m_WarningMessage, false);
			break;
		case "layout resell":
			if ((bool)selectedObject)
			{
				ObjectInfo objectInfo = Single.Table.GetObjectInfo(selectedObject.GetID());
				if (objectInfo != null)
				{
					Single.UIPanel.OpenPopup<TradePanel>(delegate(TradePanel w)
					{
						w.SetObjectInfo(objectInfo);
						w.SetTradeKind(TradePanel.TRADE_KIND.RESELL);
					});
					// SetSellType receives 1 when the selected object is already disposed and 0
					// otherwise.
					if (selectedObject.GetDisposed())
					{
						Single.UIPanel.Get<TradePanel>().SetSellType(1);
					}
					else
					{
						Single.UIPanel.Get<TradePanel>().SetSellType(0);
					}
				}
			}
			break;
		// Stores the selected object, unless food on it would be lost. A distribution object
		// holding food, or a stove that is cooking, opens a warning instead, and the warning
		// handler only removes its own listeners.
		case "layout store":
			if (!selectedObject)
			{
				break;
			}
			BaseObject baseObject = null;
			if ((bool)LayerManager.Instance)
			{
				baseObject = LayerManager.Instance.GetSelectedObject();
			}
			if ((bool)baseObject)
			{
				ObjectInfo storeObjectInfo = Single.Table.GetObjectInfo(baseObject.GetID());
				m_SelectedObjectUniqueId = Single.User.GetSelectedObjectUniqueID(baseObject);
				CUserFoodInfo userFoodInfoByObjectUniqueID = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_SelectedObjectUniqueId);
				// A FoodUniqueID above zero means food is placed on this object.
				if (storeObjectInfo.Category.Equals(ObjectCategory.Distribution) && 0 < userFoodInfoByObjectUniqueID.FoodUniqueID)
				{
					Single.UIPanel.AddEventListener("complete", onEventWarningPanelFromRestoreItem);
					Single.UIPanel.AddEventListener("cancel", onEventWarningPanelFromRestoreItem);
					Single.UIPanel.AddEventListener("close", onEventWarningPanelFromRestoreItem);
					m_WarningMessage = WarningMessageText.RESTORE_DISTRIBUTION_BY_FOOD;
					Single.UIPanel.OpenMultiCommonMessagePanel(m_WarningMessage, false);
					return;
				}
				if (storeObjectInfo.Category.Equals(ObjectCategory.Stove) && 0 < userFoodInfoByObjectUniqueID.FoodUniqueID && userFoodInfoByObjectUniqueID.State == CFoodState.Cooking)
				{
					Single.UIPanel.AddEventListener("complete", onEventWarningPanelFromRestoreItem);
					Single.UIPanel.AddEventListener("cancel", onEventWarningPanelFromRestoreItem);
					Single.UIPanel.AddEventListener("close", onEventWarningPanelFromRestoreItem);
					m_WarningMessage = WarningMessageText.RESTORE_COOKING_GONRO;
					Single.UIPanel.OpenMultiCommonMessagePanel(m_WarningMessage, false);
					return;
				}
				if ((bool)baseObject)
				{
					// A freshly disposed object in DisposeObject mode is stored locally. Otherwise
					// it goes through LayoutStoreObject, which runs only when the user's AuthToken
					// is not empty.
					if (LayerManager.Instance.GetLayerMode().Equals(LayerModeType.DisposeObject))
					{
						Single.UIGlobal.CloseLoadingPanel();
						CloseObjectMenu();
						LayerManager.Instance.CloseGuiderObject();
						if (LayerManager.Instance.GetSelectedObject() == null)
						{
							LayerManager.Instance.SetSelectedObject(baseObject);
						}
						LayerManager.Instance.StoreObjectBySelectedObject();
					}
					else if (!Single.User.AuthToken.Equals(string.Empty))
					{
						LayoutStoreObject();
					}
				}
			}
			break;
		// Does nothing while the shop panel is open. Otherwise it rolls back by mode, closes the
		// object menu, sets LayerModeType.None, disables the UI and sends the layout changes.
		case "close":
			if (!Single.UIPanel.Get<ShopPanel>().IsOpened())
			{
				// Rollback differs by mode: a dispose is rolled back, a select cancels with
				// processDisposeObject(false) and also calls Single.Orca.RollBack(), and a move
				// only cancels with processDisposeObject(false).
				if (LayerManager.Instance.GetLayerMode().Equals(LayerModeType.DisposeObject))
				{
					LayerManager.Instance.RollbackSelectedObject();
				}
				else if (LayerManager.Instance.GetLayerMode().Equals(LayerModeType.ObjectSelect))
				{
					LayerManager.Instance.processDisposeObject(false);
					Single.Orca.RollBack();
				}
				else if (LayerManager.Instance.GetLayerMode().Equals(LayerModeType.ObjectMove))
				{
					LayerManager.Instance.processDisposeObject(false);
				}
				if (Menu_ObjectDispose.IsOpened())
				{
					Menu_ObjectDispose.Close();
				}
				// The UI stays locked until onCompleteMultiDispose re-enables it, or until the
				// check below finds no server call was started.
				Single.UIGlobal.OpenLoadingPanel();
				LayerManager.Instance.SetLayerMode(LayerModeType.None);
				SetEnable(false);
				// Changed placements and the food ids being stored are gathered. With neither
				// present, layout mode ends without a server request.
				List<ChangeLayoutObjectInfo> list = Single.User.ComparingDisposeObjectInfoList();
				List<ulong> storingFoodUnieuqIDList = Single.User.GetStoringFoodUniqueIDList();
				if (list != null && 0 < list.Count || storingFoodUnieuqIDList != null && 0 < storingFoodUnieuqIDList.Count)
				{
					List<NCobjectLocation> disposeObjInfoList = new List<NCobjectLocation>();
					if (list != null && list.Count > 0)
					{
						for (int i = 0; i < list.Count; i++)
						{
							// Each change becomes a wire record: position and direction are
							// narrowed to short, and the grid size and category come from the
							// object's table entry.
							short cobjectDirection = (short)Converter.ConvertObjectDirectionToInteger(list[i].Direction);
							UserObjectDisposeInfo disposeObjectByUniqueID = Single.User.GetDisposeObjectByUniqueID(list[i].ObjectUniqueID);
							ObjectInfo disposeObjectInfo = Single.Table.GetObjectInfo(disposeObjectByUniqueID.ObjectID);
							NCobjectLocation item = new NCobjectLocation
							{
								CobjectUniqueId = list[i].ObjectUniqueID,
								PosX = (short)list[i].GridPos.X,
								PosY = (short)list[i].GridPos.Y,
								CobjectDirection = cobjectDirection,
								IsInventoried = list[i].IsInventoried,
								SizeX = disposeObjectInfo.GridSize.X,
								SizeY = disposeObjectInfo.GridSize.Y,
								Category = Converter.ConvertObjectCategoryToInteger(disposeObjectInfo.Category)
							};
							disposeObjInfoList.Add(item);
						}
					}
					// bServerCallAction becomes true only inside the innermost path callback. If
					// the path calculations finish later, the flag is still false just below, so
					// the UI is re-enabled.
					bool bServerCallAction = false;
					if (disposeObjInfoList != null)
					{
						CharacterManager.Instance.CalcPathListByPairedChair(delegate
						{
							FoodStateManager.Instance.CalcVaildPathByDistribution(delegate
							{
								bServerCallAction = true;
								StartCoroutine(checkMultiDisposeObject(disposeObjInfoList, storingFoodUnieuqIDList, FoodStateManager.Instance.GetValidFoodUIDList(), CharacterManager.Instance.VaildChairCountByVaildPath, onCompleteMultiDispose));
							});
						});
					}
					else
					{
						onCompleteMultiDispose(null);
					}
					// The request is sent only after chair paths and distribution paths have been
					// recalculated, because their results (valid food ids, valid chair count) are
					// part of the payload.
					if (!bServerCallAction)
					{
						SetEnable(true);
					}
				}
				else
				{
					// With nothing changed, the normal exit path runs with a null event, which
					// skips response parsing.
					onCompleteMultiDispose(null);
				}
				LayerManager.Instance.ShowLayoutGroundEffect(false);
			}
			break;
		default:
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogWarning(eventType + "is not layout mode event");
			}
			break;
		}
	}

	/// <summary>
	/// Opens the layout panel outside the toolbar, applying the same edit cancellation first. If
	/// the panel is already open, it only re-sorts object depth.
	/// </summary>
	public void OpenLayoutPanel()
	{
		switch (LayerManager.Instance.GetLayerMode())
		{
		case LayerModeType.ObjectSelect:
		case LayerModeType.ObjectMove:
			LayerManager.Instance.UnselectedObject();
			break;
		case LayerModeType.DisposeObject:
			LayerManager.Instance.RollbackSelectedObject();
			break;
		}
		LayoutPanel layoutPanel = Single.UIPanel.Get<LayoutPanel>();
		// Returning here avoids registering listeners again on a panel that is already open.
		if (layoutPanel != null && layoutPanel.IsOpened())
		{
			LayerManager.Instance.getInteriorLayer().SortingObjectsDepth();
			return;
		}
		if (!Single.UIPanel.HasEventListener("increase coin", onEventLayoutPanel))
		{
			Single.UIPanel.AddEventListener("increase coin", onEventLayoutPanel);
		}
		if (!Single.UIPanel.HasEventListener("increase ruby", onEventLayoutPanel))
		{
			Single.UIPanel.AddEventListener("increase ruby", onEventLayoutPanel);
		}
		Single.UIPanel.OpenPanel<LayoutPanel>(delegate(LayoutPanel w)
		{
			if (!w.HasEventListener("selected", Single.UIPanel.onEvent))
			{
				w.AddEventListener("selected", Single.UIPanel.onEvent);
			}
			if (!w.HasEventListener("increase coin", Single.UIPanel.onEvent))
			{
				w.AddEventListener("increase coin", Single.UIPanel.onEvent);
			}
			if (!w.HasEventListener("increase ruby", Single.UIPanel.onEvent))
			{
				w.AddEventListener("increase ruby", Single.UIPanel.onEvent);
			}
		});
		LayerManager.Instance.getInteriorLayer().SortingObjectsDepth();
	}

	public void onEventObjectDisposeMenu(BaseEvent _event)
	{
		DispatchEvent(_event);
	}

	/// <summary>
	/// Reacts to the layout panel. "selected" places the chosen item unless it breaks a door rule,
	/// and the currency events open the shop on the matching tab.
	/// </summary>
	private void onEventLayoutPanel(BaseEvent _event)
	{
		string eventType = _event.GetEventType();
		switch (eventType)
		{
		case "selected":
		{
			LayoutPanel layoutPanel = Single.UIPanel.Get<LayoutPanel>();
			if (layoutPanel.GetLayoutTabCategory() == LayoutTabCategory.Sell)
			{
				break;
			}
			LayoutItemInfo selectedItemInfoFromLayoutPanel = Single.UIPanel.GetSelectedItemInfoFromLayoutPanel();
			// The door check compares against the first placed door only. Picking the same door id
			// that is already placed gives the max-item warning.
			List<UserObjectDisposeInfo> disposeObjectListByObjectCategory = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Door);
			List<UserObjectInvenInfo> objectInvenInfoListByObjectCategory = Single.User.GetObjectInvenInfoListByObjectCategory(ObjectCategory.Door);
			bool isInInventory = false;
			for (int i = 0; i < objectInvenInfoListByObjectCategory.Count; i++)
			{
				if (objectInvenInfoListByObjectCategory[i].ObjectID == selectedItemInfoFromLayoutPanel.ObjectID)
				{
					isInInventory = true;
					break;
				}
			}
			// Example: if the placed door has ObjectID 5 and the player picks 5, the warning opens
			// and nothing is placed.
			if (0 < disposeObjectListByObjectCategory.Count)
			{
				if (disposeObjectListByObjectCategory[0].ObjectID == selectedItemInfoFromLayoutPanel.ObjectID)
				{
					layoutPanel.SetEnable(true);
					m_WarningMessage = WarningMessageText.AlreadyHasMaxItem;
					layoutPanel.OpenWarningOk(m_WarningMessage);
					break;
				}
			}
			// An inventory door with a non-zero LayoutStoreIndex also triggers the warning. Any
			// other pick is placed by id and the panel closes.
			if (isInInventory && !selectedItemInfoFromLayoutPanel.LayoutStoreIndex.Equals(0u))
			{
				layoutPanel.SetEnable(true);
				m_WarningMessage = WarningMessageText.AlreadyHasMaxItem;
				layoutPanel.OpenWarningOk(m_WarningMessage);
			}
			else
			{
				if (layoutPanel.GetLayoutTabCategory() != LayoutTabCategory.Sell)
				{
					LayerManager.Instance.DisposeObjectByID(Single.UIPanel.GetSelectedItemInfoFromLayoutPanel().ObjectID, Single.UIPanel.IsPurchaseBySelectedItem());
				}
				Single.UIPanel.ClosePanel();
			}
			break;
		}
		case "increase coin":
			Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin);
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("HUD : Coin Shop");
			}
			break;
		case "increase ruby":
			Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby);
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("HUD : Ruby Shop");
			}
			break;
		default:
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogWarning(eventType + " is not processing.");
			}
			break;
		}
	}

	/// <summary>
	/// One-shot handler that removes itself, then opens the shop on the tab chosen from
	/// m_eventType. Any value other than "increase ruby" opens Coin.
	/// </summary>
	private void onCloseLayoutPanelToShopPanel(BaseEvent _event)
	{
		Single.UIPanel.RemoveEventListener("close", onCloseLayoutPanelToShopPanel);
		CShopMenuTabType tab = CShopMenuTabType.Coin;
		if (m_eventType.Equals("increase ruby"))
		{
			tab = CShopMenuTabType.Ruby;
		}
		Single.UIPanel.OpenShopPanel(tab);
	}

	/// <summary>
	/// Currency buttons on the screenshot panel record the choice, unhook the screenshot listeners,
	/// and close the panel. The shop opens only from the close handler, so the two panels never
	/// overlap.
	/// </summary>
	private void onEventScreenShotPanel(BaseEvent _event)
	{
		if (_event == null)
		{
			return;
		}
		string eventType = _event.GetEventType();
		if (eventType == "increase coin" || eventType == "increase ruby")
		{
			m_eventType = eventType;
			if (Single.UIPanel != null)
			{
				Single.UIPanel.RemoveEventListener("selected", onEventScreenShotPanel);
				Single.UIPanel.RemoveEventListener("increase coin", onEventScreenShotPanel);
				Single.UIPanel.RemoveEventListener("increase ruby", onEventScreenShotPanel);
				Single.UIPanel.AddEventListener("close", onCloseLayoutPanelToShopPanel);
				Single.UIPanel.ClosePanel();
			}
		}
	}

	/// <summary>
	/// Once the screenshot panel closes, the restaurant's object depth is re-sorted if the interior
	/// layer exists.
	/// </summary>
	private void onCloseScreenShotPanel(BaseEvent _event)
	{
		Single.UIPanel.RemoveEventListener("selected", onEventScreenShotPanel);
		Single.UIPanel.RemoveEventListener("close", onCloseScreenShotPanel);
		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && LayerManager.Instance != null && LayerManager.Instance.getInteriorLayer() != null)
		{
			LayerManager.Instance.getInteriorLayer().SortingObjectsDepth();
		}
	}

	private void onCloseScreenShotPanelToShopPanel(BaseEvent _event)
	{
		Single.UIPanel.RemoveEventListener("close", onCloseScreenShotPanelToShopPanel);
		CShopMenuTabType tab = CShopMenuTabType.Coin;
		if (m_eventType.Equals("increase ruby"))
		{
			tab = CShopMenuTabType.Ruby;
		}
		Single.UIPanel.OpenShopPanel(tab);
	}

	/// <summary>
	/// Turns a recipe selection into a "food cooking" FoodEvent that carries a one-item food-id
	/// list, the recipe UID and the recipe id.
	/// </summary>
	public void onEventRecipePanel(BaseEvent _event)
	{
		string eventType = _event.GetEventType();
		if (eventType == "selected")
		{
			if (Single.UIPanel != null)
			{
				RecipePanel recipePanel = Single.UIPanel.Get<RecipePanel>();
				if (recipePanel != null)
				{
					RecipeView_CommonCard selectedRecipeInfo = recipePanel.GetSelectedRecipeInfo();
					if (selectedRecipeInfo != null)
					{
						List<ulong> list = new List<ulong>();
						ulong selectedFoodUniqueID = recipePanel.GetSelectedFoodUniqueID();
						list.Add(selectedFoodUniqueID);
						DispatchEvent(new FoodEvent("food cooking", this, list, selectedRecipeInfo.model.m_ulRecipeUID, selectedRecipeInfo.model.m_uiRecipeID));
					}
					else if (SelectServerSetting.m_Exception)
					{
						throw new Exception("selectedItemInfo is null on onEventRecipePanel()");
					}
				}
				else if (SelectServerSetting.m_Exception)
				{
					throw new Exception("RecipePanel is null on onEventRecipePanel()");
				}
			}
			else if (SelectServerSetting.m_Exception)
			{
				throw new Exception("UIPanel is null on onEventRecipePanel()");
			}
		}
		else if (SelectServerSetting.m_ShowLog)
		{
			Debug.LogWarning(eventType + " is not processing.");
		}
	}

	public void onCloseRecipePanel(BaseEvent _event)
	{
		Single.UIPanel.Get<RecipePanel>().RemoveEventListener("selected", onEventRecipePanel);
		Single.UIPanel.Get<RecipePanel>().RemoveEventListener("close", onCloseRecipePanel);
		DispatchEvent(_event);
	}

	private void onEventCookMenu(BaseEvent _event)
	{
		DispatchEvent(_event);
	}

	/// <summary>
	/// Closing the chef menu resumes the selected chef's animation and returns the layer to
	/// SelectRecipe if the cook menu is still open, otherwise to LayerWork, then calls
	/// Single.Orca.RollBack().
	/// </summary>
	private void onEventChefMenu(BaseEvent _event)
	{
		string eventType = _event.GetEventType();
		if (eventType != null)
		{
			switch (eventType)
			{
			case "close":
				Menu_Chef.Close();
				if (Menu_Chef.SelectedCharacter != null)
				{
					Menu_Chef.SelectedCharacter.ResumeChefAnimation();
				}
				// The next layer mode depends on the cook menu because both menus can be open at
				// once.
				if (!Single.UIRestaurant.IsOpenedCookMenu())
				{
					LayerManager.Instance.SetLayerMode(LayerModeType.LayerWork);
				}
				else
				{
					LayerManager.Instance.SetLayerMode(LayerModeType.SelectRecipe);
				}
				Single.Orca.RollBack();
				break;
			case "open":
				break;
			}
		}
	}

	private void onEventDistributionMenu(BaseEvent _event)
	{
		FoodEvent foodEvent = _event as FoodEvent;
		if (foodEvent != null)
		{
			DispatchEvent(foodEvent);
		}
	}

	/// <summary>
	/// First step after the curtain is down: restore characters, close the friend comment menu,
	/// listen for the grid "update", and grow the grid. The layout panel then gets its
	/// post-expansion processing.
	/// </summary>
	private void onOpenedCurtainByIncreseGrid(BaseEvent _event)
	{
		Single.UIPanel.RemoveEventListener("opened", onOpenedCurtainByIncreseGrid);
		CharacterManager.Instance.Restore();
		Single.UIRestaurant.CloseFriendUserCommentMenu();
		LayerManager.Instance.AddEventListener("update", onUpdateIncreaseGrid);
		LayerManager.Instance.IncreaseGrid();
		LayoutPanel layoutPanel = Single.UIPanel.Get<LayoutPanel>();
		if (layoutPanel != null)
		{
			layoutPanel.ProcessAfterExpand();
		}
	}

	/// <summary>
	/// Once the grid reports an update, this one-shot listener removes itself, closes the panel and
	/// raises the curtain.
	/// </summary>
	private void onUpdateIncreaseGrid(BaseEvent _event)
	{
		LayerManager.Instance.RemoveEventListener("update", onUpdateIncreaseGrid);
		Single.UIPanel.ClosePanel();
		Single.UIGlobal.UpCurtainUI(delegate
		{
			onOpenedCurtainByUpdateGrid(null);
		});
	}

	private void onOpenedCurtainByUpdateGrid(BaseEvent _event)
	{
		Single.UIPanel.RemoveEventListener("opened", onOpenedCurtainByUpdateGrid);
		Single.UIPanel.ClosePanel();
	}

	/// <summary>
	/// Waits frame by frame until no server request is in flight, then sends the keep request.
	/// onCompleteKeepItem handles the reply.
	/// </summary>
	private IEnumerator CheckRequestKeepCobject(ulong _uniqueid)
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteKeepItem);
			Single.Web.RequestKeepCobject(_uniqueid, Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// Stores the object locally only when the response parses, Result is 0 and data is present.
	/// The listener is removed on both paths.
	/// </summary>
	private void onCompleteKeepItem(BaseEvent _event)
	{
		string stringResultData = Single.Web.GetStringResultData(PROTODEF.KeepCobject);
		RES_KEEPCOBJECT keepResponse = GameReceivePacket.ResponsePacketData<RES_KEEPCOBJECT>(stringResultData);
		Single.UIGlobal.CloseLoadingPanel();
		if (keepResponse != null && keepResponse.Result == 0 && !string.IsNullOrEmpty(stringResultData))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteKeepItem);
			CloseObjectMenu();
			LayerManager.Instance.CloseGuiderObject();
			LayerManager.Instance.StoreObjectByObjectUniqueID(m_SelectedObjectUniqueId);
			DispatchEvent(new BaseEvent("complete", base.gameObject));
		}
		else
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteKeepItem);
		}
	}

	/// <summary>
	/// Shared sender for layout saves. The caller picks the completion listener:
	/// onCompleteMultiDispose leaves layout mode, and onCompleteMultiDisposeBySaveLayout stays in
	/// it.
	/// </summary>
	private IEnumerator checkMultiDisposeObject(List<NCobjectLocation> _disposeInfoList, List<ulong> _foodUniqueIDList, List<ulong> _validFoodUIDList, int _validChairCount, EventListener _completeListener)
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", _completeListener);
			Single.Web.RequestMultiDisposeCObject(Single.Web.GetProtocolSeq(), _disposeInfoList, _foodUniqueIDList, _validFoodUIDList, _validChairCount);
		}
	}

	/// <summary>
	/// Ends layout mode. A null event means no request was sent. A non-null event is checked first,
	/// and a failed response unlocks the UI but leaves layout mode active.
	/// </summary>
	private void onCompleteMultiDispose(BaseEvent _event)
	{
		if (_event != null)
		{
			string stringResultData = Single.Web.GetStringResultData(PROTODEF.MultiDisposeCobject);
			RES_MULTIDISPOSECOBJECT disposeResponse = GameReceivePacket.ResponsePacketData<RES_MULTIDISPOSECOBJECT>(stringResultData);
			Single.UIGlobal.CloseLoadingPanel();
			// On failure the listener is removed and the UI re-enabled, so the player can edit and
			// try closing again.
			if (disposeResponse == null || disposeResponse.Result != 0 || string.IsNullOrEmpty(stringResultData))
			{
				Single.UIGlobal.CloseLoadingPanel();
				Single.Web.RemoveEventListener("common web complete", onCompleteMultiDispose);
				SetEnable(true);
				return;
			}
			Single.Web.RemoveEventListener("common web complete", onCompleteMultiDispose);
			// Object option data from the server replaces the local copies. Spawn time and the
			// vital and cook point checks are recalculated because changed furniture can affect
			// them.
			Single.User.SetCobjectOption(disposeResponse.m_pCobjectOption);
			Single.User.SetCobjectOptionCobjectTheme(disposeResponse.m_pCobjectThemeOption);
			Single.User.SetCobjectOptionRecipeCategory(disposeResponse.m_pCobjectRecipeCategory);
			Single.User.SetCobjectOptionRecipeFoodCategory(disposeResponse.m_pCobjectRecipeFoodCategory);
			CharacterManager.Instance.SetSpawnTime(Single.Table.GetReputationInfoByCloseReputationPoint(Single.User.ReputationPoint).visitSecond);
			Single.GameScene.CheckBodyPoint(TimeScheduleType.Charge_Vital);
			Single.GameScene.CheckCookPoint(TimeScheduleType.Charge_CookPoint);
		}
		if (Single.UIPanel.HasEventListener("selected", onEventLayoutPanel))
		{
			Single.UIPanel.RemoveEventListener("selected", onEventLayoutPanel);
		}
		SetEnable(true);
		Single.UIGlobal.CloseLoadingPanel();
		Single.User.ClearStoringFoodUniqueIDList();
		Indicator_LayoutUI.SetVisible(false);
		Indicator_MainUI.SetVisible(true);
		// Back to normal play: layout UI hidden, main UI shown, LayerWork mode, pathfinding data
		// rebuilt, and characters and moving objects reset.
		LayerManager.Instance.SetLayerMode(LayerModeType.LayerWork);
		LayerManager.Instance.SetFromLayoutPanel(false);
		// The door opens and the chef menu returns only off BFloor1. On BFloor1 the HUD uses
		// LayoutRestaurant rather than Restaurant.
		if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
		{
			LayerManager.Instance.OpenDoor();
		}
		if (LayerManager.Instance != null)
		{
			LayerManager.Instance.getInteriorLayer().SortingObjectsDepth();
			LayerManager.Instance.SetObjectDisposedInfoListForPathFind();
		}
		CharacterManager.Instance.Reset();
		MovingObjectManager.Instance.Reset();
		if (Single.User.m_eCurFloor != CobjectLocation.BFloor1 && Menu_Chef != null)
		{
			Menu_Chef.SetVisible(true);
			Menu_Chef.FeverCheck();
		}
		if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
		{
			if (Single.User.m_eCurFloor == CobjectLocation.BFloor1)
			{
				Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.LayoutRestaurant;
			}
			else
			{
				Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.Restaurant;
			}
		}
		// Pops the Res_LayoutMode state pushed when layout mode was entered.
		if (Cook2StateManager.Instance != null)
		{
			Cook2StateManager.Instance.PopState();
		}
	}

	/// <summary>
	/// Save-without-leaving completion. On success it applies the option data and re-caches the
	/// dispose list, so the next comparison starts from what the server now holds.
	/// </summary>
	private void onCompleteMultiDisposeBySaveLayout(BaseEvent _event)
	{
		if (_event != null)
		{
			string stringResultData = Single.Web.GetStringResultData(PROTODEF.MultiDisposeCobject);
			RES_MULTIDISPOSECOBJECT disposeResponse = GameReceivePacket.ResponsePacketData<RES_MULTIDISPOSECOBJECT>(stringResultData);
			if (disposeResponse != null && disposeResponse.Result == 0 && !string.IsNullOrEmpty(stringResultData))
			{
				Single.Web.RemoveEventListener("common web complete", onCompleteMultiDisposeBySaveLayout);
				Single.User.SetCobjectOption(disposeResponse.m_pCobjectOption);
				Single.User.SetCobjectOptionCobjectTheme(disposeResponse.m_pCobjectThemeOption);
				Single.User.SetCobjectOptionRecipeCategory(disposeResponse.m_pCobjectRecipeCategory);
				Single.User.SetCobjectOptionRecipeFoodCategory(disposeResponse.m_pCobjectRecipeFoodCategory);
				Single.User.CachedDisposeObjectList();
			}
			else
			{
				Single.Web.RemoveEventListener("common web complete", onCompleteMultiDisposeBySaveLayout);
			}
		}
	}

	/// <summary>
	/// Starts a random visit (ride kind 0) from the currently selected friend. The FriendPanel
	/// social type is switched to Empty before sending.
	/// </summary>
	public void RequestRandomVisit()
	{
		LayerManager.Instance.QuestIconListHide();
		CUserFriendInfo selectedFriendInfo = Single.User.GetSelectedFriendInfo();
		int currentUserID = (int)selectedFriendInfo.FriendUID;
		int currentSocialType = (int)Single.UIPanel.Get<FriendPanel>().GetCurrentFriendSocialType();
		Single.UIPanel.Get<FriendPanel>().SetSocialType(SocialType.Empty);
		Single.UIGlobal.OpenLoadingPanel();
		StartCoroutine(CheckRequestVisitSequenceSocial(currentUserID, 0, currentSocialType));
	}

	/// <summary>
	/// Waits until no request is in flight, then sends the sequence visit.
	/// onCompleteVisitSequenceSocial removes the listener it registers.
	/// </summary>
	private IEnumerator CheckRequestVisitSequenceSocial(int _currentsocialuserid, int _socialtype, int _currentsocialtype)
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("Currentsocialuserid = " + _currentsocialuserid);
			}
			Single.Web.AddEventListener("common web complete", onCompleteVisitSequenceSocial);
			Single.Web.RequestVisitSequenceSocial(Single.Web.GetProtocolSeq(), _currentsocialuserid, _socialtype, _currentsocialtype);
		}
	}

	/// <summary>
	/// Sets bookmark, match and newleaf buttons from m_Type. Any selected friend UID above
	/// FRIEND_GM_RANGE first has the friend button reset to its original X position.
	/// </summary>
	public void SetFriendAndNewLeafButtons(ulong _friendUID = 0uL, bool _applyfriend = false)
	{
		CUserFriendInfo selectedFriendInfo = Single.User.GetSelectedFriendInfo();
		if (selectedFriendInfo.FriendUID > Constants.FRIEND_GM_RANGE)
		{
			Indicator_FriendMainUI.SetXOriginFriendBtn();
		}
		switch (m_Type)
		{
		case SocialType.Empty:
			// For the GM room, bookmark and both match buttons are turned off in every way
			// (active, enabled, interactable), and the friend button is shifted.
			if (_friendUID == Constants.FRIEND_GM_ROOM_ID)
			{
				Indicator_FriendMainUI.Button_FriendBookmark.gameObject.SetActive(false);
				Indicator_FriendMainUI.Button_FriendMatch.enabled = false;
				Indicator_FriendMainUI.Button_NewLeafMatch.enabled = false;
				if (Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>() != null)
				{
					Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>().interactable = false;
				}
				if (Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>() != null)
				{
					Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>().interactable = false;
				}
				Indicator_FriendMainUI.Button_FriendMatch.gameObject.SetActive(false);
				Indicator_FriendMainUI.SetXMoveFriendBtn();
				break;
			}
			Indicator_FriendMainUI.Button_FriendBookmark.gameObject.SetActive(true);
			// The friend match button stays hidden while the GM theme panel is open.
			GMThemePanel themePanel = Single.UIPanel.Get<GMThemePanel>();
			if (themePanel != null && themePanel.IsOpened())
			{
				Indicator_FriendMainUI.Button_FriendMatch.gameObject.SetActive(false);
			}
			else
			{
				Indicator_FriendMainUI.Button_FriendMatch.gameObject.SetActive(true);
			}
			Indicator_FriendMainUI.Button_FriendMatch.enabled = true;
			Indicator_FriendMainUI.Button_NewLeafMatch.enabled = true;
			if (Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>() != null)
			{
				Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>().interactable = true;
			}
			if (Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>() != null)
			{
				Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>().interactable = true;
			}
			// Newleaf match stays enabled only when this user is below level 15 and the selected
			// friend is at least 15. For example, user 10 and friend 20 enables it, while user 20
			// or friend 10 disables it.
			if (Single.User.Level >= 15)
			{
				Indicator_FriendMainUI.Button_NewLeafMatch.enabled = false;
				if (Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>() != null)
				{
					Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>().interactable = false;
				}
			}
			else if (selectedFriendInfo.Level < 15)
			{
				Indicator_FriendMainUI.Button_NewLeafMatch.enabled = false;
				if (Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>() != null)
				{
					Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>().interactable = false;
				}
			}
			break;
		// Bookmark is hidden for friends unless _applyfriend is set, and match actions are off
		// because the relation already exists.
		case SocialType.Friend:
			if (!_applyfriend)
			{
				Indicator_FriendMainUI.Button_FriendBookmark.gameObject.SetActive(false);
			}
			Indicator_FriendMainUI.Button_FriendMatch.enabled = false;
			Indicator_FriendMainUI.Button_FriendMatch.gameObject.SetActive(false);
			Indicator_FriendMainUI.Button_NewLeafMatch.enabled = false;
			if (Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>() != null)
			{
				Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>().interactable = false;
			}
			if (Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>() != null)
			{
				Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>().interactable = false;
			}
			Indicator_FriendMainUI.SetXOriginFriendBtn();
			break;
		case SocialType.Newbie:
			Indicator_FriendMainUI.Button_FriendBookmark.gameObject.SetActive(false);
			Indicator_FriendMainUI.Button_FriendMatch.enabled = false;
			Indicator_FriendMainUI.Button_NewLeafMatch.enabled = false;
			if (Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>() != null)
			{
				Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>().interactable = false;
			}
			if (Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>() != null)
			{
				Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>().interactable = false;
			}
			break;
		case SocialType.Bookmark:
			Indicator_FriendMainUI.Button_FriendMatch.gameObject.SetActive(true);
			Indicator_FriendMainUI.Button_FriendMatch.enabled = true;
			Indicator_FriendMainUI.Button_NewLeafMatch.enabled = true;
			if (Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>() != null)
			{
				Indicator_FriendMainUI.Button_FriendMatch.GetComponent<Button>().interactable = true;
			}
			if (Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>() != null)
			{
				Indicator_FriendMainUI.Button_NewLeafMatch.GetComponent<Button>().interactable = true;
			}
			Indicator_FriendMainUI.SetXOriginFriendBtn();
			break;
		}
	}

	/// <summary>
	/// Applies a sequence-visit response. On failure it re-enables friend clicks and resets
	/// characters. On success it records the friend's id, options and quests, rebuilds the selected
	/// friend info, and loads the room.
	/// </summary>
	public void onCompleteVisitSequenceSocial(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();
		string stringResultData = Single.Web.GetStringResultData(PROTODEF.VisitSequenceSocial);
		Res_VisitSocial res_VisitSocial = GameReceivePacket.ResponsePacketData<Res_VisitSocial>(stringResultData);
		// A null packet, a non-zero Result or empty data all take the failure path.
		if (res_VisitSocial == null || res_VisitSocial.Result != 0 || string.IsNullOrEmpty(stringResultData))
		{
			Single.UIRestaurant.SetFriendClickOk(true);
			CharacterManager.Instance.Restore();
			CharacterManager.Instance.Reset();
			Single.UIRestaurant.Menu_Chef.SetFriendFeverPoint();
			Single.Web.RemoveEventListener("common web complete", onCompleteVisitSequenceSocial);
		}
		else
		{
			Single.User.TempUserFriendUID = (ulong)res_VisitSocial.SocialUserId;
			Single.User.FriendToDelete = res_VisitSocial.FriendToDelete;
			Single.Web.RemoveEventListener("common web complete", onCompleteVisitSequenceSocial);
			Single.User.m_eCurFriendFloor = CobjectLocation.Floor1;
			Single.User.SetFriendUserComment(res_VisitSocial.UserComment);
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("onCompleteVisitSequenceSocial");
			}
			Single.User.SetFriendUserId(res_VisitSocial.SocialUserId);
			Single.User.SetFriendGameOption(res_VisitSocial.GameOption);
			Single.User.SetFriendFeverPoint(res_VisitSocial.FeverPoint);
			// m_Type is updated here before SetFriendAndNewLeafButtons next reads it.
			m_Type = (SocialType)res_VisitSocial.SocialType;
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log(m_Type.ToString() + " id = " + res_VisitSocial.SocialUserId);
			}
			Single.UIPanel.Get<FriendPanel>().SetCurrentFriendSocialType(m_Type);
			CUserFriendInfo selectedFriendInfo = Single.User.GetSelectedFriendInfo();
			selectedFriendInfo.bCheckFriendToggle = false;
			selectedFriendInfo.DummyInfo = false;
			selectedFriendInfo.FriendUID = (ulong)res_VisitSocial.SocialUserId;
			// Empty means a random visit. The friend list's toggle type then picks FriendRandom
			// for 0 and NewLeafRandom otherwise, and Newbie picks Teacher or Disciple from this
			// user's level.
			switch (m_Type)
			{
			case SocialType.Empty:
				if ((int)Single.UIPanel.Get<FriendPanel>().ScrollRect_Friend.m_FriendToggleType == 0)
				{
					selectedFriendInfo.Type = CFriendType.FriendRandom;
					selectedFriendInfo.AcceptType = CFriendAcceptState.None;
				}
				else
				{
					selectedFriendInfo.Type = CFriendType.NewLeafRandom;
					selectedFriendInfo.AcceptType = CFriendAcceptState.None;
				}
				break;
			case SocialType.Friend:
				selectedFriendInfo.Type = CFriendType.Friend;
				selectedFriendInfo.AcceptType = CFriendAcceptState.Accepted;
				break;
			case SocialType.Newbie:
				if (Single.User.Level >= 15)
				{
					selectedFriendInfo.Type = CFriendType.Teacher;
					selectedFriendInfo.AcceptType = CFriendAcceptState.Accepted;
				}
				else
				{
					selectedFriendInfo.Type = CFriendType.Disciple;
					selectedFriendInfo.AcceptType = CFriendAcceptState.Accepted;
				}
				break;
			case SocialType.Bookmark:
				selectedFriendInfo.Type = CFriendType.Bookmark;
				selectedFriendInfo.AcceptType = CFriendAcceptState.None;
				break;
			}
			selectedFriendInfo.GM = false;
			selectedFriendInfo.Level = res_VisitSocial.Level;
			selectedFriendInfo.LikeCount = res_VisitSocial.Like;
			selectedFriendInfo.Name = res_VisitSocial.Name;
			selectedFriendInfo.Exp = res_VisitSocial.Exp;
			// Friends get a base of 2 eats and everyone else 1, minus what the server reports. For
			// example, a friend with RemainedEattingFoodCount 1 leaves 1, and a non-friend with 0
			// leaves 1.
			if (selectedFriendInfo.Type == CFriendType.Friend)
			{
				selectedFriendInfo.EatFoodRemainCount = 2 - res_VisitSocial.RemainedEattingFoodCount;
			}
			else
			{
				selectedFriendInfo.EatFoodRemainCount = 1 - res_VisitSocial.RemainedEattingFoodCount;
			}
			selectedFriendInfo.RandomSearch = false;
			selectedFriendInfo.SearchMirror = false;
			// The previous selection is read after the fields above have been changed and then
			// stored as the previous friend info.
			CUserFriendInfo previousFriendInfo = Single.User.GetSelectedFriendInfo();
			Single.User.SetPreviousFriendInfo(previousFriendInfo);
			Single.User.SetSelectedFriendInfo(selectedFriendInfo);
			// The favourite image is keyed on the raw SocialType value 3.
			if (res_VisitSocial.SocialType == 3)
			{
				Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(true);
			}
			else
			{
				Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(false);
			}
			Single.User.GmIDCheck = res_VisitSocial.SocialUserId;
			Single.GameScene.SetFriendRoom(res_VisitSocial);
			Single.UIPanel.SetFriendProfile(res_VisitSocial);
			Single.User.SetFriendQuestRecipeIdList(res_VisitSocial.QuestByRecipeIdList);
			Single.User.SetFriendQuestMainCategoryIdList(res_VisitSocial.QuestByRecipeCategoryList);
			Single.User.SetFriendQuestFoodCategoryIdList(res_VisitSocial.QuestByRecipeFoodCategoryList);
			Single.User.SetFriendQuestThemeCategoryIdList(res_VisitSocial.QuestByThemeIdList);
			Single.User.SetFriendQuestAllCategory(res_VisitSocial.QuestByIsAllFood);
		}
	}

	/// <summary>
	/// Same mapping as onCompleteVisitSequenceSocial, but for a response already in hand. The
	/// caller supplies the info, which is added to the friend list before being selected.
	/// </summary>
	public void onCompleteVisitSequenceSocial2(Res_VisitSocial resultData, CUserFriendInfo info)
	{
		Single.User.m_eCurFriendFloor = CobjectLocation.Floor1;
		Single.User.SetFriendUserComment(resultData.UserComment);
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("onCompleteVisitSequenceSocial2");
		}
		Single.User.SetFriendUserId(resultData.SocialUserId);
		Single.User.SetFriendGameOption(resultData.GameOption);
		Single.User.SetFriendFeverPoint(resultData.FeverPoint);
		m_Type = (SocialType)resultData.SocialType;
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log(m_Type.ToString() + " id = " + resultData.SocialUserId);
		}
		Single.UIPanel.Get<FriendPanel>().SetCurrentFriendSocialType(m_Type);
		info.bCheckFriendToggle = false;
		info.DummyInfo = false;
		info.FriendUID = (ulong)resultData.SocialUserId;
		switch (m_Type)
		{
		case SocialType.Empty:
			if ((int)Single.UIPanel.Get<FriendPanel>().ScrollRect_Friend.m_FriendToggleType == 0)
			{
				info.Type = CFriendType.FriendRandom;
				info.AcceptType = CFriendAcceptState.None;
			}
			else
			{
				info.Type = CFriendType.NewLeafRandom;
				info.AcceptType = CFriendAcceptState.None;
			}
			break;
		case SocialType.Friend:
			info.Type = CFriendType.Friend;
			info.AcceptType = CFriendAcceptState.Accepted;
			break;
		case SocialType.Newbie:
			if (Single.User.Level >= 15)
			{
				info.Type = CFriendType.Teacher;
				info.AcceptType = CFriendAcceptState.Accepted;
			}
			else
			{
				info.Type = CFriendType.Disciple;
				info.AcceptType = CFriendAcceptState.Accepted;
			}
			break;
		case SocialType.Bookmark:
			info.Type = CFriendType.Bookmark;
			info.AcceptType = CFriendAcceptState.None;
			break;
		}
		info.GM = false;
		info.Level = resultData.Level;
		info.LikeCount = resultData.Like;
		info.Name = resultData.Name;
		info.Exp = resultData.Exp;
		if (info.Type == CFriendType.Friend)
		{
			info.EatFoodRemainCount = 2 - resultData.RemainedEattingFoodCount;
		}
		else
		{
			info.EatFoodRemainCount = 1 - resultData.RemainedEattingFoodCount;
		}
		info.RandomSearch = false;
		info.SearchMirror = false;
		// The previous selection is captured before SetSelectedFriendInfo replaces it.
		Single.User.AddFriendInfo(info);
		CUserFriendInfo selectedFriendInfo = Single.User.GetSelectedFriendInfo();
		Single.User.SetPreviousFriendInfo(selectedFriendInfo);
		Single.User.SetSelectedFriendInfo(info);
		if (resultData.SocialType == 3)
		{
			Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(true);
		}
		else
		{
			Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(false);
		}
		Single.User.GmIDCheck = resultData.SocialUserId;
		Single.GameScene.SetFriendRoom(resultData);
		Single.UIPanel.SetFriendProfile(resultData);
		Single.User.SetFriendQuestRecipeIdList(resultData.QuestByRecipeIdList);
		Single.User.SetFriendQuestMainCategoryIdList(resultData.QuestByRecipeCategoryList);
		Single.User.SetFriendQuestFoodCategoryIdList(resultData.QuestByRecipeFoodCategoryList);
		Single.User.SetFriendQuestThemeCategoryIdList(resultData.QuestByThemeIdList);
		Single.User.SetFriendQuestAllCategory(resultData.QuestByIsAllFood);
	}

	private IEnumerator CheckRequestLikeSocial(int _socialuserid)
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteLikeSocial);
			Single.Web.RequestLikeSocial(Single.Web.GetProtocolSeq(), _socialuserid);
		}
	}

	/// <summary>
	/// On success the stored friend entry is replaced with one carrying the server's like count,
	/// and the like label is updated.
	/// </summary>
	private void onCompleteLikeSocial(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();
		string stringResultData = Single.Web.GetStringResultData(PROTODEF.LikeSocial);
		Res_LikeSocial res_LikeSocial = GameReceivePacket.ResponsePacketData<Res_LikeSocial>(stringResultData);
		if (res_LikeSocial == null || res_LikeSocial.Result != 0 || string.IsNullOrEmpty(stringResultData))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteLikeSocial);
			return;
		}
		Single.Web.RemoveEventListener("common web complete", onCompleteLikeSocial);
		// Removing and then re-adding the entry leaves one copy holding the new count.
		Single.User.RemoveFriendInfoByUID((ulong)res_LikeSocial.SocialUserId);
		CUserFriendInfo selectedFriendInfo = Single.User.GetSelectedFriendInfo();
		selectedFriendInfo.LikeCount = res_LikeSocial.Like;
		Single.User.AddFriendInfo(selectedFriendInfo);
		Indicator_FriendMainUI.Text_Like.text = selectedFriendInfo.LikeCount.ToString();
	}

	private void onEventWarningPanelFromRestoreItem(BaseEvent _event)
	{
		Single.UIPanel.RemoveEventListener("complete", onEventWarningPanelFromRestoreItem);
		Single.UIPanel.RemoveEventListener("cancel", onEventWarningPanelFromRestoreItem);
		Single.UIPanel.RemoveEventListener("close", onEventWarningPanelFromRestoreItem);
	}

	public void onEvent(BaseEvent _event)
	{
		DispatchEvent(_event);
	}

	/// <summary>
	/// Waits until no request is in flight, then sends the single visit. onCompleteVisitSocial
	/// removes the listener.
	/// </summary>
	public IEnumerator CheckRequestVisitSocial(int _socialid, bool _fromMyRoom)
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteVisitSocial);
			Single.Web.RequestVisitSocial(Single.Web.GetProtocolSeq(), _socialid, _fromMyRoom);
		}
	}

	/// <summary>
	/// Applies a direct visit response. The listener is removed before the result check, so both
	/// paths release it, and the chef controls switch to visitor mode.
	/// </summary>
	private void onCompleteVisitSocial(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();
		string stringResultData = Single.Web.GetStringResultData(PROTODEF.VisitSocial);
		Res_VisitSocial res_VisitSocial = GameReceivePacket.ResponsePacketData<Res_VisitSocial>(stringResultData);
		Single.Web.RemoveEventListener("common web complete", onCompleteVisitSocial);
		if (res_VisitSocial == null || res_VisitSocial.Result != 0 || string.IsNullOrEmpty(stringResultData))
		{
			return;
		}
		Single.User.TempUserFriendUID = (ulong)res_VisitSocial.SocialUserId;
		Single.User.SetFriendUserId(res_VisitSocial.SocialUserId);
		Single.User.FriendToDelete = res_VisitSocial.FriendToDelete;
		Single.User.m_eCurFriendFloor = CobjectLocation.Floor1;
		Single.User.SetFriendUserComment(res_VisitSocial.UserComment);
		Single.User.SetFriendFeverPoint(res_VisitSocial.FeverPoint);
		if (Menu_Chef != null)
		{
			Menu_Chef.SetChefButtonEnable(false);
			Menu_Chef.UpdateBallonBtn(true, false);
		}
		m_Type = (SocialType)res_VisitSocial.SocialType;
		// The GM room gets a minimal selected info holding only the UID and GM = true, and its
		// buttons are laid out for that id.
		if (res_VisitSocial.SocialUserId == (long)Constants.FRIEND_GM_ROOM_ID)
		{
			CUserFriendInfo info = default(CUserFriendInfo);
			info.FriendUID = Constants.FRIEND_GM_ROOM_ID;
			info.GM = true;
			Single.User.SetSelectedFriendInfo(info, true);
			SetFriendAndNewLeafButtons((ulong)res_VisitSocial.SocialUserId);
		}
		else
		{
			SetFriendAndNewLeafButtons();
		}
		Single.UIPanel.SetFriendProfile(res_VisitSocial);
		if (SelectServerSetting.m_ShowLog)
		{
			Debug.Log("onCompleteVisitSocial");
		}
		// A FriendUID of 0 from the lookup means the user is not in the local list, so an entry is
		// built from the response and added.
		CUserFriendInfo friendInfoByUID = Single.User.GetFriendInfoByUID((ulong)res_VisitSocial.SocialUserId);
		if (friendInfoByUID.FriendUID == 0)
		{
			friendInfoByUID.bCheckFriendToggle = false;
			friendInfoByUID.DummyInfo = false;
			friendInfoByUID.FriendUID = (ulong)res_VisitSocial.SocialUserId;
			switch ((SocialType)res_VisitSocial.SocialType)
			{
			case SocialType.Empty:
			{
				FriendPanel friendPanel = Single.UIPanel.Get<FriendPanel>();
				if (friendPanel != null)
				{
					if ((int)friendPanel.ScrollRect_Friend.m_FriendToggleType == 0)
					{
						friendInfoByUID.Type = CFriendType.FriendRandom;
						friendInfoByUID.AcceptType = CFriendAcceptState.None;
					}
					else
					{
						friendInfoByUID.Type = CFriendType.NewLeafRandom;
						friendInfoByUID.AcceptType = CFriendAcceptState.None;
					}
				}
				break;
			}
			case SocialType.Friend:
				friendInfoByUID.Type = CFriendType.Friend;
				friendInfoByUID.AcceptType = CFriendAcceptState.Accepted;
				break;
			case SocialType.Newbie:
				if (Single.User.Level >= 15)
				{
					friendInfoByUID.Type = CFriendType.Teacher;
					friendInfoByUID.AcceptType = CFriendAcceptState.Accepted;
				}
				else
				{
					friendInfoByUID.Type = CFriendType.Disciple;
					friendInfoByUID.AcceptType = CFriendAcceptState.Accepted;
				}
				break;
			case SocialType.Bookmark:
				friendInfoByUID.Type = CFriendType.Bookmark;
				friendInfoByUID.AcceptType = CFriendAcceptState.None;
				break;
			}
			friendInfoByUID.GM = false;
			friendInfoByUID.Level = res_VisitSocial.Level;
			friendInfoByUID.LikeCount = res_VisitSocial.Like;
			friendInfoByUID.Name = res_VisitSocial.Name;
			friendInfoByUID.Exp = res_VisitSocial.Exp;
			friendInfoByUID.RandomSearch = false;
			friendInfoByUID.SearchMirror = false;
			Single.User.AddFriendInfo(friendInfoByUID);
		}
		// Eat counts are set after the entry is added, on the value selected below. See the worked
		// numbers in onCompleteVisitSequenceSocial.
		if (friendInfoByUID.Type == CFriendType.Friend)
		{
			friendInfoByUID.EatFoodRemainCount = 2 - res_VisitSocial.RemainedEattingFoodCount;
		}
		else
		{
			friendInfoByUID.EatFoodRemainCount = 1 - res_VisitSocial.RemainedEattingFoodCount;
		}
		Single.User.GmIDCheck = res_VisitSocial.SocialUserId;
		// The GM flag is computed from the response id here, and SetGMRoomBookMarkAndLikeEnable
		// also checks the selected info's GM.
		SetGMRoomBookMarkAndLikeEnable(res_VisitSocial.SocialUserId == (long)Constants.FRIEND_GM_ROOM_ID);
		if (friendInfoByUID.Type == CFriendType.Bookmark)
		{
			if (Indicator_FriendMainUI != null && Indicator_FriendMainUI.Image_Favorite != null)
			{
				Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(true);
			}
		}
		else if (Indicator_FriendMainUI != null && Indicator_FriendMainUI.Image_Favorite != null)
		{
			Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(false);
		}
		Single.User.SetSelectedFriendInfo(friendInfoByUID, false);
		Single.GameScene.SetFriendRoom(res_VisitSocial);
		Single.User.SetFriendQuestRecipeIdList(res_VisitSocial.QuestByRecipeIdList);
		Single.User.SetFriendQuestMainCategoryIdList(res_VisitSocial.QuestByRecipeCategoryList);
		Single.User.SetFriendQuestFoodCategoryIdList(res_VisitSocial.QuestByRecipeFoodCategoryList);
		Single.User.SetFriendQuestThemeCategoryIdList(res_VisitSocial.QuestByThemeIdList);
		Single.User.SetFriendQuestAllCategory(res_VisitSocial.QuestByIsAllFood);
		if (LayerManager.Instance != null)
		{
			LayerManager.Instance.SetWarpClicked(false);
		}
	}

	/// <summary>
	/// Hides like and bookmark in GM rooms. Elsewhere, like is shown and bookmark is shown for
	/// non-friends. The deco layer's mailbox icon is hidden in every case.
	/// </summary>
	public void SetGMRoomBookMarkAndLikeEnable(bool gmTheme = false)
	{
		bool isGM = Single.User.GetSelectedFriendInfo().GM;
		if (isGM || gmTheme)
		{
			Indicator_FriendMainUI.Button_FriendLike.transform.parent.gameObject.SetActive(false);
			Indicator_FriendMainUI.Button_FriendBookmark.gameObject.SetActive(false);
		}
		else
		{
			Indicator_FriendMainUI.Button_FriendLike.transform.parent.gameObject.SetActive(true);
			if (Single.UIRestaurant.m_Type != SocialType.Friend)
			{
				Indicator_FriendMainUI.Button_FriendBookmark.gameObject.SetActive(true);
			}
		}
		DecoLayer decoLayer = LayerManager.Instance.getLayerByCategory(LayerCategory.Deco) as DecoLayer;
		if (decoLayer != null)
		{
			decoLayer.MailBoxIconObject.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Stores expansion parameters for later reads by the expansion UI.
	/// </summary>
	public void SetExpansionMapInfo(int size, int priceType, int price)
	{
		m_Size = size;
		m_PriceType = priceType;
		m_Price = price;
	}

	public int GetExpansionSize()
	{
		return m_Size;
	}

	public int GetExpansionPriceType()
	{
		return m_PriceType;
	}

	public int GetExpansionPrice()
	{
		return m_Price;
	}

	public void OpenWarningPanel(WarningMessageText message, bool _showButton = true)
	{
		if (Single.UIPanel != null)
		{
			m_WarningMessage = message;
			Single.UIPanel.OpenCommonMessagePanel(m_WarningMessage, _showButton, false);
		}
	}

	/// <summary>
	/// Looks up the table string for the index and delegates to the string overload.
	/// </summary>
	public void OpenMessageBox(uint message_index, MESSAGE_BOX_TYPE type, MessageBoxCallBack CallBackMessageBox = null)
	{
		string messageText = Single.Table.GetString(message_index);
		OpenMessageBox(messageText, type, CallBackMessageBox);
	}

	/// <summary>
	/// Only MESSAGE_BOX_TYPE.OK turns on the OK button. The callback is stored after the popup
	/// opens and replaces any earlier, unconsumed callback.
	/// </summary>
	public void OpenMessageBox(string message, MESSAGE_BOX_TYPE type, MessageBoxCallBack CallBackMessageBox = null)
	{
		Single.UIPanel.Get<WarningPanel>().SetMessage(message);
		bool active = true;
		if (type != MESSAGE_BOX_TYPE.OK)
		{
			active = false;
		}
		Single.UIPanel.Get<WarningPanel>().IsUsingOk(active);
		Single.UIPanel.OpenPopup<WarningPanel>();
		CallBackMessageBoxFunction = CallBackMessageBox;
	}

	/// <summary>
	/// The field is cleared before invoking, so a callback that opens another box, as
	/// ShowNextAlramInfo does, can register its own callback without it being wiped.
	/// </summary>
	public void OnMessageBoxResult(bool result)
	{
		if (CallBackMessageBoxFunction != null)
		{
			MessageBoxCallBack messageBoxCallBack = CallBackMessageBoxFunction;
			CallBackMessageBoxFunction = null;
			messageBoxCallBack(result);
		}
	}

	/// <summary>
	/// Sends layout changes without leaving layout mode. Returns true when a save request is
	/// started and false when nothing has changed.
	/// </summary>
	public bool RequestMultiDisposeCobject()
	{
		List<ChangeLayoutObjectInfo> list = Single.User.ComparingDisposeObjectInfoList();
		List<ulong> storingFoodUnieuqIDList = Single.User.GetStoringFoodUniqueIDList();
		// Unlike the close path, both lists are used without null checks here.
		if (0 < list.Count || 0 < storingFoodUnieuqIDList.Count)
		{
			List<NCobjectLocation> disposeObjInfoList = new List<NCobjectLocation>();
			for (int i = 0; i < list.Count; i++)
			{
				short cobjectDirection = (short)Converter.ConvertObjectDirectionToInteger(list[i].Direction);
				UserObjectDisposeInfo disposeObjectByUniqueID = Single.User.GetDisposeObjectByUniqueID(list[i].ObjectUniqueID);
				ObjectInfo objectInfo = Single.Table.GetObjectInfo(disposeObjectByUniqueID.ObjectID);
				NCobjectLocation item = new NCobjectLocation
				{
					CobjectUniqueId = list[i].ObjectUniqueID,
					PosX = (short)list[i].GridPos.X,
					PosY = (short)list[i].GridPos.Y,
					CobjectDirection = cobjectDirection,
					IsInventoried = list[i].IsInventoried,
					SizeX = objectInfo.GridSize.X,
					SizeY = objectInfo.GridSize.Y,
					Category = Converter.ConvertObjectCategoryToInteger(objectInfo.Category)
				};
				disposeObjInfoList.Add(item);
			}
			CharacterManager.Instance.CalcPathListByPairedChair(delegate
			{
				FoodStateManager.Instance.CalcVaildPathByDistribution(delegate
				{
					StartCoroutine(checkMultiDisposeObject(disposeObjInfoList, storingFoodUnieuqIDList, FoodStateManager.Instance.GetValidFoodUIDList(), CharacterManager.Instance.VaildChairCountByVaildPath, onCompleteMultiDisposeBySaveLayout));
				});
			});
			// True only means the request chain has started. The result arrives later in
			// onCompleteMultiDisposeBySaveLayout.
			return true;
		}
		return false;
	}

	/// <summary>
	/// The level-up panel opens only in the player's own restaurant, outside chef mode, with no
	/// panel open and with neither the challenge nor the mailbox panel open. Each blocker returns
	/// silently.
	/// </summary>
	public void OpenRestaurantLevelupPanel(int _depth = 0)
	{
		if (Single.User.IsVisitFriend())
		{
			return;
		}
		if (Single.UIRestaurant == null || Single.UIPanel == null)
		{
			return;
		}
		if (Single.UIRestaurant.Menu_Chef.IsStartChefMode)
		{
			return;
		}
		// IsExists is rechecked together with the open-panel test, so a torn-down singleton does
		// not open anything.
		if (!CKSingleton<UIManager>.IsExists || Single.UIPanel.HasOpenedPanel())
		{
			return;
		}
		ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>();
		MailBoxPanel mailBoxPanel = Single.UIPanel.Get<MailBoxPanel>();
		if ((challengePanel != null && challengePanel.IsOpened()) || (mailBoxPanel != null && mailBoxPanel.IsOpened()))
		{
			return;
		}
		if (Single.UIPanel != null)
		{
			Single.UIPanel.OpenRestaurantLevelupPanel(_depth);
			Single.UIPanel.SetLevelInfoOnRestaurantLevelupPanel(Single.User.Level);
		}
	}

	public void OpenRestaurantMasterPanel(CUserRecipeInfo _info, string _kind)
	{
		if (Single.UIPanel != null)
		{
			Single.UIPanel.OpenRestaurantMasterPanel(_info, _kind);
		}
	}

	/// <summary>
	/// Opens the level-up panel only when a level-up is pending and no challenge or quest panel is
	/// open. It is also held back while RestaurantMasterPanel's m_MasterState is non-zero.
	/// </summary>
	public void ConfirmGraduation()
	{
		if (!Single.UIRestaurant.GetShowLevelup() || Single.UIRestaurant.IsPanelUIOpened())
		{
			return;
		}
		if (Single.UIPanel.Get<ChallengePanel>().IsOpened())
		{
			return;
		}
		// Any non-zero master state defers the level-up.
		if (Single.UIPanel.Get<RestaurantMasterPanel>().m_MasterState != 0)
		{
			return;
		}
		if (Single.UIPanel.Get<QuestPanel>().IsOpened())
		{
			return;
		}
		Single.UIRestaurant.OpenRestaurantLevelupPanel();
	}

	/// <summary>
	/// Opens the get-chef panel only when chef ids are queued and showing is enabled. The
	/// invalid-id check has a side effect: it removes one 0 id, and the panel then stays closed for
	/// this call.
	/// </summary>
	public void OpenGetChefPanel()
	{
		if (Single.UIPanel != null && Single.UIRestaurant.GetGetChefID() != null && Single.UIRestaurant.GetShowGetNewChef() && Single.UIRestaurant.GetGetChefID().Count > 0 && !Single.UIRestaurant.IsContainInvalidCharacterID())
		{
			Single.UIPanel.OpenGetChefPanel();
		}
	}

	public void CloseGetChefPanel()
	{
		if (Single.UIPanel != null)
		{
			Single.UIPanel.CloseGetChefPanel();
		}
	}

	public bool IsGetChefUIOpened()
	{
		return Single.UIPanel != null && Single.UIPanel.IsGetChefUIOpened();
	}

	public void SetLevelInfoOnRestaurantLevelupPanel(int curLevel)
	{
		if (Single.UIPanel != null)
		{
			Single.UIPanel.SetLevelInfoOnRestaurantLevelupPanel(curLevel);
		}
	}

	public bool IsRetaurantLevelupOpen()
	{
		return Single.UIPanel != null && Single.UIPanel.IsRetaurantLevelupOpen();
	}

	public void CloseRestaurantLevelupUI()
	{
		if (Single.UIPanel != null)
		{
			Single.UIPanel.CloseRestaurantLevelupUI();
		}
	}

	public void CloseRestaurantMasterUI()
	{
		if (Single.UIPanel != null)
		{
			Single.UIPanel.CloseRestaurantMasterUI();
		}
	}

	public void SetPasswordToChange(string password)
	{
		m_PasswordToChange = password;
	}

	public string GetPasswordToChange()
	{
		return m_PasswordToChange;
	}

	public void SetPrevFriendCode(string friendCode)
	{
		m_PrevFriendCode = friendCode;
	}

	public string GetPrevFriendCode()
	{
		return m_PrevFriendCode;
	}

	public void SetPrevPassword(string prevPassword)
	{
		m_PrevPassword = prevPassword;
	}

	public string GetPrevPassword()
	{
		return m_PrevPassword;
	}

	/// <summary>
	/// Converts a half-centimetre drag into pixels for this screen.
	/// </summary>
	private void SetDragThreshold()
	{
		if (m_EventSystem != null)
		{
			// Example: 326 dpi gives 0.5·326/2.54 ≈ 64.17, truncated to 64 pixels. Unity's
			// Screen.dpi returns 0 when the DPI is unknown, which gives a threshold of 0.
			m_EventSystem.pixelDragThreshold = (int)(0.5f * Screen.dpi / 2.54f);
		}
	}

	public void SetShowLevelup(bool show)
	{
		m_ShowLevelup = show;
	}

	public bool GetShowLevelup()
	{
		return m_ShowLevelup;
	}

	public void SetShowMaster(bool show)
	{
		m_ShowMaster = show;
	}

	public bool GetShowMaster()
	{
		return m_ShowMaster;
	}

	public void SetShowGetNewChef(bool show)
	{
		m_ShowGetNewChef = show;
	}

	public bool GetShowGetNewChef()
	{
		return m_ShowGetNewChef;
	}

	/// <summary>
	/// Replaces the queue with the caller's list, and later Add/RemoveAt calls change that same
	/// list object. A null here is repaired by AddGetChefID.
	/// </summary>
	public void SetGetChefID(List<uint> id)
	{
		m_GetChefID = id;
	}

	public void AddGetChefID(uint id)
	{
		if (m_GetChefID == null)
		{
			m_GetChefID = new List<uint>();
		}
		m_GetChefID.Add(id);
	}

	public List<uint> GetGetChefID()
	{
		return m_GetChefID;
	}

	/// <summary>
	/// Dequeues from the front. For example, [5, 7] returns 5 and leaves [7], and an empty list
	/// returns 0.
	/// </summary>
	public uint GetFirstGetChefID()
	{
		if (m_GetChefID.Count > 0)
		{
			uint result = m_GetChefID[0];
			m_GetChefID.RemoveAt(0);
			return result;
		}
		return 0u;
	}

	/// <summary>
	/// Removes only the first 0 per call. For example, [0, 3, 0] becomes [3, 0] and returns true,
	/// and the next call removes the other 0.
	/// </summary>
	public bool IsContainInvalidCharacterID()
	{
		if (m_GetChefID.Count > 0 && m_GetChefID.Contains(0u))
		{
			m_GetChefID.Remove(0u);
			return true;
		}
		return false;
	}

	public void ClearGetChefList()
	{
		m_GetChefID.Clear();
	}

	/// <summary>
	/// Returns false unconditionally, so the matching check in ConfirmGraduation never blocks.
	/// </summary>
	public bool IsPanelUIOpened()
	{
		return false;
	}

	/// <summary>
	/// Waits 0.3 s, then brings in the warning panel. The message text is replaced only when the OK
	/// button is enabled.
	/// </summary>
	public IEnumerator OpenWarningDelay(bool _enable = false, string _str = "")
	{
		yield return new WaitForSeconds(0.3f);
		Single.UIPanel.Get<WarningPanel>().gameObject.SetActive(true);
		Single.UIPanel.Get<WarningPanel>().IsUsingOk(_enable);
		if (_enable)
		{
			Single.UIPanel.Get<WarningPanel>().SetMessage(_str);
		}
		Single.UIPanel.Get<WarningPanel>().BringIn();
	}

	/// <summary>
	/// Activates any assigned menu or indicator whose GameObject is inactive in the hierarchy, so
	/// later Open and SetVisible calls act on live objects.
	/// </summary>
	public void InitializeActive()
	{
		if (Menu_ObjectDispose != null && !Menu_ObjectDispose.gameObject.activeInHierarchy)
		{
			Menu_ObjectDispose.gameObject.SetActive(true);
		}
		if (Menu_CookDispose != null && !Menu_CookDispose.gameObject.activeInHierarchy)
		{
			Menu_CookDispose.gameObject.SetActive(true);
		}
		if (Menu_Distribution != null && !Menu_Distribution.gameObject.activeInHierarchy)
		{
			Menu_Distribution.gameObject.SetActive(true);
		}
		if (Menu_ObjectSound != null && !Menu_ObjectSound.gameObject.activeInHierarchy)
		{
			Menu_ObjectSound.gameObject.SetActive(true);
		}
		if (Menu_TrophyInfo != null && !Menu_TrophyInfo.gameObject.activeInHierarchy)
		{
			Menu_TrophyInfo.gameObject.SetActive(true);
		}
		if (Indicator_LayoutUI != null && !Indicator_LayoutUI.gameObject.activeInHierarchy)
		{
			Indicator_LayoutUI.gameObject.SetActive(true);
		}
		if (Indicator_FriendMainUI != null && !Indicator_FriendMainUI.gameObject.activeInHierarchy)
		{
			Indicator_FriendMainUI.gameObject.SetActive(true);
		}
		if (Menu_Chef != null && !Menu_Chef.gameObject.activeInHierarchy)
		{
			Menu_Chef.gameObject.SetActive(true);
		}
		if (Menu_Pecori != null && !Menu_Pecori.gameObject.activeInHierarchy)
		{
			Menu_Pecori.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// BFloor1 swaps the main menus for the my-room menu and enables its buttons. Other floors
	/// restore the main menus.
	/// </summary>
	public void ChangeMainUIByFloor()
	{
		if (Single.User.m_eCurFloor == CobjectLocation.BFloor1)
		{
			Indicator_MainUI.Menu_Main.gameObject.SetActive(false);
			Indicator_MainUI.MenuLeftBottom_Main.gameObject.SetActive(false);
			Indicator_MainUI.Button_Main.gameObject.SetActive(false);
			Indicator_MainUI.MenuMyRoom.gameObject.SetActive(true);
			Indicator_MainUI.MenuMyRoom.EnableBtns();
		}
		else
		{
			Indicator_MainUI.Menu_Main.gameObject.SetActive(true);
			Indicator_MainUI.MenuLeftBottom_Main.gameObject.SetActive(true);
			Indicator_MainUI.Button_Main.gameObject.SetActive(true);
			Indicator_MainUI.MenuMyRoom.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// In a friend's room, the whole main indicator is shown only on the friend's BFloor1, where it
	/// hosts the my-room menu.
	/// </summary>
	public void ChangeFriendUIByFloor()
	{
		if (Single.User.m_eCurFriendFloor == CobjectLocation.BFloor1)
		{
			Indicator_MainUI.gameObject.SetActive(true);
			Indicator_MainUI.Menu_Main.gameObject.SetActive(false);
			Indicator_MainUI.MenuLeftBottom_Main.gameObject.SetActive(false);
			Indicator_MainUI.Button_Main.gameObject.SetActive(false);
			Indicator_MainUI.MenuMyRoom.gameObject.SetActive(true);
		}
		else
		{
			Indicator_MainUI.gameObject.SetActive(false);
			Indicator_MainUI.Menu_Main.gameObject.SetActive(true);
			Indicator_MainUI.MenuLeftBottom_Main.gameObject.SetActive(true);
			Indicator_MainUI.Button_Main.gameObject.SetActive(true);
			Indicator_MainUI.MenuMyRoom.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Enters layout mode without the server fetch, HUD update and ground effect of the "main
	/// layout" button. It pushes the same state that onCompleteMultiDispose pops.
	/// </summary>
	public void GoToLayoutMode()
	{
		Indicator_LayoutUI.SetVisible(true);
		Indicator_MainUI.SetVisible(false);
		Indicator_MainUI.Menu_Main.Close();
		Menu_Chef.SetVisible(false);
		Cook2StateManager.Instance.PushState(Cook2State.Res_LayoutMode);
		LayerManager.Instance.SetLayerMode(LayerModeType.ObjectSelect);
		CharacterManager.Instance.Restore();
		Single.UIRestaurant.CloseFriendUserCommentMenu();
		MovingObjectManager.Instance.Restore();
		Single.User.CachedDisposeObjectList();
		LayerManager.Instance.ChefEffectShow(false);
	}

	public void SetRankingType(RankingType rankingType)
	{
		m_RankingType = rankingType;
	}

	public RankingType GetRankingType()
	{
		return m_RankingType;
	}

	/// <summary>
	/// The title image shows only when visible is false. Visible puts the HUD into LayoutRestaurant
	/// and hides the stove count, while hidden puts the HUD into Layout and shows the stove count
	/// except on BFloor1.
	/// </summary>
	public void SetLayoutIndicatorVisible(bool visible)
	{
		if (Indicator_LayoutUI != null)
		{
			if (Indicator_LayoutUI.Image_Title != null)
			{
				Indicator_LayoutUI.Image_Title.gameObject.SetActive(!visible);
			}
			if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
			{
				if (visible)
				{
					Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.LayoutRestaurant;
					if (Indicator_LayoutUI.m_ObjectStoveCount != null)
					{
						Indicator_LayoutUI.m_ObjectStoveCount.SetActive(false);
					}
				}
				else
				{
					Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.Layout;
					if (Indicator_LayoutUI.m_ObjectStoveCount != null)
					{
						if (Single.User.m_eCurFloor == CobjectLocation.BFloor1)
						{
							Indicator_LayoutUI.m_ObjectStoveCount.SetActive(false);
						}
						else
						{
							Indicator_LayoutUI.m_ObjectStoveCount.SetActive(true);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Forwards the delay flag to FriendPanel's friend button.
	/// </summary>
	public void SetFriendClickOk(bool _enable)
	{
		if (Single.UIPanel != null)
		{
			Single.UIPanel.Get<FriendPanel>().SetDelayFriendBtn(_enable);
		}
	}

	public bool GetFriendClickOk()
	{
		return Single.UIPanel.Get<FriendPanel>().GetDelayFriendBtn();
	}

	/// <summary>
	/// Stores the selected object outside the toolbar. Distribution objects with food and stoves
	/// with any food warn instead, and the stove check here does not test the cooking state.
	/// </summary>
	public void StoreObject()
	{
		if (LayerManager.Instance == null)
		{
			return;
		}
		BaseObject selectedObject = LayerManager.Instance.GetSelectedObject();
		if ((bool)selectedObject)
		{
			BaseObject baseObject = null;
			if (LayerManager.Instance != null)
			{
				baseObject = LayerManager.Instance.GetSelectedObject();
			}
			if ((bool)baseObject)
			{
				ObjectInfo objectInfo = Single.Table.GetObjectInfo(baseObject.GetID());
				m_SelectedObjectUniqueId = Single.User.GetSelectedObjectUniqueID(baseObject);
				CUserFoodInfo userFoodInfoByObjectUniqueID = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_SelectedObjectUniqueId);
				// A FoodUniqueID above zero means food sits on the object, so storing would
				// discard it and the player is warned first.
				if (objectInfo.Category.Equals(ObjectCategory.Distribution) && 0 < userFoodInfoByObjectUniqueID.FoodUniqueID)
				{
					Single.UIPanel.AddEventListener("complete", onEventWarningPanelFromRestoreItem);
					Single.UIPanel.AddEventListener("cancel", onEventWarningPanelFromRestoreItem);
					Single.UIPanel.AddEventListener("close", onEventWarningPanelFromRestoreItem);
					m_WarningMessage = WarningMessageText.RESTORE_DISTRIBUTION_BY_FOOD;
					Single.UIPanel.OpenMultiCommonMessagePanel(m_WarningMessage, false);
				}
				else if (objectInfo.Category.Equals(ObjectCategory.Stove) && 0 < userFoodInfoByObjectUniqueID.FoodUniqueID)
				{
					Single.UIPanel.AddEventListener("complete", onEventWarningPanelFromRestoreItem);
					Single.UIPanel.AddEventListener("cancel", onEventWarningPanelFromRestoreItem);
					Single.UIPanel.AddEventListener("close", onEventWarningPanelFromRestoreItem);
					m_WarningMessage = WarningMessageText.RESTORE_COOKING_GONRO;
					Single.UIPanel.OpenMultiCommonMessagePanel(m_WarningMessage, false);
				}
				else if ((bool)baseObject)
				{
					if (LayerManager.Instance != null)
					{
						baseObject = LayerManager.Instance.GetSelectedObject();
					}
					// Food on the object is thrown first. FoodStateManager drops it only when the
					// interior layer reports the throw succeeded.
					CUserFoodInfo throwFoodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_SelectedObjectUniqueId);
					if (LayerManager.Instance.getInteriorLayer().ThrowFoodByObjectUniqueID(throwFoodInfo.ObjectUniqueID))
					{
						FoodStateManager.Instance.ThrowFood(throwFoodInfo.FoodUniqueID);
					}
					if (LayerManager.Instance.GetLayerMode().Equals(LayerModeType.DisposeObject))
					{
						Single.UIGlobal.CloseLoadingPanel();
						CloseObjectMenu();
						LayerManager.Instance.CloseGuiderObject();
						if (LayerManager.Instance.GetSelectedObject() == null)
						{
							LayerManager.Instance.SetSelectedObject(baseObject);
						}
						LayerManager.Instance.StoreObjectBySelectedObject();
					}
					else if (!Single.User.AuthToken.Equals(string.Empty))
					{
						LayoutStoreObject();
					}
				}
			}
		}
	}

	public void SetOpenLayoutPanel(bool openPanel)
	{
		m_OpenLayoutPanel = openPanel;
	}

	public bool GetOpenLayoutPanel()
	{
		return m_OpenLayoutPanel;
	}

	/// <summary>
	/// Defers the gacha background check by one frame through a coroutine.
	/// </summary>
	public void PreventGachaOnlyBG()
	{
		StartCoroutine(CheckGachaOnlyBG(Single.UIPanel.Get<GachaPanel>()));
	}

	/// <summary>
	/// After the frame ends, an inactive panel or one scaled to zero on X has its mask returned to
	/// its original parent.
	/// </summary>
	public IEnumerator CheckGachaOnlyBG(GachaPanel _panel)
	{
		yield return new WaitForEndOfFrame();
		if (!_panel.gameObject.activeSelf || _panel.transform.localScale.x == 0f)
		{
			_panel.PlaceMaskToOriginalParent();
		}
	}

	public void SetCountFriendUserComment(bool value)
	{
		m_CountFriendUserComment = value;
	}

	public bool GetCountFriendUserComment()
	{
		return m_CountFriendUserComment;
	}

	/// <summary>
	/// Registers an extra object for SetEnable and hit-testing. It is appended after the built-in
	/// list, so it is tested last.
	/// </summary>
	public void AddUIObject(IUIObject uiObject)
	{
		m_UIObjectList.Add(uiObject);
	}

	public void SetShowFriendUserCommentByClick(bool value)
	{
		m_ShowFriendUserCommentByClick = value;
	}

	public bool GetShowFriendUserCommentByClick()
	{
		return m_ShowFriendUserCommentByClick;
	}

	/// <summary>
	/// On true, opens the ruby shop and hides an open screenshot panel's GameObject. It does not
	/// close the screenshot panel.
	/// </summary>
	public void OpenShopPanelFromScreenshotPanel(bool result)
	{
		if (result)
		{
			Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby);
			ScreenShotPanel screenShotPanel = Single.UIPanel.Get<ScreenShotPanel>();
			if (screenShotPanel != null && screenShotPanel.IsOpened())
			{
				screenShotPanel.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Returns the object dispose menu's amount text, or an empty string when that menu is not
	/// assigned.
	/// </summary>
	public string GetAmountText()
	{
		if (Menu_ObjectDispose != null)
		{
			return Menu_ObjectDispose.GetAmountText();
		}
		return string.Empty;
	}

	/// <summary>
	/// Result delivered to a message box callback. ShowNextAlramInfo ignores it.
	/// </summary>
	public delegate void MessageBoxCallBack(bool result);
}
