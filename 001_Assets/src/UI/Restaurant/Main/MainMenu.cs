/*
 * Runs a pop-up menu on the restaurant screen that scales in and out and turns taps on its buttons
 * into named game events. Button_Menu toggles it: Open scales the object up, and only when that
 * tween completes does onCompleteOpen subscribe the content buttons' "selected" events and enable
 * them; Close unsubscribes, disables and shrinks them, and onCompleteClose may then dispatch
 * "close". onSelectedButton passes each tap through a series of gates (multi-touch, open panels,
 * prevent flags, content limits) and dispatches a GameEvent whose type string names the chosen
 * content. CheckLimitContent shows a lock overlay with a date message or a level label on
 * restricted buttons, and Update re-runs it every few seconds while open. The m_isOpened flag is
 * shared by all these paths and by CheckUIHit and IsIntersect.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cook2;
using GameProtocol;
using UnityEngine.UI;
using Cook2Network;
using Cook2.Framework.UI;


public class MainMenu : BaseUIObject, UnityEngine.EventSystems.IPointerEnterHandler
{
	private const float POSITION_X_BY_CLOSE = 900f;
	private const float POSITION_X_BY_OPEN = 380f;
	private const float ROTATE_Z_BY_CLOSE = 180f;
	private const float ROTATE_Z_BY_OPEN = 0f;
	/// <summary>
	/// Seconds; used as the open scale tween length, the mark's rise tween length and the delay
	/// before PointerEnd clears the hover flag.
	/// </summary>
	private const float TIME_BY_OPEN = 0.3f;

	/// <summary>
	/// Seconds for the linear shrink to zero scale in Close.
	/// </summary>
	private const float TIME_BY_CLOSE = 0.132f;

	public Image Image_Background;
	public Image Image_Arrow;
	public Image Image_Mark;
	public CKButton Button_X;

	/// <summary>
	/// Caches the arrow image's transform on first read, so Image_Arrow must be assigned before
	/// initialize or Open touches it.
	/// </summary>
	Transform m_arrowTransform
	{
		get
		{
			if (null == arrowTransform)
			{
				arrowTransform = Image_Arrow.gameObject.transform;
			}

			return arrowTransform;
		}
	}



	public  BaseUIButton Button_Menu;
	public BaseUIButton Button_Background;

	public BaseUIButton Button_Layout;
	public BaseUIButton Button_RecipeStorage;
	public BaseUIButton Button_Collection;
	public BaseUIButton Button_Shop;
	public BaseUIButton Button_Myroom;
	public BaseUIButton Button_Village;
	public BaseUIButton Button_HeadHunting;
	public BaseUIButton Button_Friend;
	public BaseUIButton Button_Post;
	public BaseUIButton Button_Chat;
	public BaseUIButton Button_Notification;
	public BaseUIButton Button_ETC;

	public UINewIcon MailBoxNewIcon;

	// Limit Object
	public GameObject m_LayoutDisable;
	public GameObject m_RecipeStorageDisable;
	public GameObject m_CollectionDisable;
	public GameObject m_VillageDisable;
	public GameObject m_HeadHuntingDisable;
	public GameObject m_FriendDisable;
	
	/// <summary>
	/// Labels on the lock overlays; CheckLimitContent fills each with a table string for date
	/// locks, "LV n" for level locks, or an empty string.
	/// </summary>
	public UnityEngine.UI.Text m_TextLayoutDisable;
	public UnityEngine.UI.Text m_TextRecipeStorageDisable;
	public UnityEngine.UI.Text m_TextCollectionDisable;
	public UnityEngine.UI.Text m_TextVillageDisable;
	public UnityEngine.UI.Text m_TextHeadHuntingDisable;
	public UnityEngine.UI.Text m_TextFriendDisable;

	/// <summary>
	/// Set true at the start of Open, before the scale tween ends, and also by OnPointerEnter;
	/// cleared by Close and again by onCompleteClose.
	/// </summary>
	bool m_isOpened;
	Transform arrowTransform;
	List<BaseUIObject> uiObjectList = new List<BaseUIObject>();
	/// <summary>
	/// Filled once, on the first read, with the toggle, the background and the twelve content
	/// buttons (fourteen entries); later reads return the same list. CheckUIHit and IsIntersect
	/// both scan it.
	/// </summary>
	List<BaseUIObject> m_uiObjectList{
		get{
			if(uiObjectList.Count == 0)
			{
				uiObjectList.Add(Button_Menu);
				uiObjectList.Add(Button_Background);
				uiObjectList.Add(Button_Layout);
				uiObjectList.Add(Button_RecipeStorage);
				uiObjectList.Add(Button_Collection);
				uiObjectList.Add(Button_Shop);
				uiObjectList.Add(Button_Myroom);
				uiObjectList.Add(Button_Village);
				uiObjectList.Add(Button_HeadHunting);
				uiObjectList.Add(Button_Friend);
				uiObjectList.Add(Button_Post);
				uiObjectList.Add(Button_Chat);
				uiObjectList.Add(Button_Notification);
				uiObjectList.Add(Button_ETC);
			}

			return uiObjectList;
		}
	}
	/// <summary>
	/// Hover flag set by OnPointerEnter and cleared by PointerEnd after TIME_BY_OPEN, or by
	/// CheckUIHit whenever the menu is closed.
	/// </summary>
	private bool _pointerEnter;

	/// <summary>
	/// Tells callers whether a hit belongs to this menu. While closed it clears the hover flag and
	/// returns false. While open it returns true if the EventSystem's selected object carries a
	/// BaseUIButton that is _btn or any list entry. It also returns true if nothing is selected and
	/// the pointer entered recently. Example: the selected object is Button_Shop, so the result is
	/// true. A selected object without a BaseUIButton falls through; because it is not null, the
	/// hover check is skipped and the result is false.
	/// </summary>
	public bool CheckUIHit(BaseUIButton _btn)
	{
		if(!m_isOpened)
		{
			_pointerEnter = false;
			return false;
		}

		GameObject curSelectedObj = Single.UIRestaurant.m_EventSystem.currentSelectedGameObject;
		bool result = false;

		if(curSelectedObj)
		{
			BaseUIButton component = curSelectedObj.GetComponent<BaseUIButton>();

			if(component)
			{
				if(component == _btn)
				{
					return true;
				}

				for(int i  = 0 ; i < m_uiObjectList.Count ; i++)
				{
					if(component == m_uiObjectList[i])
						return true;
				}
			}
		}

		// The hover check counts only when no object is selected, so a non-menu selection always
		// wins over a recent hover.
		if(curSelectedObj == null && _pointerEnter)
		{
			return true;
		}

	   return result;
	}

	void PointerEnd()
	{
		_pointerEnter = false;
	}

	public void OnPointerEnter (UnityEngine.EventSystems.PointerEventData eventData)
	{
		if(SelectServerSetting.m_ShowLog) Debug.Log("OnPointerEnter"+eventData.selectedObject);
		// Hovering marks the menu as open directly, without Open's tween or listener registration,
		// so CheckUIHit starts claiming hits at once.
		_pointerEnter = true;
		m_isOpened = true;

		//마우스 유지 버그때문에 추가
		Invoke("PointerEnd", TIME_BY_OPEN);
	}


	/// <summary>
	/// Base local Y of the mark bounce; the mark swings between 101 (jump) and 81 (landing).
	/// </summary>
	float OriginLocalPosition = 91f;
	/// <summary>
	/// Starts closed at zero scale with the mark hidden and any mark tween cancelled, so the first
	/// Open grows the menu from nothing.
	/// </summary>
	public override void Awake()
	{
		base.Awake();

		m_isOpened = false;
		transform.localScale = Vector3.zero;

		StopAnimation();
	}

	/// <summary>
	/// initialize disables the content buttons. Button_Menu is enabled afterwards so the toggle
	/// stays usable. Button_X closes the menu with the default dispatch of "close".
	/// </summary>
	public override void Start()
	{
		base.Start();

		initialize();
		Button_Menu.SetEnable(true);
		Button_X.onClick.AddListener(onClickX);
	}

	void onClickX(CKButton _btn)
	{
		Close();
	}

	/// <summary>
	/// The isTweening guard keeps a second jump/landing loop from stacking on one that is already
	/// running.
	/// </summary>
	public void PlayAnimation()
	{		
		if(LeanTween.isTweening(Image_Mark.gameObject)) return;

		Image_Mark.gameObject.SetActive(true);

		OnStartJumpAnimation();
	}

	/// <summary>
	/// One half of an endless loop: after a 0.5 s delay the mark rises to base+10 over 0.3 s, then
	/// the landing tween chains back here. One full cycle is about 0.5 + 0.3 + 0.55 = 1.35 s. Only
	/// StopAnimation's cancel ends it.
	/// </summary>
	void OnStartJumpAnimation()
	{
		LeanTween.moveLocalY(Image_Mark.gameObject, OriginLocalPosition + 10f, TIME_BY_OPEN).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(OnStartLandingAnimation);	
	}

	/// <summary>
	/// Drops the mark to base-10 over 0.55 s with a bounce ease, then restarts the jump.
	/// </summary>
	void OnStartLandingAnimation()
	{
		LeanTween.moveLocalY(Image_Mark.gameObject, OriginLocalPosition - 10f, 0.55f).setEase(LeanTweenType.easeOutBounce).setOnComplete(OnStartJumpAnimation);
	}

	public void StopAnimation()
	{
		Image_Mark.gameObject.SetActive(false);
		LeanTween.cancel(Image_Mark.gameObject);
	}

	/// <summary>
	/// Passes the flag to the twelve content buttons only; Button_Menu and Button_Background are
	/// left as they are, which is why Start enables Button_Menu on its own.
	/// </summary>
	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);

		Button_Layout.SetEnable(_enable);
		Button_RecipeStorage.SetEnable(_enable);
		Button_Collection.SetEnable(_enable);
		Button_Shop.SetEnable(_enable);
		Button_Myroom.SetEnable(_enable);
		Button_Village.SetEnable(_enable);
		Button_HeadHunting.SetEnable(_enable);
		Button_Friend.SetEnable(_enable);
		Button_Post.SetEnable(_enable);
		Button_Chat.SetEnable(_enable);
		Button_Notification.SetEnable(_enable);
		Button_ETC.SetEnable(_enable);
	}

	/// <summary>
	/// Touch test in canvas space. When enabled and visible, a hit on any of the fourteen listed
	/// buttons counts. Otherwise only the toggle button counts, so touches elsewhere go past the
	/// menu.
	/// </summary>
	public override bool IsIntersect(Vector2 _touchPosByCanvas)
	{
		bool result = false;

		if(IsEnable() && IsVisible())
		{
			for(int i=0; i<m_uiObjectList.Count; i++)
			{
				if(m_uiObjectList[i].IsIntersect(_touchPosByCanvas))
				{
					result = true;
					break;
				}
			}
		}
		else
		{
			result = Button_Menu.IsIntersect(_touchPosByCanvas);
		}

		return result;
	}

	/// <summary>
	/// Does nothing if already open. bOpenFinish_MenuBottom stays true during the open animation
	/// until onCompleteOpen resets it. Buttons are disabled first so taps during the tween are
	/// ignored. Any cook or distribution menu is closed. The arrow is flipped to x = 1 (initialize
	/// sets -1). Limits are applied immediately. CancelInvoke before Invoke restarts the 30-second
	/// auto-close timer instead of stacking a second one.
	/// </summary>
	public void Open()
	{
		if(m_isOpened == false)
		{
			Single.User.bOpenFinish_MenuBottom = true;

			m_isOpened = true;

			if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null)
			{
				Single.UIGlobal.m_pGlobalCanvas.m_GuideInfo.Close();
			}

			SetEnable(false);

			if(Single.UIRestaurant.IsOpenedCookMenu())
			{
				Single.UIRestaurant.CloseCookMenu();
			}

			Single.UIRestaurant.CloseDistributionMenu();

			LeanTween.scale(gameObject, Vector3.one, TIME_BY_OPEN).setEase(LeanTweenType.easeOutBack).setOnComplete(onCompleteOpen);

			Vector3 scale = m_arrowTransform.localScale;
			scale.x = 1;
			m_arrowTransform.localScale = scale;

			CheckLimitContent();
			Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.Close();


			CancelInvoke("CloseAuto");
			Invoke("CloseAuto",30f);
		}
	}

	/// <summary>
	/// Fired by Invoke 30 s after Open; Close cancels it when closing any other way.
	/// </summary>
	void CloseAuto()
	{
		Close();
	}

	/// <summary>
	/// No-op when already closed. Listeners come off before the shrink starts, so taps during the
	/// 0.132 s tween cannot select content. _dispatch travels through setOnCompleteParam to
	/// onCompleteClose; false suppresses the "close" event. Button_Menu keeps its listener because
	/// only initialize adds it.
	/// </summary>
	public void Close(bool _dispatch = true)
	{
		if(m_isOpened == true)
		{
			m_isOpened = false;
			LeanTween.cancel(Image_Background.gameObject);
			SetEnable(false);
			
			Button_Layout.RemoveEventListener("selected", onSelectedButton);
			Button_RecipeStorage.RemoveEventListener("selected", onSelectedButton);
			Button_Collection.RemoveEventListener("selected", onSelectedButton);
			Button_Shop.RemoveEventListener("selected", onSelectedButton);
			Button_Myroom.RemoveEventListener("selected", onSelectedButton);
			Button_Village.RemoveEventListener("selected", onSelectedButton);
			Button_HeadHunting.RemoveEventListener("selected", onSelectedButton);
			Button_Friend.RemoveEventListener("selected", onSelectedButton);
			Button_Post.RemoveEventListener("selected", onSelectedButton);
			Button_Chat.RemoveEventListener("selected", onSelectedButton);
			Button_Notification.RemoveEventListener("selected", onSelectedButton);
			Button_ETC.RemoveEventListener("selected", onSelectedButton);
			
			LeanTween.scale(gameObject, Vector3.zero, TIME_BY_CLOSE).setEase(LeanTweenType.linear).setOnComplete(onCompleteClose).setOnCompleteParam(_dispatch);

			CancelInvoke("CloseAuto");
		}

	}

	public bool IsOpened()
	{
		return m_isOpened;
	}

	/// <summary>
	/// Sets the arrow to x = -1 and hides it, and disables the content buttons. Only Button_Menu
	/// subscribes here; content buttons subscribe on each completed open.
	/// </summary>
	void initialize()
	{
		Vector3 scale = m_arrowTransform.localScale;
		scale.x = -1;
		m_arrowTransform.localScale = scale;

		m_arrowTransform.gameObject.SetActive(false);
		SetEnable(false);

		

		Button_Menu.AddEventListener("selected", onSelectedButton);
	}
	

	void onUpdate(float _value)
	{
	}

	/// <summary>
	/// Runs when the open tween ends. Adding listeners only here means content buttons cannot fire
	/// mid-animation. CheckLimitContent must follow SetEnable(true): that call enables all twelve
	/// buttons, and the limit check then disables the locked ones again. It also clears
	/// bOpenFinish_MenuBottom, which Open set.
	/// </summary>
	void onCompleteOpen()
	{
		m_isOpened = true;

		Button_Layout.AddEventListener("selected", onSelectedButton);
		Button_RecipeStorage.AddEventListener("selected", onSelectedButton);
		Button_Collection.AddEventListener("selected", onSelectedButton);
		Button_Shop.AddEventListener("selected", onSelectedButton);
		Button_Myroom.AddEventListener("selected", onSelectedButton);
		Button_Village.AddEventListener("selected", onSelectedButton);
		Button_HeadHunting.AddEventListener("selected", onSelectedButton);
		Button_Friend.AddEventListener("selected", onSelectedButton);
		Button_Post.AddEventListener("selected", onSelectedButton);
		Button_Chat.AddEventListener("selected", onSelectedButton);
		Button_Notification.AddEventListener("selected", onSelectedButton);
		Button_ETC.AddEventListener("selected", onSelectedButton);

		SetEnable(true);

		DispatchEvent(new BaseEvent("opened", gameObject));

		CheckLimitContent();

		Single.User.bOpenFinish_MenuBottom = false;
	}

	/// <summary>
	/// Re-applies the closed state after the shrink. The param is the bool from Close; if it is
	/// missing or not a bool, dispatch defaults to true.
	/// </summary>
	void onCompleteClose(object _param)
	{
		

		m_isOpened = false;
		SetEnable(false);

		bool dispatchCheck = true;

		if(_param != null && _param is bool)
		{
			dispatchCheck = (bool)_param;
		}

		if(dispatchCheck == true)
		{
			DispatchEvent(new BaseEvent("close", gameObject));
			Debug.Log("Close Right");
		}
	}

	/// <summary>
	/// Shared handler for every "selected" event. A tap is dropped in any of these cases: more than
	/// one touch is down; a panel or popup is open, unless the guide quest panel is open or its
	/// arrow is showing; the target has no DispatcherObject; or any prevent flag or the constant
	/// mode flag is set. The DispatcherObject is then compared with each button field to pick an
	/// event type. An empty type, such as a locked content button, dispatches nothing.
	/// </summary>
	void onSelectedButton(BaseEvent _event)
	{
		if (Input.touchCount > 1)
		{
			return;
		}

		if(Single.UIPanel != null)
		{
			if(Single.UIPanel.HasOpenedPanel() ||  Single.UIPanel.HasOpenedPopup())
			{
				GuideQuestPanel guideQuestPanel = Single.UIPanel.Get<GuideQuestPanel>();
				
				if (guideQuestPanel != null && (guideQuestPanel.IsOpened() || guideQuestPanel.Spine_ArrowForRestaurantObj.gameObject.activeSelf))
				{
				}
				else
				{
					return;
				}
			}
		} 

		DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

		if(dispatcher == null )
		{
			return;
		}	

		string type = string.Empty;

		if (Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE == true || Single.User.bLayoutPrevent == true || Single.User.bTownSignPrevent == true || Single.User.bWarpPrevent == true)
		{
			if (SelectServerSetting.m_ShowLog) Debug.Log("Pecori Mode");
			return;
		}

		// The toggle is ignored in TakeAPicture layer mode. A closed menu opens only when no
		// profile panel is open, while an open one always closes.
		if(LayerManager.Instance.GetLayerMode().Equals(LayerModeType.TakeAPicture) == false && dispatcher == Button_Menu)
		{
			if(m_isOpened == true)
			{
				Close();
			}
			else
			{
			   	if(Single.UIPanel.m_OpenProfilePanel == false)
				{
					Open();
				}
			}
		}
		else if(dispatcher == Button_Layout)
		{
			if (Single.User.bLayoutPrevent == true)
			{
				return;
			}
			// Content taps are re-checked against limits here, because Update refreshes the
			// enabled state only every few seconds.
			if (Single.User.IsPossibleContent(LimitType.LayoutMode) == LimitContentReturn.Success)
			{
				type = "main layout";
			}				
		}
		else if(dispatcher == Button_RecipeStorage)
		{
			if (Single.User.IsPossibleContent(LimitType.RecipeStore) == LimitContentReturn.Success)
			{
				type = "main menu recipe storage";
				
				if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
				{
					GAManager.Instance.LogMenu("Main Menu : Recipe Storage Menu");
				}
			}
		}
		else if(dispatcher == Button_Collection)
		{
			if (Single.User.IsPossibleContent(LimitType.Collection) == LimitContentReturn.Success)
			{
				type = "main menu collection";
				
				if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
				{
					GAManager.Instance.LogMenu("Main Menu : Collection Menu");
				}
			}
		}
		else if(dispatcher == Button_Shop)
		{
			type = "main shop";
			
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("Main Menu : Shop Menu");
			}
		}
		else if(dispatcher == Button_Myroom)
		{
			if (Single.User.bWarpPrevent == true)
			{
				return;
			}
			// Myroom, Village and Friend call RequestServing before their event is dispatched;
			// Village and Friend do so only after their limit check passes.
			Single.GameScene.RequestServing();
			type = "main menu myroom";
			
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("Main Menu : Myroom Menu");
			}
		}
		else if(dispatcher == Button_Village)
		{
			if (Single.User.bTownSignPrevent == true)
			{
				return;
			}
			if (Single.User.IsPossibleContent(LimitType.Town) == LimitContentReturn.Success)
			{
				Single.GameScene.RequestServing();
				type = "main village";
				
				if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
				{
					GAManager.Instance.LogMenu("Main Menu : Town Menu");
				}
			}
		}

		else if(dispatcher == Button_HeadHunting)
		{
			if (Single.User.IsPossibleContent(LimitType.Recruit) == LimitContentReturn.Success)
			{
				type = "main menu head hunting";
				
				if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
				{
					GAManager.Instance.LogMenu("Main Menu : Headhunting Menu");
				}
			}
		}
		else if(dispatcher == Button_Friend)
		{
			if (Single.User.IsPossibleContent(LimitType.Friend) == LimitContentReturn.Success)
			{
				Single.GameScene.RequestServing();
				type = "main friend";
				
				if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
				{
					GAManager.Instance.LogMenu("Main Menu : Friend Menu");
				}
			}
		}
		else if (dispatcher == Button_Post)
		{
			type = "main menu mail box";
			
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("Main Menu : Mailbox Menu");
			}
		}
		else if (dispatcher == Button_Chat)
		{
			type = "main menu chat";

			// Opening chat also records a quest entry of the chat-button type with ReferenceId 0
			// before the event is sent.
			GameProtocol.NSetQuestData newQuest = new NSetQuestData();
			newQuest.QuestType = (Int32)GameProtocol.QuestType.QuestTypeClickButtonTheChatting;
			newQuest.ReferenceId = 0;
			Single.User.AddQuestDataInfo(newQuest);
			
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("Main Menu : Chatting Menu");
			}
		}
		else if (dispatcher == Button_Notification)
		{
			type = "main menu notification";
			
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("Main Menu : Notice Menu");
			}
		}
		else if (dispatcher == Button_ETC)
		{
			type = "main etc";
			
			if (SelectServerSetting.m_ApplyGA && GAManager.Instance != null)
			{
				GAManager.Instance.LogMenu("Main Menu : Etc Menu");
			}
		}

		// type stays empty when no branch matched or a limit failed, so only successful selections
		// reach listeners.
		if(dispatcher != null && type != string.Empty)
		{
			DispatchEvent(new GameEvent(type, gameObject));
		}
	}



	/// <summary>
	/// Starts the icon animation only when the icon becomes visible and is not already animating,
	/// so repeated calls do not restart it; hiding it leaves the animation state alone.
	/// </summary>
	public void SetVisibleMailBoxNewIcon(bool visible)
	{
		MailBoxNewIcon.SetVisible(visible);

		if(visible && MailBoxNewIcon.IsAnimation() == false)
		{
			MailBoxNewIcon.PlayAnimation();
		}
	}

	/// <summary>
	/// Applies the same three-way rule to six buttons. On Success, the overlay is hidden and the
	/// button enabled. On LimitDate, the overlay shows table string 1010144. On any other result,
	/// the label shows "LV n" only when the limit info's ContentType equals the number paired with
	/// that button; otherwise it is blank. Example: Friend is locked, ContentType is 12 and
	/// LimitLevel is 15, so the overlay reads "LV 15" and the button is disabled.
	/// </summary>
	public void CheckLimitContent()
	{
		// Layout
		LimitContentReturn result = Single.User.IsPossibleContent(LimitType.LayoutMode);
		if (result == LimitContentReturn.Success)
		{
			m_LayoutDisable.SetActive(false);
			Button_Layout.SetEnable(true);
		}
		else
		{
			m_LayoutDisable.SetActive(true);
			Button_Layout.SetEnable(false);

			if (result == LimitContentReturn.LimitDate)
			{
				m_TextLayoutDisable.text = Single.Table.GetString(1010144);
			}
			else
			{
				NLimitInfo limitInfo = Single.User.GetLimitContentInfo(LimitType.LayoutMode);

				if (limitInfo.ContentType == 7)
				{
					m_TextLayoutDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
				}
				else
				{
					m_TextLayoutDisable.text = string.Empty;
				}
			}
		}

		// Recipe
		result = Single.User.IsPossibleContent(LimitType.RecipeStore);
		if (result == LimitContentReturn.Success)
		{
			m_RecipeStorageDisable.SetActive(false);
			Button_RecipeStorage.SetEnable(true);
		}
		else
		{
			m_RecipeStorageDisable.SetActive(true);
			Button_RecipeStorage.SetEnable(false);

			if (result == LimitContentReturn.LimitDate)
			{
				m_TextRecipeStorageDisable.text = Single.Table.GetString(1010144);
			}
			else
			{
				NLimitInfo limitInfo = Single.User.GetLimitContentInfo(LimitType.RecipeStore);

				if (limitInfo.ContentType == 9)
				{
					m_TextRecipeStorageDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
				}
				else
				{
					m_TextRecipeStorageDisable.text = string.Empty;
				}
			}
		}
		
		// Collection
		result = Single.User.IsPossibleContent(LimitType.Collection);
		if (result == LimitContentReturn.Success)
		{
			m_CollectionDisable.SetActive(false);
			Button_Collection.SetEnable(true);
		}
		else
		{
			m_CollectionDisable.SetActive(true);
			Button_Collection.SetEnable(false);
			
			if (result == LimitContentReturn.LimitDate)
			{
				m_TextCollectionDisable.text = Single.Table.GetString(1010144);
			}
			else
			{
				NLimitInfo limitInfo = Single.User.GetLimitContentInfo(LimitType.Collection);
				
				if (limitInfo.ContentType == 10)
				{
					m_TextCollectionDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
				}
				else
				{
					m_TextCollectionDisable.text = string.Empty;
				}
			}
		}

		// Headhunting
		result = Single.User.IsPossibleContent(LimitType.Recruit);
		if (result == LimitContentReturn.Success)
		{
			m_HeadHuntingDisable.SetActive(false);
			Button_HeadHunting.SetEnable(true);
		}
		else
		{
			m_HeadHuntingDisable.SetActive(true);
			Button_HeadHunting.SetEnable(false);

			if (result == LimitContentReturn.LimitDate)
			{
				m_TextHeadHuntingDisable.text = Single.Table.GetString(1010144);
			}
			else
			{
				NLimitInfo limitInfo = Single.User.GetLimitContentInfo(LimitType.Recruit);

				if (limitInfo.ContentType == 11)
				{
					m_TextHeadHuntingDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
				}
				else
				{
					m_TextHeadHuntingDisable.text = string.Empty;
				}
			}
		}
		// Friend
		result = Single.User.IsPossibleContent(LimitType.Friend);
		if (result == LimitContentReturn.Success)
		{
			m_FriendDisable.SetActive(false);
			Button_Friend.SetEnable(true);
		}
		else
		{
			m_FriendDisable.SetActive(true);
			Button_Friend.SetEnable(false);

			if (result == LimitContentReturn.LimitDate)
			{
				m_TextFriendDisable.text = Single.Table.GetString(1010144);
			}
			else
			{
				NLimitInfo limitInfo = Single.User.GetLimitContentInfo(LimitType.Friend);

				if (limitInfo.ContentType == 12)
				{
					m_TextFriendDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
				}
				else
				{
					m_TextFriendDisable.text = string.Empty;
				}
			}
		}
		// Town
		result = Single.User.IsPossibleContent(LimitType.Town);
		if (result == LimitContentReturn.Success)
		{
			m_VillageDisable.SetActive(false);
			Button_Village.SetEnable(true);
		}
		else
		{
			m_VillageDisable.SetActive(true);
			Button_Village.SetEnable(false);

			if (result == LimitContentReturn.LimitDate)
			{
				m_TextVillageDisable.text = Single.Table.GetString(1010144);
			}
			else
			{
				NLimitInfo limitInfo = Single.User.GetLimitContentInfo(LimitType.Town);

				if (limitInfo.ContentType == 13)
				{
					m_TextVillageDisable.text = string.Format("LV {0}", limitInfo.LimitLevel);
				}
				else
				{
					m_TextVillageDisable.text = string.Empty;
				}
			}
		}
	}
	// Limit Disable 버튼 클릭
	public void OnClickLayoutDisable()
	{
		// Lock overlay taps: date locks show message 1010146 and every other result shows 1010145,
		// so a Success result, if reached, still shows 1010145. The remaining handlers below
		// follow the same pattern.
		if (Single.User.IsPossibleContent(LimitType.LayoutMode) == LimitContentReturn.LimitDate)
		{
			Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);
		}
		else
		{
			Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);
		}
	}
	public void OnClickRecipeDisable()
	{
		if (Single.User.IsPossibleContent(LimitType.RecipeStore) == LimitContentReturn.LimitDate)
		{
			Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);
		}
		else
		{
			Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);
		}
	}
	public void OnClickCollectionDisable()
	{
		if (Single.User.IsPossibleContent(LimitType.Collection) == LimitContentReturn.LimitDate)
		{
			Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);
		}
		else
		{
			Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);
		}
	}
	public void OnClickQuestDisable()
	{
		if (Single.User.IsPossibleContent(LimitType.Quest) == LimitContentReturn.LimitDate)
		{
			Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);
		}
		else
		{
			Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);
		}
	}
	public void OnClickVillageDisable()
	{
		if (Single.User.IsPossibleContent(LimitType.Town) == LimitContentReturn.LimitDate)
		{
			Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);
		}
		else
		{
			Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);
		}
	}
	public void OnClickHeadHuntingDisable()
	{
		if (Single.User.IsPossibleContent(LimitType.Recruit) == LimitContentReturn.LimitDate)
		{
			Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);
		}
		else
		{
			Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);
		}
	}
	public void OnClickFriendDisable()
	{
		if (Single.User.IsPossibleContent(LimitType.Friend) == LimitContentReturn.LimitDate)
		{
			Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK);
		}
		else
		{
			Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK);
		}
	}

	
	
	/// <summary>
	/// Seconds accumulated between limit refreshes; it is not reset on close, so the first refresh
	/// after reopening can come early.
	/// </summary>
	float m_CurTime = 0f;
	float m_MaxTime = 3f;
	/// <summary>
	/// While open and not visiting a friend, adds frame time and calls CheckLimitContent once
	/// m_CurTime reaches m_MaxTime. Example: at 60 fps, 180 frames of about 0.0167 s reach 3 s, and
	/// the counter restarts at 0 rather than keeping the overshoot.
	/// </summary>
	void Update()
	{
		if (m_isOpened == true && Single.User.IsVisitFriend() == false)
		{
			m_CurTime += Time.deltaTime;
			if (m_CurTime >= m_MaxTime)
			{
				m_CurTime = 0f;
				CheckLimitContent();
			}
		}
	}
}
