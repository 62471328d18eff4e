/*
 * Shows one waiter slot in a profile list in one of three states: a slot that leads to friend
 * waiters, a locked or purchasable slot, or a waiter with its animated spine figure, level, skills
 * and badges. SetContent stores a WaiterInfo and normally calls RefreshUI. RefreshUI reads the
 * list panel's static current index to mark the selected slot. Press handling mirrors the chef
 * card: releases between 0.05 s and 1 s dispatch "selected", and holds past 1 s dispatch
 * "longpress". Buying a slot goes through a confirm box, a wait for pending server sends, an
 * expand request, and a completion handler that updates the user and refreshes the list.
 */
using System;
using Cook2;
using static Single;
using Cook2Network;

using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using GameProtocol;
using Spine.Unity;

public class ProfilePanelWaiterButton : BaseContent,
IPointerDownHandler,
IPointerUpHandler,
IPointerExitHandler
{
    /// <summary>
    /// Table string id for the message shown when the last slot is tapped; OnClick_BuySlot passes
    /// it to Table.GetString.
    /// </summary>
    private const uint MAX_SLOT		= 4090052;
	
	/// <summary>
	/// Slot data read by RefreshUI and the buy flow. List_Index, BuySlotCoast and CharacterUniqueId
	/// decide which state is drawn.
	/// </summary>
	public WaiterInfo m_WaiterInfo = null;

    private float TimePressStarted;
    private bool IsPointerDown;
    private bool LongPressTriggered;
    private Coroutine m_UpdateCoroutine;

    /// <summary>
    /// Clears the handle after stopping, so exit, up and long press can all call this in any order
    /// without stopping twice.
    /// </summary>
    private void StopUpdateCoroutine()
    {
        if (m_UpdateCoroutine != null)
        {
            StopCoroutine(m_UpdateCoroutine);
            m_UpdateCoroutine = null;
        }
    }

    public GameObject m_Image_Select;
    public SkeletonGraphic m_Character_Object;
    public GameObject m_Level_Root;
    public Text m_Text_Level;
    public Image[] m_Image_Skill; // 3개로 고정, Skill size는 sprite size를 가상으로 가지도록 함
    public GameObject m_Image_Genius; // 천재인 경우
    public GameObject m_Image_Friend; // 친구가 소유한 경우
    public Button m_Button_Buy_Slot; // slot 확장
    public Text m_Text_Buy_Slot_Label;
    public Text m_Text_Buy_Slot_Cost;
    public Image m_Image_Disable; // 잠긴 상태
    public Button m_Button_Friend_Slot; // 친구 slot 찾기

    #region Initialize

    public override void Awake()
    {
        base.Awake();

        // Both buttons are wired here rather than in RefreshUI. RefreshUI runs on every data
        // change and would stack duplicate listeners.
        m_Button_Buy_Slot.onClick.AddListener(OnClick_BuySlot);
        m_Text_Buy_Slot_Label.text = Table.GetString(1010065); // Text - expand slot
        m_Button_Friend_Slot.onClick.AddListener(OnClick_Friend);
    }

    #endregion

    #region Button Event

    public void OnPointerDown(PointerEventData eventData)
    {
        // Ignores a repeat down while held, so a second timing coroutine is not started over the
        // first handle.
        if (IsPointerDown == true)
            return;

        TimePressStarted = Time.time;
        IsPointerDown = true;
        LongPressTriggered = false;

        DispatchEvent(new ButtonEvent("button down", gameObject));

        m_UpdateCoroutine = StartCoroutine(CoroutineUpdate());
        LeanTween.scale(gameObject, Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        IsPointerDown = false;
        LongPressTriggered = false;

        DispatchEvent(new ButtonEvent("button exit", gameObject));
        StopUpdateCoroutine();
        LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        IsPointerDown = false;
        LongPressTriggered = false;
        DispatchEvent(new ButtonEvent("button up", gameObject));

        float pressTime = Time.time - TimePressStarted;

        // Example: a 0.3 s tap selects. After a long press, TimePressStarted is 0, so pressTime
        // equals Time.time. That is over a second by then, so no "selected" is sent.
        if (pressTime >= 0.05f && pressTime < 1f)
        {
            DispatchEvent(new BaseEvent("selected", gameObject));
        }

        StopUpdateCoroutine();
        LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }
    /// <summary>
    /// Finishes the hold from inside the coroutine, sending "button up" before "longpress". The
    /// state is reset so the later real pointer up is not taken as a tap.
    /// </summary>
    public void OnPointerLongPress()
    {
        IsPointerDown = false;
        LongPressTriggered = false;
        TimePressStarted = 0f;

        DispatchEvent(new ButtonEvent("button up", gameObject));

        DispatchEvent(new ButtonEvent("longpress", gameObject));

        StopUpdateCoroutine();
        LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }
    /// <summary>
    /// Polls the hold time each frame and fires the long press once more than one second has
    /// passed. It loops until StopUpdateCoroutine ends it.
    /// </summary>
    IEnumerator CoroutineUpdate()
    {
        while (true)
        {
            if (IsPointerDown == true && LongPressTriggered == false)
            {
                if (Time.time - TimePressStarted > 0.1f)
                {
                }

                if (Time.time - TimePressStarted > 1f)
                {
                    LongPressTriggered = true;
                    OnPointerLongPress();
                }
            }

            yield return null;
        }
    }

    #endregion

    #region Data Set
    /// <summary>
    /// With is_refresh_ui false, the data is stored without touching the UI, leaving RefreshUI to
    /// be called later.
    /// </summary>
    public void SetContent(WaiterInfo data, bool is_refresh_ui = true)
    {
        m_WaiterInfo = data;

        if (is_refresh_ui == true)
        {
            RefreshUI();
        }
    }
    #endregion

    #region SET UI
    public void SetSelect(bool is_select)
    {
        m_Image_Select.SetActive(is_select);
    }
    #endregion
    /// <summary>
    /// Resets the select marker, genius badge and friend-slot button first, then draws one of three
    /// states. The friend-slot state takes priority. Otherwise a positive cost or a
    /// CharacterUniqueId of 0 shows the locked or buy state. Only a slot with a character id and no
    /// cost draws the waiter.
    /// </summary>
    public void RefreshUI()
    {
        // 선택 상태 표시
        if (ProfileWaiterListPanel.m_CurrentIndex == m_WaiterInfo.List_Index)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }
        
        // 초기화
        m_Image_Genius.SetActive(false);
        m_Button_Friend_Slot.gameObject.SetActive(false);

        if (m_WaiterInfo.Is_Find_Friend_Button == true)
        {
            m_Level_Root.SetActive(false);

            for (int i = 0; i < m_Image_Skill.Length; i++)
            {
                m_Image_Skill[i].gameObject.SetActive(false);
            }

            m_Image_Friend.SetActive(false);
            m_Button_Buy_Slot.gameObject.SetActive(false);
            m_Image_Disable.gameObject.SetActive(true);
            m_Button_Friend_Slot.gameObject.SetActive(true);
        }
        else if (m_WaiterInfo.BuySlotCoast > 0 || m_WaiterInfo.CharacterUniqueId == 0)
        {
            // Buy slot or Locked
            m_Level_Root.SetActive(false);

            for (int i = 0; i < m_Image_Skill.Length; i++)
            {
                m_Image_Skill[i].gameObject.SetActive(false);
            }

            m_Image_Friend.SetActive(false);

            if (m_WaiterInfo.BuySlotCoast > 0)
            {
                m_Button_Buy_Slot.gameObject.SetActive(true);
                m_Text_Buy_Slot_Cost.text = string.Empty + m_WaiterInfo.BuySlotCoast;
                int maxIndex = Table.GetMaxWaiterSlotCount();
                // At the last slot index allowed by the table, the cost is replaced by a dash.
                // OnClick_BuySlot shows the MAX_SLOT message for that same index instead of
                // offering a purchase.
                if(m_WaiterInfo.List_Index == maxIndex)
                {
                    m_Text_Buy_Slot_Cost.text = "  -";
                }
            }
            else
            {
                m_Button_Buy_Slot.gameObject.SetActive(false);
            }

            m_Image_Disable.gameObject.SetActive(true);
            m_Character_Object.gameObject.SetActive(false);
        }
        else
        {
            // Character data
            CCharacterInfo characterInfo =
                Table.GetCharacterInfo(m_WaiterInfo.CharacterId);
            // A row with CharacterID 0 marks an unknown character. The spine setup is skipped, but
            // the level, skills and badges below are still drawn.
            if (characterInfo.CharacterID == 0)
            {
                if (SelectServerSetting.m_ShowLog == true)
                {
                    Debug.Log("CCharacterInfo is NULL - " + m_WaiterInfo.CharacterId);
                }
            }
            else
            {
                m_Character_Object.skeletonDataAsset = Resource.GetSkeleton(characterInfo.ResourcePath);
                if (m_Character_Object.skeletonDataAsset != null)
                {
                    m_Character_Object.gameObject.SetActive(true);
                    // Initialize(true) rebuilds the skeleton for the new asset before tracks are
                    // set. The animation loops on track 0, walking when IsDispose is set and
                    // idling otherwise.
                    m_Character_Object.Initialize(true);
                    if(m_WaiterInfo.IsDispose == true)
                    {
                        m_Character_Object.AnimationState.ClearTracks();
                        m_Character_Object.AnimationState.SetAnimation(0, "fl_walk", true);
                    }
                    else
                    {
                        m_Character_Object.AnimationState.ClearTracks();
                        m_Character_Object.AnimationState.SetAnimation(0, "fl_idle", true);
                    }
                }
            }

            // Ability 정보 (천재여부)
            WaiterData waiterData = Table.GetWaiterData(characterInfo.abilityID);
            // The genius badge depends on the waiter table row reached through the character's
            // abilityID; a missing row only writes a log line.
            if (waiterData == null)
            {
                if (SelectServerSetting.m_ShowLog == true)
                {
                    Debug.Log("Waiter Data is NULL!! - " + m_WaiterInfo.CharacterId);
                }

            }
            else if (waiterData.Genius == true)
            {
                m_Image_Genius.SetActive(true);
            }

            m_Level_Root.SetActive(true);

            m_Text_Level.text = string.Empty + m_WaiterInfo.Level;

            // Shows one icon per skill, up to the number of images, named by skill id; for
            // example, id 3 loads "Icon_skill_waiter_3". Extra images are hidden, and skills
            // beyond the image count are not shown.
            for (int i = 0; i < m_Image_Skill.Length; i++)
            {
                if (i < m_WaiterInfo.SkillList.Count)
                {
                    m_Image_Skill[i].gameObject.SetActive(true);
                    string spriteName = "Icon_skill_waiter_" + m_WaiterInfo.SkillList[i].Id;
                    m_Image_Skill[i].sprite = Resource.GetSprite(spriteName);
                }
                else
                {
                    m_Image_Skill[i].gameObject.SetActive(false);
                }
            }

            // A waiter owned by another user gets the friend badge and has its skill icons hidden
            // through UGUIExpansion.SetVisible. Indexes 0 to 2 are used directly, so m_Image_Skill
            // must hold at least three images.
            if (m_WaiterInfo.UserId != Single.User.ID)
            {
                m_Image_Friend.SetActive(true);

                // skill hide
                UGUIExpansion.SetVisible(m_Image_Skill[0], false);
                UGUIExpansion.SetVisible(m_Image_Skill[1], false);
                UGUIExpansion.SetVisible(m_Image_Skill[2], false);
            }
            else
            {
                m_Image_Friend.SetActive(false);

                // skill visible
                UGUIExpansion.SetVisible(m_Image_Skill[0], true);
                UGUIExpansion.SetVisible(m_Image_Skill[1], true);
                UGUIExpansion.SetVisible(m_Image_Skill[2], true);
            }

            m_Button_Buy_Slot.gameObject.SetActive(false);
            m_Image_Disable.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Tapping the last slot only shows the MAX_SLOT message. Otherwise the confirm text depends on
    /// rubies: too few gives a prompt naming the ruby currency, and enough gives one with the cost
    /// filled in. Both routes go to OnCallback_ClickBuySlot.
    /// </summary>
    private void OnClick_BuySlot()
    {
        int maxIndex = Table.GetMaxWaiterSlotCount();
        if (maxIndex == m_WaiterInfo.List_Index)
        {
			Single.UIRestaurant.OpenMessageBox (Table.GetString (MAX_SLOT), MESSAGE_BOX_TYPE.OK, null);
			return;
        }

        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        if (User.Ruby < m_WaiterInfo.BuySlotCoast)
        {
            // Buy Ruby
			string gooodsString = CKHard.GetGoodsString (GoodsType.Ruby);
            string desc_1 = StringUtility.ReplaceByParameter(Table.GetString(1010009), gooodsString);
            sb.Append(desc_1);
        }
        else
        {
            // Open
            string desc_2 = StringUtility.ReplaceByParameter(Table.GetString(4090007), m_WaiterInfo.BuySlotCoast.ToString());
            sb.Append(desc_2);
        }
        Single.UIRestaurant.OpenMessageBox(sb.ToString(), MESSAGE_BOX_TYPE.OK_CANCEL, OnCallback_ClickBuySlot);
    }
    /// <summary>
    /// Rubies are checked again after confirmation, and a shortfall opens the ruby shop tab instead
    /// of buying. On a purchase the loading panel opens first and pending serving data is sent. The
    /// coroutine then issues the expand request.
    /// </summary>
    private void OnCallback_ClickBuySlot(bool result)
    {
        if (result == true)
        {
            if (User.Ruby < m_WaiterInfo.BuySlotCoast)
            {
                Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby, null);
                return;
            }

            //OpenLoadingPanel
            Single.UIGlobal.OpenLoadingPanel();

            // Autofill Item 값 서버 전송
            Single.GameScene.RequestServing(false);

            StartCoroutine(CheckRequestBuyWaiterSlot());
        }
    }
    /// <summary>
    /// Waits until no server send is pending, so the expand request goes out after the serving
    /// request just queued. The listener is added before the request so the completion event cannot
    /// arrive unheard.
    /// </summary>
    private IEnumerator CheckRequestBuyWaiterSlot()
    {
        while (Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Web.GetServerSendCount() == 0)
        {
            // Add EventListener
            Web.AddEventListener("common web complete", onCompleteBuyWaiterSlot);

            // Requests one more slot at this slot's cost.
            Web.RequestExpandWaiterSlot(Web.GetProtocolSeq(), 1, m_WaiterInfo.BuySlotCoast);
        }
    }
    /// <summary>
    /// Closes the loading panel and removes the listener on both paths, so each purchase handles
    /// one completion. Only a parsed response with Result 0 updates the slot count and goods
    /// totals, refreshes the waiter list and shows the success message.
    /// </summary>
    private void onCompleteBuyWaiterSlot(BaseEvent _event)
    {
        // CloseLoadingPanel
        Single.UIGlobal.CloseLoadingPanel();

        // Result
        string result = Web.GetStringResultData(Cook2Network.PROTODEF.ExpandWaiterSlot);
        Res_ExpandWaiterSlot res = GameReceivePacket.ResponsePacketData<Res_ExpandWaiterSlot>(result);

        if (res == null || res.Result != 0 || string.IsNullOrEmpty(result))
        {
            // Remove Listener
            Web.RemoveEventListener("common web complete", onCompleteBuyWaiterSlot);
            return;
        }

        // Remove Listener
        Web.RemoveEventListener("common web complete", onCompleteBuyWaiterSlot);

        // Update count
        User.WaiterSlotCount = res.WaiterSlotCount;

        // 아이템 재화 개수 갱신
        CKGoodsUpdater updater = new CKGoodsUpdater();
        updater.TotalGoods(res.TotalGoods, false, false, false, false);

        // 스크롤 리스트 돌리기.
        ProfileWaiterListPanel.RefreshScrollList(true);

        // 창 띄우기
		Single.UIRestaurant.OpenMessageBox(4090008, MESSAGE_BOX_TYPE.OK, null);
    }
	private void OnClick_Friend()
	{
		Single.UIRestaurant.OpenMessageBox(4090003, MESSAGE_BOX_TYPE.OK_CANCEL, OnCallback_ClickFriend);
	}
	/// <summary>
	/// Confirming hands over to the list panel's friend UI, but only when the static panel instance
	/// exists.
	/// </summary>
	private void OnCallback_ClickFriend(bool result)
	{
		if( result == true )
		{
			if(ProfileWaiterListPanel.s_ProfileWaiterListPanel != null)
			{
				ProfileWaiterListPanel.s_ProfileWaiterListPanel.GotoFriendUI();
			}
		}
	}

    /// <summary>
    /// Clears the spine asset and tracks when disabled, so the figure stays empty until RefreshUI
    /// loads a skeleton again.
    /// </summary>
    private void OnDisable()
    {
        if (m_Character_Object != null)
        {
            m_Character_Object.gameObject.SetActive(false);
            m_Character_Object.skeletonDataAsset = null;
            if (m_Character_Object.AnimationState != null)
            {
                m_Character_Object.AnimationState.ClearTracks();
            }
        }
    }
}
