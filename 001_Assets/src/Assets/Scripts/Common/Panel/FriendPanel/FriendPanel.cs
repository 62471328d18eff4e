/*
 * Shows and manages the player's social lists: friends, newbie/teacher partners, pending requests
 * and bookmarks. It fetches each list from Single.Web, turns the server entries into
 * CUserFriendInfo records held by Single.User, and feeds sorted lists to FriendScrollRect and the
 * InfinityScrollView. Each server call made here follows one pattern: a coroutine waits until
 * Single.Web reports no outstanding sends, registers a handler on "common web complete" and sends;
 * the handler removes itself before acting. The shared m_WatingState field says which action the
 * next dialog answer or state-update reply belongs to, so it is set before each dialog or request.
 * Visits rebuild the friend's room and raise "friend visit"; slot rewards drive a Spine sequence.
 */
using GameProtocol;
using Cook2;
using Cook2Network;
using OneP.InfinityScrollView;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FriendPanel : BasePanel
{
    /// <summary>
    /// Records which apply event the code-entry warning panel raised; onApplyButton sets it from
    /// the event type just before branching on it, and nothing else reads it.
    /// </summary>
    enum WARING_PANEL_APPLY
    {
        FRIEND,
        NEWLEAF
    }

    /// <summary>
    /// Pending action held in m_WatingState. The dialog handlers and onCompleteUpdateSocialState
    /// switch on it, so a value must be stored before the dialog opens or the request is sent.
    /// REFUSE_FRIEND and REFUSE_NEWLEAF are entered when the user cancels an accept prompt. States
    /// without a case in those switches, such as UNABLE_MAKE_FRIEND or FRIEND_NO_CHECK_ALL, end
    /// with the warning panel simply dismissed.
    /// </summary>
    public enum WARNING_STATE
    {
        DEFAULT = 0,
        ACCEPT_FRIEND,
        ACCEPT_NEWLEAF,
        CANCEL_FRIEND,
        CANCEL_NEWLEAF,
        DELETE_FRIEND,
        SEND_ALL,
        APPLY_FRIEND,
        APPLY_LEAF,
        DISABLE_BOOKMARK_DUETO_FRIEND,
        DISABLE_BOOKMARK_DUETO_NEWLEAF,
        ADD_BOOKMARK,
        DELETE_BOOKMARK,
        APPLY_FRIEND_BY_CODE,
        APPLY_NEWLEAF_BY_CODE,
        REFUSE_FRIEND,
        REFUSE_NEWLEAF,
        FRIEND_SLOT_ADD,
        UNABLE_MAKE_FRIEND,
        UNABLE_MAKE_NEWLEAF,
        NO_APPLY_FRIEND_TO_TEACHER,
        FRIEND_NO_CHECK_ALL
    }

    /// <summary>
    /// Names of the reward animations: a member's ToString() is passed to Spine as the animation
    /// name, so members have to match the skeleton's animation names exactly. CompleteAnimation
    /// steps fl_start to fl_action to fl_loop.
    /// </summary>
    public enum FriendSpineUIState
    {
        fl_start,
        fl_loop,
        fl_action,
    }

    /// <summary>
    /// True while the ascending (up) sort arrow is the one shown; Open hides, and onCompleteClose
    /// restores, whichever arrow this flag selects.
    /// </summary>
    private bool bSortUp = true;
    /// <summary>
    /// Static handle to the panel, assigned in Awake; if more than one instance awakens, the last
    /// one is kept.
    /// </summary>
    public static FriendPanel m_FriendPanel;
    public BaseUIButton Button_SortDown;
    /// <summary>
    /// Set by onStartBringIn and cleared by onEndedBringIn. While it is set,
    /// onCompleteRequestGetSocialList runs the base bring-in, so the panel's entry is held back
    /// until the first list reply arrives.
    /// </summary>
    private bool bStartbringIn = false;
    public BaseUIButton Button_AnimationFriend;
    /// <summary>
    /// Category of the list being shown. onCompleteRequestGetSocialList, UpdateUserFriendList and
    /// FriendAllApply branch on it when replies arrive, so tab handlers set it before starting the
    /// request.
    /// </summary>
    private Cook2Network.SocialType m_SocialType = SocialType.Friend;
    private Cook2Network.SocialType m_FriendCurrentSocialType = SocialType.Friend;
    /// <summary>
    /// Pending dialog or request action; see WARNING_STATE. The confirmation flows share it, so a
    /// second flow started before a reply arrives replaces it.
    /// </summary>
    public WARNING_STATE m_WatingState = WARNING_STATE.ACCEPT_FRIEND;
    /// <summary>
    /// Tap gate for visits from the list. onSelectedButtons clears it when it starts a visit and
    /// ignores visit taps while it is false; only SetDelayFriendBtn and PreventDoubleClick set it
    /// back to true.
    /// </summary>
    private bool bDelayFriendVisitBtn = true;
    /// <summary>
    /// Local x of each sort toggle as laid out in the prefab, captured once in OnAwakeToExplicit.
    /// The waiting and bookmark tabs shift toggles by SORT_MOVE_POS_X from their current spot, so
    /// other paths first restore from this array to keep the shift from stacking.
    /// </summary>
    private float[] SORT_ORIGIN_POS_X;
    /// <summary>
    /// Original x of the up-sort arrow; the down arrow is placed at the same x whenever the layout
    /// is restored.
    /// </summary>
    private float SORT_UP_ORIGIN_POS_X;
    /// <summary>
    /// List behind the infinity scroll view. ResetFriendInfoScroll sizes the view from its count,
    /// ProcessBaloonObject shows the empty balloon from it, and GetFriendList exposes it. Many
    /// paths assign a new list object rather than editing this one.
    /// </summary>
    private List<CUserFriendInfo> m_FriendList = new List<CUserFriendInfo>();

    private bool m_OpenFirst = true;

    /// <summary>
    /// Item count saved by the last ResetFriendInfoScroll and returned by GetTotalItem; the initial
    /// 100 applies only before the first reset.
    /// </summary>
    private int m_TotalItem = 100;
    public FriendScrollRect ScrollRect_Friend;

    public BaseUIButton Button_SortUp;
    public BaseUIButton Button_FriendAddParent;
    public BaseUIButton Button_FriendAdd;
    public BaseUIButton Button_FriendAllSend;
    public BaseUIButton Button_FriendCodeEnter;
    public BaseUIButton Button_Search;

    public BaseUIButton Button_SocialTwitter;
    public BaseUIButton Button_SocialLine;

    public Button m_ButtonDetail;

    public Transform m_backgroundTransform;
    public Transform m_arrowTransform;

    /// <summary>
    /// True after the open tween completes and false after the close tween completes; it stays
    /// unchanged while a tween is running.
    /// </summary>
    private bool m_isOpened;
    private const float POS_ORIGIN_X_LIKE = 154f;
    private const float POS_ORIGIN_X_LV = 264f;

    public ToggleButtonGroup ToggleGroup_Sort;
    public GameObject FriendCount;
    public GameObject NewLeafCount;

    const uint STRING_FRIEND_APPLY_CANCELED = 10010072U;

    const int TITLE_COIN = 0;
    const int TITLE_EXP = 1;
    const int TITLE_GACHAPOINT = 2;
    const int TITLE_ITEM = 3;
    const int TITLE_RECIPE = 4;
    const int TITLE_RUBY = 5;

    public Text Text_FriendSearchWords;
    public Text Text_FriendCount;
    public Text Text_FriendMaxCount;
    public Text Text_NewLeafCount;
    public Text Text_NewLeafMaxCount;
    public ToggleButtonGroup ToggleGroup_Friend;
    /// <summary>
    /// Entries sent by the apply-all flows. FriendAllApply and TeacherAndStudentRelationshipEnd
    /// refill it, and ChangeSendAllList reads it after the reply to know which users were actually
    /// sent.
    /// </summary>
    private List<NSocialStateData> _sendinfolist;
    /// <summary>
    /// Snapshot of Single.User.m_pFriendAppliyChecked taken by FriendAllApply; the SEND_ALL and
    /// NO_APPLY_FRIEND_TO_TEACHER replies rewrite the sent users from it.
    /// </summary>
    private List<CUserFriendInfo> _allinfolist;
    /// <summary>
    /// False while the panel is brought in and true once it has been dismissed; onEventWarningPanel
    /// copies the scroll selection into Single.User only while this is false.
    /// </summary>
    public bool bVisitFriendRoom;
    public Image Image_Sort;

    const uint STRING_UNABLE_MAKE_NEWLEAF = 10010012U;
    const uint STRING_UNABLE_MAKE_FRIEND = 10010006U;

    const uint STRING_INDEX_NO_LIST = 1010035;

    const uint STRING_ACCEPT_FRIEND_APPLY = 10010004U;
    const uint STRING_ACCEPT_NEWLEAF_APPLY = 10010005U;
    const uint STRING_DIABLE_BOOKMARK_DUE_TO_ALREADY_FRIEND = 10010017;
    const uint STRING_DIABLE_BOOKMARK_DUE_TO_ALREADY_NEWLEAF = 10010018;
    const uint STRING_ALREADY_TOO_MANY = 6010013;
    const uint STRING_CANCEL_NEWLEAF = 10010003U;
    const uint STRING_CANCEL_FRIEND = 10010002U;
    const uint STRING_FRIEND_APPLY = 10010000U;
    const uint STRING_NEWLEAF_APPLY = 10010001U;
    const uint STRING_FRIEND_CODE_INPUT = 10010019U;

    const uint STRING_FIRST_FRIEND_SEARCH = 10010022U;
    const uint STRING_NEXT_FRIEND_SEARCH = 10010023U;
    const uint STRING_FIRST_LEAF_SEARCH = 10010024U;
    const uint STRING_NEXT_LEAF_SEARCH = 10010025U;
    const uint STRING_FRIEND_SLOT_ADD = 10010027U;
    const uint STRING_CHECKED_FRIEND_APPLY = 10010020U;
    const uint STRING_CHECKED_NEWLEAF_APPLY = 10010021U;
    const uint STRING_FRIEND_CHECK_ALL_APPLY = 10010023U;
    const uint STRING_FRIEND_NO_CHECK_ALL = 10010051U;
    const uint STRING_FRIEND_DELETE = 10010028U;
    const uint STRING_WELL_SEND_APPLY = 10010029U;
    const uint STRING_FRIEND_APPLY_TO_TEACHER = 10010026U;
    const uint STRING_FRIEND_NO_APPLY_TO_TEACHER = 10010050U;
    const uint STRING_ENABLE_TWITTER_BY_MY_RESTAURANT = 10030031U;
    const uint STRING_ENABLE_LINE_BY_MY_RESTAURANT = 10030033U;
    const uint STRING_LINE_MESSAGE = 10030032U;



    public GameObject m_ObjectBaloon;

    /// <summary>
    /// Friend whose slot reward is being claimed; its Slot tells the reward reply which entry to
    /// remove from the user's slot reward list.
    /// </summary>
    private CUserFriendInfo m_RewardedFriendInfo;

    /// <summary>
    /// Child panels built lazily through the properties below on first access.
    /// </summary>
    private FriendWarningPanel m_Panel_Warning;
    private FriendRewardPanel m_Panel_FriendReward;
    private FriendDetailPanel m_FriendDetailPanel;

    public Text Text_NoList;

    public SpineUI Spine_AnimationFriend;
    public Text Text_MiddleWord;
    private SkeletonGraphic m_graphic;
    public FriendSpineUIState m_SpineUIState = FriendSpineUIState.fl_start;

    private WARING_PANEL_APPLY m_Warning_Panel_Apply = WARING_PANEL_APPLY.FRIEND;

    public InfinityScrollView m_ScrollView;
    /// <summary>
    /// Target of the Process* entry points (accept, refuse, delete, bookmark delete). Their
    /// Request* callbacks read its FriendUID after the message box answers, and the DELETE_FRIEND
    /// reply on the friend tab removes this UID locally.
    /// </summary>
    private CUserFriendInfo m_FriendInfo;
    public Scrollbar m_ScrollBar;

    /// <summary>
    /// First access builds the panel from its prefab through Create and sets Parent to this panel.
    /// OpenLeafApply and RequestAddBookMark move it up to this panel's parent, and several confirm
    /// cases in onEventWarningPanel set Parent back.
    /// </summary>
    public FriendWarningPanel Panel_Warning
    {
        get
        {
            if (null == m_Panel_Warning)
            {
                m_Panel_Warning = Create<FriendWarningPanel>("Panel_FriendWarning");
                m_Panel_Warning.Parent = gameObject.transform;
            }
            return m_Panel_Warning;
        }
    }
    /// <summary>
    /// Built on first access like Panel_Warning, but without setting Parent afterwards; Create has
    /// already attached it under this panel.
    /// </summary>
    public FriendRewardPanel Panel_FriendReward
    {
        get
        {
            if (null == m_Panel_FriendReward)
            {
                m_Panel_FriendReward = Create<FriendRewardPanel>("Panel_FriendReward");
            }
            return m_Panel_FriendReward;
        }
    }

    /// <summary>
    /// Built on first access. Because onStartDismiss reads this property, dismissing the friend
    /// panel creates the detail panel even if it was never opened.
    /// </summary>
    public FriendDetailPanel FriendDetailPanel
    {
        get
        {
            if (null == m_FriendDetailPanel)
            {
                m_FriendDetailPanel = Create<FriendDetailPanel>("FriendPanel_detail");
            }

            return m_FriendDetailPanel;
        }
    }

    /// <summary>
    /// Static flag, shared by every FriendPanel: true from the moment a social-list request is sent
    /// until its reply handler runs. onChangeCategory drops tab changes and onStartBringIn skips
    /// its request while it is set.
    /// </summary>
    public static bool bCallServer = false;
    public static NWaiterInfo TempWaiterInfo = new NWaiterInfo();

    /// <summary>
    /// Runs the one-time explicit setup, turns bBaseAction off so the list reply can trigger the
    /// base bring-in itself, hides the scroll view until data is loaded and hooks the detail
    /// button.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        OnAwakeToExplicit();

        bBaseAction = false;

        m_FriendPanel = this;

        m_ScrollView.gameObject.SetActive(false);
        // Placeholder row count; ResetFriendInfoScroll calls Setup again with the row count of the
        // real list.
        m_ScrollView.Setup(200);

        m_ButtonDetail.onClick.AddListener(OnClickDetailButton);

        // A handle size of 0 here matches the per-frame reset in LateUpdate.
        if (m_ScrollBar != null)
            m_ScrollBar.size = 0f;

        if (m_ObjectBaloon != null)
            m_ObjectBaloon.SetActive(false);


    }

    /// <summary>
    /// Passes the enable state to each optional child control; the null checks let a prefab leave
    /// any of them unassigned.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        if (ScrollRect_Friend != null)
            ScrollRect_Friend.SetEnable(_enable);
        if (ToggleGroup_Friend != null)
            ToggleGroup_Friend.SetEnable(_enable);

        if (Button_SortUp != null)
            Button_SortUp.SetEnable(_enable);
        if (Button_SortDown != null)
            Button_SortDown.SetEnable(_enable);
        if (Button_FriendAdd != null)
            Button_FriendAdd.SetEnable(_enable);
        if (Button_FriendAllSend != null)
            Button_FriendAllSend.SetEnable(_enable);
        if (Button_FriendCodeEnter != null)
            Button_FriendCodeEnter.SetEnable(_enable);
        if (Button_Search != null)
            Button_Search.SetEnable(_enable);
        if (Button_AnimationFriend != null)
            Button_AnimationFriend.SetEnable(_enable);

        if (Button_SocialTwitter != null)
            Button_SocialTwitter.SetEnable(_enable);
        if (Button_SocialLine != null)
            Button_SocialLine.SetEnable(_enable);
    }
    /// <summary>
    /// The mask image follows the panel's visibility.
    /// </summary>
    public override void SetVisible(bool _visible)
    {
        base.SetVisible(_visible);
        if (Image_Mask != null)
            Image_Mask.gameObject.SetActive(_visible);
    }

    bool m_bIsInitialize = false;
    /// <summary>
    /// Idempotent setup: m_bIsInitialize makes second and later calls return at once. It needs
    /// ToggleGroup_Sort, Button_SortUp and the four count texts assigned, since none of them is
    /// null-checked here.
    /// </summary>
    public override void OnAwakeToExplicit()
    {
        if (m_bIsInitialize)
            return;
        m_bIsInitialize = true;

        _sendinfolist = new List<NSocialStateData>();
        _allinfolist = new List<CUserFriendInfo>();
        Text_FriendCount.text = string.Empty;
        Text_FriendMaxCount.text = string.Empty;
        Text_NewLeafCount.text = string.Empty;
        Text_NewLeafMaxCount.text = string.Empty;

        // One slot per sort toggle, indexed the same as ToggleGroup_Sort.ToggleButtonList so the
        // restore loops can pair them by index.
        SORT_ORIGIN_POS_X = new float[ToggleGroup_Sort.ToggleButtonList.Length];

        for (int i = 0; i < ToggleGroup_Sort.ToggleButtonList.Length; i++)
        {
            SORT_ORIGIN_POS_X[i] = ToggleGroup_Sort.ToggleButtonList[i].transform.localPosition.x;
        }

        Vector3 tempvecter3 = Button_SortUp.transform.localPosition;
        // Only the up arrow's x is stored; both arrows are placed at this x when the layout is
        // restored.
        SORT_UP_ORIGIN_POS_X = tempvecter3.x;
    }

    public void SetSocialType(Cook2Network.SocialType _type)
    {
        m_SocialType = _type;
    }

    public SocialType GetSocialType()
    {
        return m_SocialType;
    }

    /// <summary>
    /// Kept beside m_SocialType and set by the same tab paths, except the bookmark branch of
    /// onChangeCategory, which changes only m_SocialType.
    /// </summary>
    public void SetCurrentFriendSocialType(SocialType _type)
    {
        m_FriendCurrentSocialType = _type;
    }

    public SocialType GetCurrentFriendSocialType()
    {
        return m_FriendCurrentSocialType;
    }

    /// <summary>
    /// Unregisters the sort-arrow and toggle-group handlers that Initialize added, before the base
    /// teardown runs.
    /// </summary>
    public override void OnDestroy()
    {
        Button_SortUp.RemoveEventListener("selected", onSelectedSort);
        Button_SortDown.RemoveEventListener("selected", onSelectedSort);
        ToggleGroup_Friend.RemoveEventListener("change", onChangeCategory);
        ToggleGroup_Sort.RemoveEventListener("change", onChangeSortToggle);
        base.OnDestroy();
    }
    #region ### 친구 소셜 리스트 정보 ###

    /// <summary>
    /// Starts the friend-list request on Single.Web's coroutine host rather than on this component.
    /// No loading panel is opened and m_SocialType is left as it is, so the reply is displayed
    /// according to whichever category is current.
    /// </summary>
    public void RequestFriendList()
    {
        Single.Web.StartCoroutine(CheckRequestGetSocialList((int)Cook2Network.SocialType.Friend));
    }

    /// <summary>
    /// Tab handler for ToggleGroup_Friend. Ignored unless the panel is opened; it hides the
    /// balloon, then drops the change if a list request is in flight. Otherwise it clears counts
    /// and the list, restores sort-control layout, and per tab sets sort defaults, visible toggles
    /// and m_SocialType before starting the matching list request; onCompleteRequestGetSocialList
    /// fills the list later.
    /// </summary>
    void onChangeCategory(BaseEvent _event)
    {
        if (!IsOpened())
            return;

        m_ObjectBaloon.SetActive(false);

        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("onchangeCategory");
        }
        // While a list request is in flight the tab change is dropped; the pending reply is still
        // shown according to m_SocialType.
        if (bCallServer)
            return;
        Text_FriendCount.text = string.Empty;
        Text_FriendMaxCount.text = string.Empty;
        Text_NewLeafCount.text = string.Empty;
        Text_NewLeafMaxCount.text = string.Empty;

        // The per-tab work below runs only when the event target is a DispatcherObject; otherwise
        // the panel is left cleared.
        DispatcherObject _obj = _event.GetTarget() as DispatcherObject;

        ScrollRect_Friend.SetItemList(null, CFriendToggleType.FRIEND);
        ScrollRect_Friend.bSearchButtonPressed = false;

        // The selected index is later cast straight to CFriendToggleType, so the toggle order in
        // the group has to match that enum's order.
        int toggleIndex = ToggleGroup_Friend.GetSelectedIndex();
        ToggleGroup_Friend.SetSelectedOn(toggleIndex);

        FriendCount.SetActive(false);
        NewLeafCount.SetActive(false);
        m_ButtonDetail.gameObject.SetActive(false);

        // Undoes any shift left by the waiting or bookmark tab before the new tab decides whether
        // to shift again.
        for (int i = 0; i < ToggleGroup_Sort.ToggleButtonList.Length; i++)
        {
            Vector3 temp = ToggleGroup_Sort.ToggleButtonList[i].transform.localPosition;
            temp.x = SORT_ORIGIN_POS_X[i];
            ToggleGroup_Sort.ToggleButtonList[i].transform.localPosition = temp;
        }
        Button_SortUp.transform.localPosition = new Vector3(SORT_UP_ORIGIN_POS_X, Button_SortUp.transform.localPosition.y, Button_SortUp.transform.localPosition.z);
        // The down arrow takes the up arrow's position so the two occupy the same spot.
        Button_SortDown.transform.localPosition = new Vector3(SORT_UP_ORIGIN_POS_X, Button_SortUp.transform.localPosition.y, Button_SortUp.transform.localPosition.z);

        if (_obj != null)
        {
            ScrollRect_Friend.m_FriendToggleType = (CFriendToggleType)toggleIndex;

            if (SelectServerSetting.m_ShowLog)
            {
                Debug.Log(toggleIndex);
            }

            Button_FriendAdd.gameObject.SetActive(false);

            switch (ScrollRect_Friend.m_FriendToggleType)
            {
                case CFriendToggleType.FRIEND:
                    // Friend tab: sort toggle 0 with FRIEND_REGISTRATION order, and toggles 0 and
                    // 3, hidden by the waiting and bookmark tabs, are shown again.
                    ToggleGroup_Sort.SetSelectedIndex(0, false);
                    ScrollRect_Friend.m_ToggleSort = FriendScrollRect.TOGGLE_SORT.FRIEND_REGISTRATION;
                    ToggleGroup_Sort.ToggleButtonList[0].gameObject.SetActive(true);
                    ToggleGroup_Sort.ToggleButtonList[3].gameObject.SetActive(true);
                    Button_FriendAdd.gameObject.SetActive(true);
                    m_SocialType = SocialType.Friend;
                    m_FriendCurrentSocialType = SocialType.Friend;
                    Single.UIGlobal.OpenLoadingPanel();
                    StartCoroutine(CheckRequestGetSocialList((int)Cook2Network.SocialType.Friend));
                    break;

                case CFriendToggleType.LEAF:
                    // Level 15 is the split between the Teacher side (15 and above) and the
                    // Disciple side (below) of the newbie relationship. UpdateUserFriendList, the
                    // apply and accept replies and several list builders use the same threshold,
                    // so they need to change together.
                    if (Single.User.Level >= 15)
                    {
                        m_SocialType = SocialType.Newbie;
                        m_FriendCurrentSocialType = SocialType.Newbie;
                        List<CUserFriendInfo> teacherList = Single.User.GetFriendInfoListByAcceptState(CFriendType.Teacher, CFriendAcceptState.Accepted);
                        ScrollRect_Friend.SortKind(teacherList);
                        Single.UIGlobal.OpenLoadingPanel();
                        StartCoroutine(CheckRequestGetSocialList((int)Cook2Network.SocialType.Newbie));
                        Text_FriendSearchWords.text = string.Empty;

                    }
                    else
                    {
                        m_SocialType = SocialType.Newbie;
                        m_FriendCurrentSocialType = SocialType.Newbie;
                        Single.UIGlobal.OpenLoadingPanel();
                        StartCoroutine(CheckRequestGetSocialList((int)Cook2Network.SocialType.Newbie));
                    }
                    // The search prompt is set to the first newbie-search wording on either side
                    // of the level split.
                    Single.UIRestaurant.m_WarningMessage = WarningMessageText.FIRST_LEAF_SEARCH;
                    break;

                // Waiting tab: sort toggle 2 with LEVEL order; toggles move by SORT_MOVE_POS_X and
                // the arrows by SORT_UP_MOVE_POS_X from their restored origin, so a toggle
                // restored at x 50 goes to -50 and an arrow at 300 goes to 100. SocialType.Empty
                // requests the pending-request list.
                case CFriendToggleType.WAITING:
                    ToggleGroup_Sort.SetSelectedIndex(2, false);
                    ScrollRect_Friend.m_ToggleSort = FriendScrollRect.TOGGLE_SORT.LEVEL;

                    for (int i = 0; i < ToggleGroup_Sort.ToggleButtonList.Length; i++)
                    {
                        Vector3 _pos = ToggleGroup_Sort.ToggleButtonList[i].transform.localPosition;
                        _pos.x += SORT_MOVE_POS_X;
                        ToggleGroup_Sort.ToggleButtonList[i].transform.localPosition = _pos;
                    }

                    Vector3 temp4 = Button_SortUp.transform.localPosition;
                    temp4.x += SORT_UP_MOVE_POS_X;
                    // The up arrow's shifted position is copied to the down arrow so both sit on
                    // the same spot.
                    Button_SortDown.transform.localPosition = Button_SortUp.transform.localPosition = temp4;

                    // Toggles 0 and 3 are hidden on this tab; the friend tab and DefaultSorting
                    // show them again.
                    ToggleGroup_Sort.ToggleButtonList[0].gameObject.SetActive(false);
                    ToggleGroup_Sort.ToggleButtonList[3].gameObject.SetActive(false);

                    m_SocialType = SocialType.Empty;
                    m_FriendCurrentSocialType = SocialType.Empty;
                    FriendCount.SetActive(false);
                    NewLeafCount.SetActive(false);
                    Single.UIGlobal.OpenLoadingPanel();
                    StartCoroutine(CheckRequestGetSocialList((int)Cook2Network.SocialType.Empty));
                    break;

                // Bookmark tab: same layout shift and hidden toggles as the waiting tab;
                // m_FriendCurrentSocialType keeps its previous value here.
                case CFriendToggleType.BOOKMARK:

                    ScrollRect_Friend.bSearchButtonPressed = true;

                    ToggleGroup_Sort.SetSelectedIndex(2, false);

                    ScrollRect_Friend.m_ToggleSort = FriendScrollRect.TOGGLE_SORT.LEVEL;

                    for (int i = 0; i < ToggleGroup_Sort.ToggleButtonList.Length; i++)
                    {
                        Vector3 _pos = ToggleGroup_Sort.ToggleButtonList[i].transform.localPosition;
                        _pos.x += SORT_MOVE_POS_X;
                        ToggleGroup_Sort.ToggleButtonList[i].transform.localPosition = _pos;
                    }
                    Vector3 temp9 = Button_SortUp.transform.localPosition;
                    temp9.x += SORT_UP_MOVE_POS_X;
                    Button_SortDown.transform.localPosition = Button_SortUp.transform.localPosition = temp9;

                    ToggleGroup_Sort.ToggleButtonList[0].gameObject.SetActive(false);
                    ToggleGroup_Sort.ToggleButtonList[3].gameObject.SetActive(false);

                    FriendCount.SetActive(false);
                    NewLeafCount.SetActive(false);

                    m_SocialType = SocialType.Bookmark;
                    Single.UIGlobal.OpenLoadingPanel();
                    StartCoroutine(CheckRequestGetSocialList((int)Cook2Network.SocialType.Bookmark));
                    break;
                default:
                    break;

            }
        }
    }

    /// <summary>
    /// Sort-key handler. Direction is reset to ascending first, so choosing a key always starts
    /// ascending. The toggle index is cast to FriendScrollRect.TOGGLE_SORT, so toggle order has to
    /// follow that enum; SortBySortButtons then rebuilds the current tab from local data.
    /// </summary>
    void onChangeSortToggle(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("onChangeSortToggle");
        }
        DefaultUpAndDownSort();

        int toggleIndex = ToggleGroup_Sort.GetSelectedIndex();
        ToggleGroup_Sort.SetSelectedOn(toggleIndex);

        ScrollRect_Friend.m_ToggleSort = (FriendScrollRect.TOGGLE_SORT)toggleIndex;
        SortBySortButtons();
    }

    /// <summary>
    /// Sort-direction handler. One arrow is visible at a time: tapping the up arrow switches to
    /// DOWN order and shows the down arrow, tapping the down arrow switches back, and bSortUp
    /// records which arrow is showing. The button is identified by comparing the DispatcherObject
    /// component with the button fields.
    /// </summary>
    void onSelectedSort(BaseEvent _event)
    {
        DispatcherObject _obj = (_event.GetTarget() as UnityEngine.GameObject).GetComponent<DispatcherObject>();
        if (_obj != null)
        {
            if (_obj == Button_SortUp)
            {
                bSortUp = false;
                Button_SortUp.gameObject.SetActive(false);
                Button_SortDown.gameObject.SetActive(true);
                ScrollRect_Friend.m_ToggleUpAndDown = FriendScrollRect.TOGGLE_UP_AND_DOWN.DOWN;
                SortBySortButtons();
            }

            else if (_obj == Button_SortDown)
            {
                bSortUp = true;
                Button_SortUp.gameObject.SetActive(true);
                Button_SortDown.gameObject.SetActive(false);
                ScrollRect_Friend.m_ToggleUpAndDown = FriendScrollRect.TOGGLE_UP_AND_DOWN.UP;
                SortBySortButtons();
            }
        }
    }
    #endregion

    /// <summary>
    /// Background x when collapsed and when expanded; onCompleteOpen and onCompleteClose snap to
    /// these exact values after their tweens.
    /// </summary>
    const float POSITION_X_BY_CLOSE = -914f;
    const float POSITION_X_BY_OPEN = -510f;

    /// <summary>
    /// Arrow z rotation in degrees for the collapsed and expanded states.
    /// </summary>
    const float ROTATE_Z_BY_CLOSE = 180f;
    const float ROTATE_Z_BY_OPEN = 0f;

    /// <summary>
    /// Tween durations in seconds: 0.35 to open and 0.25 to close.
    /// </summary>
    const float TIME_BY_OPEN = .35f;
    const float TIME_BY_CLOSE = .25f;

    const float REDUCE_SIZE_X = 280f;
    const float ORIGIN_SIZE_X = 481f;
    /// <summary>
    /// Offsets for the waiting and bookmark tabs: sort toggles move by -100 and the sort arrows by
    /// -200 on local x.
    /// </summary>
    const float SORT_MOVE_POS_X = -100f;
    const float SORT_UP_MOVE_POS_X = -200f;

    void onUpdate(float _value)
    {
        float lengthOfPosX = Mathf.Abs(POSITION_X_BY_CLOSE) - Mathf.Abs(POSITION_X_BY_OPEN);

        var pos = m_backgroundTransform.localPosition;
        pos.x = POSITION_X_BY_CLOSE - (lengthOfPosX * _value);
        m_backgroundTransform.localPosition = pos;

        var rot = m_arrowTransform.rotation.eulerAngles;
        rot.z = ROTATE_Z_BY_CLOSE - (ROTATE_Z_BY_CLOSE * _value);
        m_arrowTransform.rotation = Quaternion.Euler(rot);
    }

    /// <summary>
    /// No effect while m_isOpened is true. Hides whichever sort arrow is showing and starts the
    /// open tween; m_isOpened turns true only in onCompleteOpen when the tween finishes.
    /// </summary>
    public void Open()
    {
        if (!m_isOpened)
        {
            if (bSortUp)
            {
                Button_SortUp.gameObject.SetActive(false);
            }
            else
            {
                Button_SortDown.gameObject.SetActive(false);
            }
            LeanTween.value(gameObject, POSITION_X_BY_CLOSE, POSITION_X_BY_OPEN, TIME_BY_OPEN).setEase(LeanTweenType.linear).setOnUpdate(onUpdate).setOnComplete(onCompleteOpen);
        }
    }

    /// <summary>
    /// End of the open tween: marks the panel opened, shows the sort toggles, snaps background and
    /// arrow to the exact open pose, then raises "opened" for listeners.
    /// </summary>
    void onCompleteOpen()
    {
        m_isOpened = true;
        SetSortKindEnable(true);
        var pos = m_backgroundTransform.localPosition;
        pos.x = POSITION_X_BY_OPEN;
        m_backgroundTransform.localPosition = pos;

        var rot = m_arrowTransform.rotation.eulerAngles;
        rot.z = ROTATE_Z_BY_OPEN;
        m_arrowTransform.rotation = Quaternion.Euler(rot);

        DispatchEvent(new BaseEvent("opened", gameObject));
    }

    /// <summary>
    /// Hides the sort toggles at once, cancels tweens on the background object, then tweens toward
    /// the closed position; the state flips in onCompleteClose.
    /// </summary>
    public void Close()
    {
        SetSortKindEnable(false);
        LeanTween.cancel(m_backgroundTransform.gameObject);
        LeanTween.value(gameObject, POSITION_X_BY_OPEN, POSITION_X_BY_CLOSE, TIME_BY_CLOSE).setEase(LeanTweenType.linear).setOnUpdate(onUpdate).setOnComplete(onCompleteClose);
    }

    void SetSortKindEnable(bool _enable)
    {
        for (int i = 0; i < ToggleGroup_Sort.ToggleButtonList.Length; i++)
        {
            ToggleGroup_Sort.ToggleButtonList[i].gameObject.SetActive(_enable);
        }
    }

    /// <summary>
    /// End of the close tween: marks the panel closed, shows the sort arrow that bSortUp selects,
    /// and snaps background and arrow to the closed pose.
    /// </summary>
    void onCompleteClose()
    {
        m_isOpened = false;
        if (bSortUp)
        {
            Button_SortUp.gameObject.SetActive(true);
        }
        else
        {
            Button_SortDown.gameObject.SetActive(true);
        }
        var pos = m_backgroundTransform.localPosition;
        pos.x = POSITION_X_BY_CLOSE;
        m_backgroundTransform.localPosition = pos;

        var rot = m_arrowTransform.rotation.eulerAngles;
        rot.z = ROTATE_Z_BY_CLOSE;
        m_arrowTransform.rotation = Quaternion.Euler(rot);

    }

    /// <summary>
    /// Hooks the warning-panel apply events, the sort arrows, the add buttons, the scroll-rect
    /// events and both toggle groups, then runs the base initialization.
    /// </summary>
    protected override void Initialize()
    {
        Panel_Warning.AddEventListener("apply friend", onApplyButton);
        Panel_Warning.AddEventListener("apply newleaf", onApplyButton);

        Button_SortUp.AddEventListener("selected", onSelectedSort);
        Button_SortDown.AddEventListener("selected", onSelectedSort);

        Button_FriendAddParent.AddEventListener("selected", onSelectedEvent);
        Button_FriendAdd.AddEventListener("selected", onSelectedEvent);

        ScrollRect_Friend.AddEventListener("serach friend", onSearchEvent);
        ScrollRect_Friend.AddEventListener("selected", onSelectedButtons);
        ScrollRect_Friend.AddEventListener("friend kick", onFriendKickEvent);

        ToggleGroup_Sort.AddEventListener("change", onChangeSortToggle);
        ToggleGroup_Friend.AddEventListener("change", onChangeCategory);

        // The down arrow starts hidden, matching bSortUp's initial value of true.
        Button_SortDown.gameObject.SetActive(false);

        // The Twitter and LINE buttons get a handler and are shown only when
        // SelectServerSetting.m_isReleaseVersion is false; otherwise they stay hidden with no
        // handler.
        if (Button_SocialTwitter != null)
        {
            bool isShow = false;
            if (false == SelectServerSetting.m_isReleaseVersion)
            {
                isShow = true;
                Button_SocialTwitter.AddEventListener("selected", onSelectedSocialButtons);
            }

            Button_SocialTwitter.SetVisible(isShow);
        }

        if (Button_SocialLine != null)
        {
            bool isShow = false;
            if (SelectServerSetting.m_isReleaseVersion == false)
            {
                isShow = true;
                Button_SocialLine.AddEventListener("selected", onSelectedSocialButtons);
            }
            Button_SocialLine.SetVisible(isShow);
        }

        base.Initialize();
    }

    /// <summary>
    /// Native function bound through DllImport("__Internal"), which resolves it from code linked
    /// into the player itself rather than from a separate library.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("__Internal")]
    public static extern void _ISN_LINE_ShareText(string aParam);

    private void sendLineMessage(string _msg = "")
    {
        if (string.IsNullOrEmpty(_msg))
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("Line Message Is Null");
            }
            return;
        }

        Application.OpenURL("https://line.me/R/msg/text/?" + WWW.EscapeURL(_msg).Replace("+", "%20"));
        SetEnable(true);
    }

    /// <summary>
    /// Waits until no request is pending, then asks for the SNS quest update for LINE invites;
    /// onCompleteRequestSNSQuest sends the message. The request goes out only if the count is
    /// exactly zero after the wait.
    /// </summary>
    private IEnumerator processLineMessage()
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteRequestSNSQuest);
            Single.Web.RequestSNSQuest(QuestType.SNSLineInviteCount);
        }
    }

    /// <summary>
    /// Unregisters itself and closes the loading panel before reading the SNS quest reply; one
    /// branch sends the table message through sendLineMessage, the other shows a message box whose
    /// answer re-enables the panel.
    /// </summary>
    private void onCompleteRequestSNSQuest(BaseEvent _event)
    {
        Single.Web.RemoveEventListener("common web complete", onCompleteRequestSNSQuest);
        Single.UIPanel.CloseLoadingPanel();

        string strResult = Single.Web.GetStringResultData(PROTODEF.SNSQuest);
        GameProtocol.Res_SNSQuest pResponse = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_SNSQuest>(strResult);

        if (!string.IsNullOrEmpty(strResult) || (null != pResponse && pResponse.Result != 0))
        {
            string txt = Single.Table.GetString(STRING_LINE_MESSAGE);
            sendLineMessage(txt);
        }
        else
        {
            Single.UIRestaurant.OpenMessageBox(10030008, MESSAGE_BOX_TYPE.OK, onEventMessageBoxByNoHasLineApp);
        }
    }

    /// <summary>
    /// Callback from NativeUtility.CheckHasLineApp: with LINE present it continues to the quest
    /// request, otherwise it closes the loading panel and shows a message box whose answer
    /// re-enables the panel.
    /// </summary>
    private void onCheckHasLineApp(bool _hasLine)
    {
        if (_hasLine)
        {
            StartCoroutine(processLineMessage());
        }
        else
        {
            Single.UIPanel.CloseLoadingPanel();
            Single.UIRestaurant.OpenMessageBox(10030008, MESSAGE_BOX_TYPE.OK, onEventMessageBoxByNoHasLineApp);
        }
    }

    private void onEventMessageBoxByNoHasLineApp(bool _result)
    {
        SetEnable(true);
    }

    /// <summary>
    /// Social button handler. Both buttons disable the panel first; while visiting a friend only a
    /// message box is shown, and its answer re-enables the panel. Otherwise LINE checks for the
    /// app, and Twitter hides this panel and the left-bottom menu and opens CameraPanel;
    /// re-enabling then comes from sendLineMessage, the message boxes or the camera and post-panel
    /// handlers.
    /// </summary>
    private void onSelectedSocialButtons(BaseEvent _event)
    {
        if (_event.GetTarget() is UnityEngine.GameObject)
        {
            if ((_event.GetTarget() as UnityEngine.GameObject).GetComponent<BaseUIButton>() == Button_SocialLine)
            {
                SetEnable(false);

                if (Single.User.IsVisitFriend())
                {
                    Single.UIRestaurant.OpenMessageBox(STRING_ENABLE_LINE_BY_MY_RESTAURANT, MESSAGE_BOX_TYPE.OK, onEventMessageBoxByDisableSNS);
                }
                else
                {
                    Single.UIPanel.OpenLoadingPanel();
                    NativeUtility.Instance.CheckHasLineApp(onCheckHasLineApp);
                }
            }
            else if ((_event.GetTarget() as GameObject).GetComponent<BaseUIButton>() == Button_SocialTwitter)
            {
                SetEnable(false);

                if (Single.User.IsVisitFriend())
                {
                    Single.UIRestaurant.OpenMessageBox(STRING_ENABLE_TWITTER_BY_MY_RESTAURANT, MESSAGE_BOX_TYPE.OK, onEventMessageBoxByDisableSNS);
                }
                else
                {
                    SetVisible(false);
                    // Remembers whether the left-bottom menu was open so the camera panel's close
                    // event can put it back the same way.
                    m_isOpendLeftBottomMenu = Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.IsOpened();
                    Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.Close();


                    // Listeners are attached in the popup callback; onEventCameraPanel takes over
                    // from there.
                    Single.UIPanel.OpenPopup<CameraPanel>((CameraPanel w) =>
                    {
                        w.AddEventListener("cancel", onEventCameraPanel);
                        w.AddEventListener("update", onEventCameraPanel);
                    });
                }
            }
        }
    }

    private void onEventMessageBoxByDisableSNS(bool _result)
    {
        SetEnable(true);
    }

    private bool m_isOpendLeftBottomMenu = false;
    /// <summary>
    /// Camera panel flow. Each event first removes all three listeners, then re-adds only the one
    /// the next step needs: cancel, or update with a captured texture, waits for close and
    /// dismisses the camera; update without a texture keeps waiting for update. On close the panel
    /// and menu come back, and if a capture exists the Twitter post panel opens with this panel
    /// disabled until the post panel closes.
    /// </summary>
    private void onEventCameraPanel(BaseEvent _event)
    {
        IEventDispatcher pDispatcher = _event.GetTarget() as IEventDispatcher;
        if (null != pDispatcher)
        {
            pDispatcher.RemoveEventListener("close", onEventCameraPanel);
            pDispatcher.RemoveEventListener("update", onEventCameraPanel);
            pDispatcher.RemoveEventListener("cancel", onEventCameraPanel);

            switch (_event.GetEventType())
            {
                case "cancel":
                    {
                        // close is registered before Dismiss so that the camera panel's close
                        // event comes back to this handler.
                        pDispatcher.AddEventListener("close", onEventCameraPanel);
                        Single.UIPanel.Get<CameraPanel>().SetEnable(false);
                        Single.UIPanel.Get<CameraPanel>().Dismiss();
                    }
                    break;
                case "update":
                    {
                        if (null != ScreenCaptureTool.Instance.CapturedTexture2D)
                        {
                            pDispatcher.AddEventListener("close", onEventCameraPanel);
                            Single.UIPanel.Get<CameraPanel>().SetEnable(false);
                            Single.UIPanel.Get<CameraPanel>().Dismiss();
                        }
                        else
                        {
                            pDispatcher.AddEventListener("update", onEventCameraPanel);
                        }
                    }
                    break;
                case "close":
                    {
                        SetVisible(true);

                        if (m_isOpendLeftBottomMenu)
                        {
                            Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.Open();
                        }
                        else
                        {
                            Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.Close();
                        }
                        // Re-enabled first; when a capture exists it is disabled again at once,
                        // and onCloseTwitterPostPanel re-enables it later.
                        SetEnable(true);

                        if (null != ScreenCaptureTool.Instance.CapturedTexture2D)
                        {
                            SetEnable(false);

                            Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                            Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(TwitterPostPanel.PLEASURE_SCREEN_TYPE.Empty);
                            Single.UIPanel.OpenPopup<TwitterPostPanel>();
                        }

                    }
                    break;
            }

        }


    }

    /// <summary>
    /// Removes itself from the post panel that raised the event, then re-enables this panel.
    /// </summary>
    private void onCloseTwitterPostPanel(BaseEvent _event)
    {
        if (null != _event.GetTarget())
        {
            IEventDispatcher pEvent = _event.GetTarget() as IEventDispatcher;
            pEvent.RemoveEventListener("close", onCloseTwitterPostPanel);

        }

        SetEnable(true);
    }

    /// <summary>
    /// One-shot handler: removes itself from this panel's close event, then opens the camera popup.
    /// </summary>
    private void onCloseToCamera(BaseEvent _event)
    {
        RemoveEventListener("close", onCloseToCamera);
        Single.UIPanel.OpenPopup<CameraPanel>();
    }

    /// <summary>
    /// Shows the animation button, reinitializes the skeleton, plays the named animation on track 0
    /// and subscribes CompleteAnimation. CompleteAnimation unsubscribes first, so each play adds
    /// one subscription that its own completion removes.
    /// </summary>
    public void PlayAnimation(string animationName, bool _loop = false)
    {
        Button_AnimationFriend.gameObject.SetActive(true);
        m_graphic.Initialize(true);
        m_graphic.AnimationState.SetAnimation(0, animationName, _loop);
        m_graphic.AnimationState.Complete += CompleteAnimation;
    }

    /// <summary>
    /// Skips to the action animation and opens the reward panel; the HasEventListener check keeps
    /// the close handler from being added twice when both this and CompleteAnimation run.
    /// </summary>
    private void onEndAnimation(BaseEvent _event)
    {
        EndAnimation();
        if (Panel_FriendReward.HasEventListener("close", onClosePanel) == false)
        {
            Panel_FriendReward.AddEventListener("close", onClosePanel);
        }
        Panel_FriendReward.BringIn();
    }

    /// <summary>
    /// Jumps straight to fl_action: clears tracks, reinitializes, turns off the button's image and
    /// clicks, plays fl_action once and moves the animation under the reward panel. When fl_action
    /// completes, CompleteAnimation starts fl_loop.
    /// </summary>
    public void EndAnimation()
    {
        m_graphic.AnimationState.ClearTracks();
        m_graphic.Initialize(true);
        m_SpineUIState = FriendSpineUIState.fl_action;
        Button_AnimationFriend.GetComponent<Image>().enabled = false;
        Button_AnimationFriend.enabled = false;
        m_graphic.AnimationState.SetAnimation(0, m_SpineUIState.ToString(), false);
        m_graphic.AnimationState.Complete += CompleteAnimation;
        SetSpineUIPos(true);
    }


    /// <summary>
    /// Reward panel closed: hides the animation and the two light effects on the selected scroll
    /// item, restores the button's image and clicks, moves the animation back under this panel,
    /// then opens the restaurant level-up panel if one is waiting.
    /// </summary>
    private void onClosePanel(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("Close");
        }
        Button_AnimationFriend.gameObject.SetActive(false);
        ScrollRect_Friend.GetSelectedButton().SpineUI_Light1.gameObject.SetActive(false);
        ScrollRect_Friend.GetSelectedButton().SpineUI_Light2.gameObject.SetActive(false);
        Button_AnimationFriend.GetComponent<Image>().enabled = true;
        Button_AnimationFriend.enabled = true;
        SetSpineUIPos(false);

        if (Single.UIRestaurant.GetShowLevelup() == true)
        {
            Single.UIRestaurant.OpenRestaurantLevelupPanel(0);
        }
    }

    /// <summary>
    /// Drives the reward animation. fl_start completing plays fl_action once, disables the button,
    /// opens the reward panel with a single close handler and moves the animation under it;
    /// fl_action completing plays fl_loop looping; fl_loop does nothing. Because the handler
    /// unsubscribes before acting, the looping animation calls back once and then stops reporting.
    /// </summary>
    void CompleteAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        state.Complete -= CompleteAnimation;

        switch (m_SpineUIState)
        {
            case FriendSpineUIState.fl_start:
                m_SpineUIState = FriendSpineUIState.fl_action;
                PlayAnimation(m_SpineUIState.ToString(), false);
                Button_AnimationFriend.GetComponent<Image>().enabled = false;
                Button_AnimationFriend.enabled = false;

                if (Panel_FriendReward.HasEventListener("close", onClosePanel) == false)
                {
                    Panel_FriendReward.AddEventListener("close", onClosePanel);
                }

                Panel_FriendReward.BringIn();
                {
                    SetSpineUIPos(true);
                }
                break;

            case FriendSpineUIState.fl_action:
                m_SpineUIState = FriendSpineUIState.fl_loop;
                PlayAnimation(m_SpineUIState.ToString(), true);
                break;

            case FriendSpineUIState.fl_loop:

                break;
        }
    }

    /// <summary>
    /// Apply events from the code-entry warning panel. The friend path rejects empty input and the
    /// player's own code, asks for confirmation through CodeApplyFriend when
    /// Single.User.FriendToDelete is set, and otherwise sends APPLY at once. The newleaf path sends
    /// without those checks. Both store the BY_CODE state the reply handler looks for.
    /// </summary>
    private void onApplyButton(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("onApplyButton");
        }

        switch (_event.GetEventType())
        {
            case "apply friend":
                m_Warning_Panel_Apply = WARING_PANEL_APPLY.FRIEND;
                if (m_Warning_Panel_Apply == WARING_PANEL_APPLY.FRIEND)
                {
                    m_WatingState = WARNING_STATE.APPLY_FRIEND_BY_CODE;
                    if (Panel_Warning.Text_Input.text == string.Empty)
                    {
                        Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(15050007), MESSAGE_BOX_TYPE.OK);
                        return;
                    }

                    // Compared in lower case, so "AbC12" typed against an own code of "abc12" is
                    // rejected as the player's own code.
                    string Friendcode = Panel_Warning.Text_Input.text.ToLower();
                    string Mycode = Single.User.SearchCode.ToLower();
                    if (Friendcode.Equals(Mycode))
                    {
                        Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(10010080), MESSAGE_BOX_TYPE.OK);
                        return;
                    }

                    // With FriendToDelete set, the message is built from both the typed code and
                    // FriendToDelete, and sending waits for the OK of that box.
                    if (!string.IsNullOrEmpty(Single.User.FriendToDelete))
                    {

                        string Username = Panel_Warning.Text_Input.text.ToLower();
                        string Message = Single.Table.GetString(STRING_FRIEND_APPLY);
                        Message = Single.Table.GetString(10010083);
                        Message = StringUtility.ReplaceByParameter(Message, new string[] { Username, Single.User.FriendToDelete });

                        Single.UIRestaurant.OpenMessageBox(Message, MESSAGE_BOX_TYPE.OK_CANCEL, CodeApplyFriend);
                    }
                    else
                    {
                        List<NSocialStateData> _socialdata = new List<NSocialStateData>();
                        NSocialStateData temp = new NSocialStateData();
                        // The entry carries the player's own ID; the target is given by the typed
                        // code passed as the friend-code argument. TempUserFriendUID keeps that ID
                        // for the reply's favorite-icon check and the APPLY_FRIEND_BY_CODE record
                        // lookup.
                        temp.SocialType = (int)SocialType.Friend;
                        temp.SocialUserId = Single.User.ID;
                        Single.User.TempUserFriendUID = (ulong)temp.SocialUserId;
                        _socialdata.Add(temp);
                        Single.UIGlobal.OpenLoadingPanel();
                        // Lets onCompleteUpdateSocialState consume this flag instead of flipping
                        // the favorite icon when the reply's first entry matches
                        // TempUserFriendUID.
                        Single.User.bApplyFriendbyCode = true;
                        StartCoroutine(CheckRequestUpdateSocialState(_socialdata, (int)CFriendSocialState.APPLY, Panel_Warning.Text_Input.text));
                    }
                }
                break;

            case "apply newleaf":
                m_Warning_Panel_Apply = WARING_PANEL_APPLY.NEWLEAF;
                if (m_Warning_Panel_Apply == WARING_PANEL_APPLY.NEWLEAF)
                {

                    m_WatingState = WARNING_STATE.APPLY_NEWLEAF_BY_CODE;


                    List<NSocialStateData> _socialdata = new List<NSocialStateData>();
                    NSocialStateData temp = new NSocialStateData();
                    temp.SocialType = (int)SocialType.Newbie;
                    temp.SocialUserId = Single.User.ID;
                    Single.User.TempUserFriendUID = (ulong)temp.SocialUserId;
                    _socialdata.Add(temp);
                    Single.UIGlobal.OpenLoadingPanel();
                    StartCoroutine(CheckRequestUpdateSocialState(_socialdata, (int)CFriendSocialState.APPLY, Panel_Warning.Text_Input.text));
                }
                break;
        }
    }

    /// <summary>
    /// Kick from the list: sets DELETE_FRIEND and builds the message from Single.User's selected
    /// friend; onEventWarningPanel leaves that selection untouched in this state, so the confirm
    /// deletes the same person.
    /// </summary>
    private void onFriendKickEvent(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("kick friend");
        }
        m_WatingState = WARNING_STATE.DELETE_FRIEND;

        CUserFriendInfo info = Single.User.GetSelectedFriendInfo();
        string _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_FRIEND_DELETE), new string[] { info.Name });
        Panel_Warning.SetMessage(_message);
        Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
        Panel_Warning.AddEventListener("close", onEventWarningPanel);
        Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
        OpenWarning(false, false, false, FriendWarningPanelState.REQUEST_FRIEND);
    }


    /// <summary>
    /// Random search: clears the no-list text, hides the add-button group, shows the send-all
    /// button and requests random users for the current tab as Friend or Newbie. Other tabs get
    /// only the UI changes.
    /// </summary>
    private void onSearchEvent(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("onSearchEvent");
        }
        Text_NoList.text = string.Empty;

        Button_FriendAdd.transform.parent.gameObject.SetActive(false);

        Button_FriendAllSend.gameObject.SetActive(true);

        ScrollRect_Friend.bSearchButtonPressed = true;

        if (ScrollRect_Friend.m_FriendToggleType == CFriendToggleType.FRIEND)
        {
            Single.UIRestaurant.m_WarningMessage = WarningMessageText.NEXT_FRIEND_SEARCH;
            Text_FriendSearchWords.transform.parent.gameObject.SetActive(true);
            Text_FriendSearchWords.text = Single.Table.GetString(STRING_NEXT_FRIEND_SEARCH);
            ScrollRect_Friend.SetItemList(null, CFriendToggleType.FRIEND);
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestGetRandomUserList((int)Cook2Network.SocialType.Friend));
        }

        else if (ScrollRect_Friend.m_FriendToggleType == CFriendToggleType.LEAF)
        {
            Single.UIRestaurant.m_WarningMessage = WarningMessageText.NEXT_LEAF_SEARCH;
            Text_FriendSearchWords.transform.parent.gameObject.SetActive(true);
            Text_FriendSearchWords.text = Single.Table.GetString(STRING_NEXT_LEAF_SEARCH);

            ScrollRect_Friend.SetItemList(null, CFriendToggleType.FRIEND);
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestGetRandomUserList((int)Cook2Network.SocialType.Newbie));
        }
    }

    /// <summary>
    /// Slot answer: OK opens the shop on the item tab and deactivates this panel's GameObject;
    /// cancel does nothing.
    /// </summary>
    public void ProcessAddFriendSlot(bool result)
    {
        if (result)
        {
            Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item);
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Handler for the code-entry, add and send-all buttons. Warning-panel handlers are attached
    /// before the button is identified. The code button opens the input dialog, the add buttons on
    /// the friend tab ask through a message box whether to go to the shop (FRIEND_SLOT_ADD), and
    /// send-all picks a message and state from the checked entries.
    /// </summary>
    private void onSelectedEvent(BaseEvent _event)
    {
        DispatcherObject _obj = (_event.GetTarget() as UnityEngine.GameObject).GetComponent<BaseUIButton>();
        string _message = string.Empty;

        Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
        Panel_Warning.AddEventListener("close", onEventWarningPanel);
        Panel_Warning.AddEventListener("cancel", onEventWarningPanel);


        if (_obj != null)
        {
            if (_obj == Button_FriendCodeEnter)
            {
                Single.UIRestaurant.m_WarningMessage = WarningMessageText.FRIEND_CODE_INPUT;
                _message = Single.Table.GetString(STRING_FRIEND_CODE_INPUT);
                Panel_Warning.SetMessage(_message);
                OpenWarning(true);
            }

            else if ((_obj == Button_FriendAdd || _obj == Button_FriendAddParent) && ScrollRect_Friend.m_FriendToggleType == CFriendToggleType.FRIEND)
            {
                m_WatingState = WARNING_STATE.FRIEND_SLOT_ADD;
                _message = Single.Table.GetString(STRING_FRIEND_SLOT_ADD);
                Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, ProcessAddFriendSlot);

            }

            else if (_obj == Button_FriendAllSend)
            {
                Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
                Panel_Warning.AddEventListener("close", onEventWarningPanel);
                Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
                m_WatingState = WARNING_STATE.SEND_ALL;

                // True when at least one entry in m_pFriendAppliyChecked has its check toggle on.
                bool isChecked = false;
                for (int i = 0; i < Single.User.m_pFriendAppliyChecked.Count; i++)
                {
                    if (Single.User.m_pFriendAppliyChecked[i].bCheckFriendToggle == true)
                    {
                        isChecked = true;
                        break;
                    }
                }
                // Friend tab, or newbie graduation reward pending: graduation with checks uses the
                // checked-friend text; graduation without checks becomes
                // NO_APPLY_FRIEND_TO_TEACHER; checks without graduation stay SEND_ALL; nothing
                // checked shows an OK-only FRIEND_NO_CHECK_ALL notice and stops, and since
                // onEventWarningPanel has no case for that state its confirm only dismisses.
                if (ScrollRect_Friend.m_FriendToggleType == CFriendToggleType.FRIEND || Single.User.IsRewardNewbieGraduation == true)
                {
                    if (Single.User.IsRewardNewbieGraduation == true && isChecked)
                    {
                        _message = Single.Table.GetString(STRING_CHECKED_FRIEND_APPLY);
                        Panel_Warning.SetMessage(_message);
                    }
                    else if (Single.User.IsRewardNewbieGraduation == true)
                    {
                        _message = Single.Table.GetString(STRING_FRIEND_NO_APPLY_TO_TEACHER);
                        Panel_Warning.SetMessage(_message);
                        m_WatingState = WARNING_STATE.NO_APPLY_FRIEND_TO_TEACHER;
                    }
                    else if (isChecked)
                    {
                        _message = Single.Table.GetString(STRING_CHECKED_FRIEND_APPLY);
                        Panel_Warning.SetMessage(_message);
                    }
                    else
                    {
                        _message = Single.Table.GetString(STRING_FRIEND_CHECK_ALL_APPLY);
                        Panel_Warning.SetMessage(_message);
                        m_WatingState = WARNING_STATE.FRIEND_NO_CHECK_ALL;
                        OpenWarning(false, false, true);
                        return;
                    }
                }
                // Newbie tab without the graduation reward: checked entries get the newleaf text
                // under SEND_ALL, otherwise the same OK-only notice as above.
                if (ScrollRect_Friend.m_FriendToggleType == CFriendToggleType.LEAF && Single.User.IsRewardNewbieGraduation == false)
                {
                    if (isChecked)
                    {
                        _message = Single.Table.GetString(STRING_CHECKED_NEWLEAF_APPLY);
                        Panel_Warning.SetMessage(_message);
                    }
                    else
                    {
                        _message = Single.Table.GetString(STRING_FRIEND_CHECK_ALL_APPLY);
                        Panel_Warning.SetMessage(_message);
                        m_WatingState = WARNING_STATE.FRIEND_NO_CHECK_ALL;
                        OpenWarning(false, false, true);
                        return;
                    }
                }
                // Reached for SEND_ALL and NO_APPLY_FRIEND_TO_TEACHER; the confirm branch of
                // onEventWarningPanel does the sending.
                OpenWarning(false);

            }
        }
    }

    /// <summary>
    /// Continues the graduation flow only while the state is NO_APPLY_FRIEND_TO_TEACHER: checked
    /// entries become Newbie-type entries in _sendinfolist, buttons are re-enabled, and APPLY is
    /// sent with the graduate flag set; the matching reply case rewrites the local records.
    /// </summary>
    public void TeacherAndStudentRelationshipEnd()
    {
        if (m_WatingState == WARNING_STATE.NO_APPLY_FRIEND_TO_TEACHER)
        {

            _sendinfolist.Clear();

            for (int i = 0; i < Single.User.m_pFriendAppliyChecked.Count; ++i)
            {
                CUserFriendInfo info = Single.User.m_pFriendAppliyChecked[i];

                if (info.bCheckFriendToggle == true)
                {
                    NSocialStateData _netinfo = new NSocialStateData();
                    _netinfo.SocialType = (int)SocialType.Newbie;
                    // FriendUID is a ulong narrowed to int for the request, as in the other
                    // request builders here.
                    _netinfo.SocialUserId = (int)Single.User.m_pFriendAppliyChecked[i].FriendUID;
                    _sendinfolist.Add(_netinfo);
                }
            }
            SetVisibleBtns_FriendApplyMode(true);
            Single.UIGlobal.OpenLoadingPanel();


            StartCoroutine(CheckRequestUpdateSocialState(_sendinfolist, (int)CFriendSocialState.APPLY, string.Empty, true));
        }
    }

    /// <summary>
    /// Apply prompt for a single user. Without FriendToDelete the name fills the apply text; with
    /// it, a different table text takes both the name and FriendToDelete. OK calls
    /// WarningStateApplyFriend for Single.User's selected friend.
    /// </summary>
    public void OpenFriendApply(string _name)
    {
        m_WatingState = WARNING_STATE.APPLY_FRIEND;
        string message = Single.Table.GetString(STRING_FRIEND_APPLY);
        if (string.IsNullOrEmpty(Single.User.FriendToDelete))
        {
            message = StringUtility.ReplaceByParameter(message, new string[] { _name });
        }
        else
        {
            message = Single.Table.GetString(10010083);
            message = StringUtility.ReplaceByParameter(message, new string[] { _name, Single.User.FriendToDelete });
        }
        Single.UIRestaurant.OpenMessageBox(message, MESSAGE_BOX_TYPE.OK_CANCEL, WarningStateApplyFriend);
    }


    /// <summary>
    /// OK on the FriendToDelete prompt: sends the same request as the direct branch of
    /// onApplyButton, reading the code still in the warning panel's input; m_WatingState is still
    /// APPLY_FRIEND_BY_CODE from that handler.
    /// </summary>
    private void CodeApplyFriend(bool result)
    {
        if(result)
        {
            List<NSocialStateData> _socialdata = new List<NSocialStateData>();
            NSocialStateData temp = new NSocialStateData();
            temp.SocialType = (int)SocialType.Friend;
            temp.SocialUserId = Single.User.ID;
            Single.User.TempUserFriendUID = (ulong)temp.SocialUserId;
            _socialdata.Add(temp);
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestUpdateSocialState(_socialdata, (int)CFriendSocialState.APPLY, Panel_Warning.Text_Input.text));
        }
    }

    /// <summary>
    /// Sends APPLY for Single.User's selected friend. The coroutine runs on Single.UIRestaurant, so
    /// deactivating this panel does not stop it; bApplyFriend tells the reply to leave the favorite
    /// icon alone.
    /// </summary>
    public void WarningStateApplyFriend(bool result)
    {
        if(result)
        {
            List<NSocialStateData> _socialdata = new List<NSocialStateData>();
            NSocialStateData temp = new NSocialStateData();
            CUserFriendInfo info = Single.User.GetSelectedFriendInfo();
            temp.SocialType = (int)SocialType.Friend;
            temp.SocialUserId = (int)info.FriendUID;
            _socialdata.Add(temp);
            Single.User.bApplyFriend = true;
            Single.UIGlobal.OpenLoadingPanel();
            Single.UIRestaurant.StartCoroutine(CheckRequestUpdateSocialState(_socialdata, (int)CFriendSocialState.APPLY, string.Empty, false));
        }
    }

    /// <summary>
    /// Newleaf apply prompt: handlers attached, state APPLY_LEAF, and the warning panel moved up to
    /// this panel's parent; the APPLY_LEAF confirm sets its Parent back to this panel.
    /// </summary>
    public void OpenLeafApply(string _name)
    {
        Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
        Panel_Warning.AddEventListener("close", onEventWarningPanel);
        Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
        m_WatingState = WARNING_STATE.APPLY_LEAF;
        (Panel_Warning.transform as RectTransform).gameObject.transform.SetParent(gameObject.transform.parent);
        string message = Single.Table.GetString(STRING_NEWLEAF_APPLY);
        message = StringUtility.ReplaceByParameter(message, new string[] { _name });
        Panel_Warning.SetMessage(message);
        OpenWarning(false);
    }

    /// <summary>
    /// Sends APPLY for the checked entries in m_pFriendAppliyChecked. _allinfolist keeps a snapshot
    /// of the whole list for the reply, and _sendinfolist gets one entry per checked user. With
    /// nothing checked the dialog is dismissed and the current tab is rebuilt from local data
    /// instead.
    /// </summary>
    private void FriendAllApply()
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("allsend");
        }
        _sendinfolist.Clear();
        _allinfolist.Clear();
        for (int i = 0; i < Single.User.m_pFriendAppliyChecked.Count; i++)
        {
            _allinfolist.Add(Single.User.m_pFriendAppliyChecked[i]);
        }


        for (int i = 0; i < _allinfolist.Count; i++)
        {
            CUserFriendInfo info = _allinfolist[i];

            if (info.bCheckFriendToggle == true)
            {
                NSocialStateData _netinfo = new NSocialStateData();

                // Entry type: Friend on the friend category or while the graduation reward is
                // pending; Newbie on the newbie category without it. For example, the newbie
                // category with graduation pending sends Friend entries.
                if (m_SocialType == SocialType.Friend || Single.User.IsRewardNewbieGraduation == true)
                {
                    _netinfo.SocialType = (int)SocialType.Friend;
                }
                if (m_SocialType == SocialType.Newbie && Single.User.IsRewardNewbieGraduation == false)
                {
                    _netinfo.SocialType = (int)SocialType.Newbie;
                }
                _netinfo.SocialUserId = (int)_allinfolist[i].FriendUID;
                _sendinfolist.Add(_netinfo);
            }
        }
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log(" _allinfolist = " + _allinfolist.Count);
            Debug.Log("_sendinfolis = " + _sendinfolist.Count);
        }
        if (_sendinfolist.Count > 0)
        {
            // A request goes out only for the Friend or Newbie category; with graduation pending
            // the state switches to NO_APPLY_FRIEND_TO_TEACHER and the graduate flag is set so the
            // reply takes that case.
            if (m_SocialType == SocialType.Friend || m_SocialType == SocialType.Newbie)
            {
                if (Single.User.IsRewardNewbieGraduation == true)
                {
                    m_WatingState = WARNING_STATE.NO_APPLY_FRIEND_TO_TEACHER;
                    Single.UIGlobal.OpenLoadingPanel();
                    StartCoroutine(CheckRequestUpdateSocialState(_sendinfolist, (int)CFriendSocialState.APPLY, string.Empty, true));
                }
                else
                {
                    Single.UIGlobal.OpenLoadingPanel();
                    StartCoroutine(CheckRequestUpdateSocialState(_sendinfolist, (int)CFriendSocialState.APPLY));
                }
            }
        }
        else
        {
            Panel_Warning.Dismiss();

            // Nothing checked: the visible tab is rebuilt from stored records, choosing Teacher or
            // Disciple by the level-15 split on the newbie tab.
            switch (ScrollRect_Friend.m_FriendToggleType)
            {
                case CFriendToggleType.FRIEND:
                    {
                        ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Friend, CFriendType.Friend), CFriendToggleType.FRIEND);
                        break;
                    }
                case CFriendToggleType.LEAF:
                    {
                        if (Single.User.Level >= 15)
                        {
                            ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Teacher, CFriendType.Friend), CFriendToggleType.FRIEND);
                        }
                        else
                        {
                            ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Disciple, CFriendType.Friend), CFriendToggleType.FRIEND);
                        }
                        break;
                    }

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Enables or disables the close button, the code-entry button and the tab group together.
    /// </summary>
    public void SetVisibleBtns_FriendApplyMode(bool _enable)
    {
        Button_Close.SetEnable(_enable);
        Button_FriendCodeEnter.SetEnable(_enable);
        ToggleGroup_Friend.SetEnable(_enable);
    }

    /// <summary>
    /// Shows the warning panel. The code input is shown only when _inputOn is true and is cleared
    /// either way, so a new dialog does not start with old text; SetAsLastSibling draws it above
    /// this panel's other children before BringIn.
    /// </summary>
    private void OpenWarning(bool _inputOn, bool _bCheckOn = false, bool _usingOk = false, FriendWarningPanelState state = FriendWarningPanelState.REQUEST_FRIEND)
    {

        if (_inputOn)
        {
            Panel_Warning.Input_FriendCode.gameObject.SetActive(true);
            Panel_Warning.Input_FriendCode.text = string.Empty;
            Panel_Warning.SetButtons(_inputOn, _bCheckOn, state);
        }
        else
        {
            Panel_Warning.Input_FriendCode.gameObject.SetActive(false);
            Panel_Warning.Input_FriendCode.text = string.Empty;
            Panel_Warning.SetButtons(_inputOn, _bCheckOn, state);
        }

        Panel_Warning.transform.SetAsLastSibling();
        Panel_Warning.IsUsingOk(_usingOk, _inputOn);
        Panel_Warning.BringIn();
    }

    /// <summary>
    /// Polls once per frame until the warning panel reports its send-confirmation OK, then shows
    /// the sent message box. It runs on this component, so deactivating the panel stops the wait.
    /// </summary>
    private IEnumerator CheckOpenSendWellWindow()
    {
        while (Panel_Warning.bOpenSendWellMessageOk == false)
        {
            yield return null;
        }

        string msg = Single.Table.GetString(STRING_WELL_SEND_APPLY);
        Single.UIRestaurant.OpenMessageBox(msg, MESSAGE_BOX_TYPE.OK);
    }

    /// <summary>
    /// After the apply-canceled warning closes: removes itself, clears the list and requests the
    /// pending-request list (SocialType.Empty).
    /// </summary>
    private void onclosewarning(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("onclosewarning");
        }
        Single.UIPanel.Get<WarningPanel>().RemoveEventListener("close", onclosewarning);
        ScrollRect_Friend.SetItemList(null, CFriendToggleType.FRIEND);
        Single.UIGlobal.OpenLoadingPanel();
        StartCoroutine(CheckRequestGetSocialList((int)Cook2Network.SocialType.Empty));
    }

    /// <summary>
    /// Answer from the warning panel. All three handlers are removed first so one answer is handled
    /// once. Confirm runs the action for m_WatingState, cancel turns a pending accept into a
    /// refusal, and close does nothing more; the panel is dismissed at the end in each case.
    /// </summary>
    private void onEventWarningPanel(BaseEvent _event)
    {
        Panel_Warning.RemoveEventListener("confirm", onEventWarningPanel);
        Panel_Warning.RemoveEventListener("close", onEventWarningPanel);
        Panel_Warning.RemoveEventListener("cancel", onEventWarningPanel);

        List<NSocialStateData> _socialinfo = new List<NSocialStateData>();

        // Copies the scroll rect's selection into Single.User, except for DELETE_FRIEND, during a
        // friend-room visit, or while the detail panel is open, where the existing selection is
        // kept.
        if (m_WatingState != WARNING_STATE.DELETE_FRIEND && (!bVisitFriendRoom && !(m_FriendDetailPanel != null && m_FriendDetailPanel.IsOpened())))
            Single.User.SetSelectedFriendInfo(ScrollRect_Friend.GetSelectedFriendInfo());

        if (_event.GetEventType() == "confirm")
        {
            Panel_Warning.AttachFriendPanel = true;
            switch (m_WatingState)
            {
                // Accepting sends the CANCEL social-state code for a Friend entry; the
                // ACCEPT_FRIEND reply case then re-adds the record as an accepted friend.
                case WARNING_STATE.ACCEPT_FRIEND:
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log("ACCEPT_FRIEND");
                    }
                    {
                        NSocialStateData _socialstatedata = new NSocialStateData();
                        _socialstatedata.SocialType = (int)Cook2Network.SocialType.Friend;
                        _socialstatedata.SocialUserId = (int)Single.User.GetSelectedFriendInfo().FriendUID;
                        _socialinfo.Add(_socialstatedata);
                        Single.UIGlobal.OpenLoadingPanel();
                        StartCoroutine(CheckRequestUpdateSocialState(_socialinfo, (int)CFriendSocialState.CANCEL));
                    }
                    break;

                // Newleaf accept: the same CANCEL code with a Newbie entry; the reply picks
                // Teacher or Disciple by level.
                case WARNING_STATE.ACCEPT_NEWLEAF:
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log("ACCEPT_NEWLEAF");
                    }
                    {
                        NSocialStateData _socialstatedata = new NSocialStateData();
                        _socialstatedata.SocialType = (int)Cook2Network.SocialType.Newbie;
                        _socialstatedata.SocialUserId = (int)Single.User.GetSelectedFriendInfo().FriendUID;
                        _socialinfo.Add(_socialstatedata);
                        Single.UIGlobal.OpenLoadingPanel();
                        StartCoroutine(CheckRequestUpdateSocialState(_socialinfo, (int)CFriendSocialState.CANCEL));
                    }
                    break;
                // Withdrawing the player's own request sends DELETE; the reply removes the record
                // and rebuilds the pending list.
                case WARNING_STATE.CANCEL_FRIEND:
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log("CANCEL_FRIEND");
                    }
                    {
                        NSocialStateData _socialstatedata = new NSocialStateData();
                        _socialstatedata.SocialType = (int)Cook2Network.SocialType.Friend;
                        _socialstatedata.SocialUserId = (int)Single.User.GetSelectedFriendInfo().FriendUID;
                        _socialinfo.Add(_socialstatedata);
                        Single.UIGlobal.OpenLoadingPanel();
                        StartCoroutine(CheckRequestUpdateSocialState(_socialinfo, (int)CFriendSocialState.DELETE));
                    }
                    break;

                case WARNING_STATE.CANCEL_NEWLEAF:
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log("CANCEL_NEWLEAF");
                    }
                    {
                        NSocialStateData _socialstatedata = new NSocialStateData();
                        _socialstatedata.SocialType = (int)Cook2Network.SocialType.Newbie;
                        _socialstatedata.SocialUserId = (int)Single.User.GetSelectedFriendInfo().FriendUID;
                        _socialinfo.Add(_socialstatedata);
                        Single.UIGlobal.OpenLoadingPanel();
                        StartCoroutine(CheckRequestUpdateSocialState(_socialinfo, (int)CFriendSocialState.DELETE));
                    }
                    break;
                // The record is removed locally before the request, and MOVE is the code sent for
                // deletion; the reply then rebuilds the tab.
                case WARNING_STATE.DELETE_FRIEND:
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log("DELETE_FRIEND");
                    }
                    {

                        NSocialStateData _socialstatedata = new NSocialStateData();
                        _socialstatedata.SocialType = (int)Cook2Network.SocialType.Friend;
                        _socialstatedata.SocialUserId = (int)Single.User.GetSelectedFriendInfo().FriendUID;
                        _socialinfo.Add(_socialstatedata);
                        Single.User.RemoveFriendInfoByUID((ulong)_socialstatedata.SocialUserId);
                        Single.UIGlobal.OpenLoadingPanel();
                        StartCoroutine(CheckRequestUpdateSocialState(_socialinfo, (int)CFriendSocialState.MOVE));
                    }
                    break;

                case WARNING_STATE.SEND_ALL:
                    FriendAllApply();
                    break;

                // Dismisses and re-parents the warning panel under this panel, undoing
                // OpenLeafApply's move, then sends APPLY for the selected user as Newbie.
                case WARNING_STATE.APPLY_LEAF:
                    Panel_Warning.Dismiss();
                    Panel_Warning.Parent = gameObject.transform;
                    Panel_Warning.AttachFriendPanel = true;

                    {

                        List<NSocialStateData> _socialstatedata = new List<NSocialStateData>();
                        NSocialStateData temp = new NSocialStateData();
                        CUserFriendInfo info = Single.User.GetSelectedFriendInfo();
                        temp.SocialType = (int)SocialType.Newbie;
                        temp.SocialUserId = (int)info.FriendUID;
                        _socialstatedata.Add(temp);
                        Single.UIGlobal.OpenLoadingPanel();
                        StartCoroutine(CheckRequestUpdateSocialState(_socialstatedata, (int)CFriendSocialState.APPLY));
                    }
                    break;

                // Same pattern for Friend; the coroutine runs on Single.UIRestaurant and
                // bApplyFriend keeps the favorite icon unchanged in the reply.
                case WARNING_STATE.APPLY_FRIEND:
                    Panel_Warning.Dismiss();
                    Panel_Warning.Parent = gameObject.transform;
                    Panel_Warning.AttachFriendPanel = true;

                    {

                        List<NSocialStateData> _socialstatedata = new List<NSocialStateData>();
                        NSocialStateData temp = new NSocialStateData();
                        CUserFriendInfo info = Single.User.GetSelectedFriendInfo();
                        temp.SocialType = (int)SocialType.Friend;
                        temp.SocialUserId = (int)info.FriendUID;
                        _socialstatedata.Add(temp);
                        Single.UIGlobal.OpenLoadingPanel();
                        Single.User.bApplyFriend = true;
                        Single.UIRestaurant.StartCoroutine(CheckRequestUpdateSocialState(_socialstatedata, (int)CFriendSocialState.APPLY));
                    }
                    break;

                // Bookmark refusals are notices only: dismiss and put the warning panel back under
                // this panel.
                case WARNING_STATE.DISABLE_BOOKMARK_DUETO_FRIEND:
                    Panel_Warning.Dismiss();
                    Panel_Warning.Parent = gameObject.transform;
                    Panel_Warning.AttachFriendPanel = true;
                    break;

                case WARNING_STATE.DISABLE_BOOKMARK_DUETO_NEWLEAF:
                    Panel_Warning.Dismiss();
                    Panel_Warning.Parent = gameObject.transform;
                    Panel_Warning.AttachFriendPanel = true;
                    break;

                // OK on the slot notice goes to the shop and deactivates this panel.
                case WARNING_STATE.FRIEND_SLOT_ADD:
                    Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item);
                    gameObject.SetActive(false);
                    break;

                // The code-based apply was already sent from onApplyButton; confirm here just
                // closes the dialog.
                case WARNING_STATE.APPLY_FRIEND_BY_CODE:
                case WARNING_STATE.APPLY_NEWLEAF_BY_CODE:
                    Panel_Warning.Dismiss();
                    break;

                // Removes the unchecked users from Single.User's records, then sends the APPLY
                // request with the graduate flag using _sendinfolist.
                case WARNING_STATE.NO_APPLY_FRIEND_TO_TEACHER:

                    _sendinfolist.Clear();

                    for (int i = 0; i < Single.User.m_pFriendAppliyChecked.Count; ++i)
                    {
                        CUserFriendInfo info = Single.User.m_pFriendAppliyChecked[i];

                        if (info.bCheckFriendToggle == false)
                        {
                            NSocialStateData _netinfo = new NSocialStateData();
                            _netinfo.SocialUserId = (int)Single.User.m_pFriendAppliyChecked[i].FriendUID;
                            Single.User.RemoveFriendInfoByUID((ulong)_netinfo.SocialUserId);
                        }

                    }
                    Single.UIGlobal.OpenLoadingPanel();

                    StartCoroutine(CheckRequestUpdateSocialState(_sendinfolist, (int)CFriendSocialState.APPLY, string.Empty, true));
                    break;
            }
        }
        else if (_event.GetEventType() == "cancel")
        {
            // Cancel on an accept prompt means refuse: the state becomes REFUSE_FRIEND or
            // REFUSE_NEWLEAF and DELETE is sent, so the reply removes the request and rebuilds the
            // pending list.
            Panel_Warning.AttachFriendPanel = true;
            switch (m_WatingState)
            {
                case WARNING_STATE.ACCEPT_FRIEND:
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log("DELETE_FRIEND");
                    }
                    {
                        m_WatingState = WARNING_STATE.REFUSE_FRIEND;
                        NSocialStateData _socialstatedata = new NSocialStateData();
                        _socialstatedata.SocialType = (int)Cook2Network.SocialType.Friend;
                        _socialstatedata.SocialUserId = (int)Single.User.GetSelectedFriendInfo().FriendUID;
                        _socialinfo.Add(_socialstatedata);
                        Single.UIGlobal.OpenLoadingPanel();
                        StartCoroutine(CheckRequestUpdateSocialState(_socialinfo, (int)CFriendSocialState.DELETE));
                    }
                    break;

                case WARNING_STATE.ACCEPT_NEWLEAF:
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log("DELETE_newleaf");
                    }
                    m_WatingState = WARNING_STATE.REFUSE_NEWLEAF;
                    NSocialStateData _socialstateda2 = new NSocialStateData();
                    _socialstateda2.SocialType = (int)Cook2Network.SocialType.Newbie;
                    _socialstateda2.SocialUserId = (int)Single.User.GetSelectedFriendInfo().FriendUID;
                    _socialinfo.Add(_socialstateda2);
                    Single.UIGlobal.OpenLoadingPanel();
                    StartCoroutine(CheckRequestUpdateSocialState(_socialinfo, (int)CFriendSocialState.DELETE));
                    break;
            }
        }
        // Dismiss runs for confirm, cancel and close alike; some confirm cases have already
        // dismissed.
        Panel_Warning.Dismiss();
    }

    /// <summary>
    /// Most recent parsed visit reply from either visit handler; it is assigned before the success
    /// check, so after a failure it holds the failed or null result.
    /// </summary>
    public GameProtocol.Res_VisitSocial resultVisitData;

    #region # 프렌드 방문할 때 ## 친구 방문을 할 때 일어나는 코루틴 ###
    /// <summary>
    /// Opens the loading panel and starts the visit request; onCompleteVisitSocial closes it on
    /// failure, and SetFriendRoom closes it on success.
    /// </summary>
    public void RequestVisitSocial(int _socialId)
    {
        Single.UIGlobal.OpenLoadingPanel();
        StartCoroutine(CheckRequestVisitSocial(_socialId));
    }

    public void SetDelayFriendBtn(bool _enable)
    {
        bDelayFriendVisitBtn = _enable;
    }

    public bool GetDelayFriendBtn()
    {
        return bDelayFriendVisitBtn;
    }

    /// <summary>
    /// Tap on a scroll item. The tab index is re-read and cast to CFriendToggleType. Friend tab:
    /// placeholder slots are ignored, a slot with a pending reward claims it, otherwise the friend
    /// is visited while the gate is open. Waiting tab: a dialog is chosen from the request's
    /// direction and type. Bookmark tab: visits like the friend tab.
    /// </summary>
    private void onSelectedButtons(BaseEvent _event)
    {
        DispatcherObject _obj = (_event.GetTarget() as UnityEngine.GameObject).GetComponent<DispatcherObject>();
        if (_obj != null)
        {
            int toggleIndex = ToggleGroup_Friend.GetSelectedIndex();

            ScrollRect_Friend.m_FriendToggleType = (CFriendToggleType)toggleIndex;

            switch (ScrollRect_Friend.m_FriendToggleType)
            {
                case CFriendToggleType.FRIEND:


                    CUserFriendInfo info = ScrollRect_Friend.GetSelectedFriendInfo();

                    if (!info.DummyInfo)
                    {
                        if (!info.bReward_Friend)
                        {
                            if (bDelayFriendVisitBtn)
                            {
                                RequestVisitSocial((int)info.FriendUID);
                                bDelayFriendVisitBtn = false;
                            }
                        }
                        else
                        {
                            if (SelectServerSetting.m_ShowLog)
                            {
                                Debug.Log("brewarded friend");
                            }
                            m_RewardedFriendInfo = info;
                            Single.GameScene.RequestServing(false);
                            Single.UIGlobal.OpenLoadingPanel();
                            // The slot and social type go to the reward request;
                            // m_RewardedFriendInfo keeps the entry so the reply can clear its
                            // reward.
                            StartCoroutine(CheckRequestGetSocialSlotReward((int)info.FriendUID, info.Slot, (int)Cook2Network.SocialType.Friend));
                        }

                    }
                    break;
                case CFriendToggleType.WAITING:
                    CUserFriendInfo _friendinfo = ScrollRect_Friend.GetSelectedFriendInfo();
                    CUserFriendInfo _info = ScrollRect_Friend.GetSelectedFriendInfo();
                    string _message = string.Empty;
                    // Each pairing of AcceptType and Type picks one dialog: Proposing, the state
                    // the apply replies store, leads to withdrawing the request, while
                    // WaitingAccept leads to accepting it.
                    if (_friendinfo.AcceptType == CFriendAcceptState.Proposing && _friendinfo.Type == CFriendType.Friend)
                    {
                        m_WatingState = WARNING_STATE.CANCEL_FRIEND;
                        _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_CANCEL_FRIEND), new string[] { _info.Name });
                    }
                    if (_friendinfo.AcceptType == CFriendAcceptState.WaitingAccept && _friendinfo.Type == CFriendType.Friend)
                    {
                        m_WatingState = WARNING_STATE.ACCEPT_FRIEND;
                        _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_ACCEPT_FRIEND_APPLY), new string[] { _info.Name });
                        List<CUserFriendInfo> _friendlist = Single.User.GetFriendInfoListByAcceptState(CFriendType.Friend, CFriendAcceptState.Accepted);
                        // Accepting is blocked when accepted friends already fill FriendMaxSlot:
                        // with a maximum of 30 and 30 accepted friends the OK-only
                        // UNABLE_MAKE_FRIEND notice opens instead.
                        if (_friendlist.Count >= Single.User.FriendMaxSlot)
                        {
                            _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_UNABLE_MAKE_FRIEND));
                            m_WatingState = WARNING_STATE.UNABLE_MAKE_FRIEND;
                            Panel_Warning.SetMessage(_message);
                            Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
                            Panel_Warning.AddEventListener("close", onEventWarningPanel);
                            Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
                            OpenWarning(false, false, true);
                            return;
                        }
                    }
                    if (_friendinfo.AcceptType == CFriendAcceptState.Proposing && _friendinfo.Type == CFriendType.Disciple)
                    {
                        m_WatingState = WARNING_STATE.CANCEL_NEWLEAF;
                        _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_CANCEL_NEWLEAF), new string[] { _info.Name });
                    }
                    if (_friendinfo.AcceptType == CFriendAcceptState.WaitingAccept && _friendinfo.Type == CFriendType.Disciple)
                    {
                        m_WatingState = WARNING_STATE.ACCEPT_NEWLEAF;
                        _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_ACCEPT_NEWLEAF_APPLY), new string[] { _info.Name });
                        List<CUserFriendInfo> _friendlist = Single.User.GetFriendInfoListByAcceptState(CFriendType.Disciple, CFriendAcceptState.Accepted);
                        if (_friendlist.Count >= Single.User.NewbieMaxSlot)
                        {
                            _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_UNABLE_MAKE_NEWLEAF));
                            m_WatingState = WARNING_STATE.UNABLE_MAKE_NEWLEAF;
                            Panel_Warning.SetMessage(_message);
                            Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
                            Panel_Warning.AddEventListener("close", onEventWarningPanel);
                            Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
                            OpenWarning(false, false, true);
                            return;
                        }

                    }
                    // A received request on the Teacher side also uses ACCEPT_NEWLEAF, but is
                    // limited by TeacherMaxSlot instead of NewbieMaxSlot.
                    if (_friendinfo.AcceptType == CFriendAcceptState.WaitingAccept && _friendinfo.Type == CFriendType.Teacher)
                    {
                        m_WatingState = WARNING_STATE.ACCEPT_NEWLEAF;
                        _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_ACCEPT_NEWLEAF_APPLY), new string[] { _info.Name });
                        List<CUserFriendInfo> _friendlist = Single.User.GetFriendInfoListByAcceptState(CFriendType.Teacher, CFriendAcceptState.Accepted);
                        if (_friendlist.Count >= Single.User.TeacherMaxSlot)
                        {
                            _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_UNABLE_MAKE_NEWLEAF));
                            m_WatingState = WARNING_STATE.UNABLE_MAKE_NEWLEAF;
                            Panel_Warning.SetMessage(_message);
                            Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
                            Panel_Warning.AddEventListener("close", onEventWarningPanel);
                            Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
                            OpenWarning(false, false, true);
                            return;
                        }
                    }
                    Panel_Warning.SetMessage(_message);
                    Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
                    Panel_Warning.AddEventListener("close", onEventWarningPanel);
                    Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
                    OpenWarning(false);
                    break;

                case CFriendToggleType.BOOKMARK:
                    CUserFriendInfo bookmarkinfo = ScrollRect_Friend.GetSelectedFriendInfo();
                    // Placeholder entries, and taps while the visit gate is closed, are ignored.
                    if (!bookmarkinfo.DummyInfo && bDelayFriendVisitBtn)
                    {
                        Single.UIGlobal.OpenLoadingPanel();
                        StartCoroutine(CheckRequestVisitSocial((int)bookmarkinfo.FriendUID));
                        bDelayFriendVisitBtn = false;
                    }
                    break;
                default:
                    break;

            }
        }
    }
    #endregion

    /// <summary>
    /// Two items share a row, so rows = count / 2 rounded up: 5 items give 2 + 1 = 3 rows and 4
    /// give 2. InternalReload runs only when count / 2 is above zero, that is with two or more
    /// items; with one item the view is set to one row without a reload.
    /// </summary>
    public void ResetFriendInfoScroll()
    {
        int totalItem = m_FriendList.Count;
        int spacing = totalItem / 2;
        m_TotalItem = totalItem;
        if (totalItem % 2 == 1)
        {
            spacing++;
        }
        m_ScrollView.Setup(spacing);
        if (totalItem / 2 > 0)
        {
            m_ScrollView.InternalReload();
        }
        if (m_ScrollBar != null)
            m_ScrollBar.size = 0f;
        // Both branches show the view; m_OpenFirst just records that the first reset has happened.
        if (m_OpenFirst)
        {
            m_OpenFirst = false;
            m_ScrollView.gameObject.SetActive(true);
        }
        else
        {
            m_ScrollView.gameObject.SetActive(true);
        }

        // Lets LateUpdate start the scrollbar fade timer again for the new list.
        m_HideScroll = false;
    }

    /// <summary>
    /// Shows the empty-list balloon when m_FriendList has no entries; placeholder slot entries
    /// count as entries.
    /// </summary>
    public void ProcessBaloonObject()
    {
        if (m_FriendList.Count == 0)
        {
            m_ObjectBaloon.SetActive(true);
        }
        else
        {
            m_ObjectBaloon.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the scroll view after one second.
    /// </summary>
    IEnumerator EnableScrollView()
    {
        yield return new WaitForSeconds(1f);

        m_ScrollView.gameObject.SetActive(true);
    }

    /// <summary>
    /// Builds the list for a category from Single.User's accepted records, sorted by the scroll
    /// rect's current key, stores it in m_FriendList, resizes the scroll view and updates the count
    /// texts. FriendRandom and NewLeafRandom switch to random-search mode and reset
    /// m_pFriendAppliyChecked. The newbie and teacher paths append placeholder entries up to the
    /// slot maximum after the resize. The result is meant for ScrollRect_Friend.SetItemList.
    /// </summary>
    private List<CUserFriendInfo> createItemListByCategoryType(CFriendType _friendtype, CFriendType _randomtype = CFriendType.Friend, bool _delete = false)
    {
        List<CUserFriendInfo> _item = Single.User.GetFriendInfoListByAcceptState(_friendtype, CFriendAcceptState.Accepted);
        ScrollRect_Friend.SortKind(_item);

        switch (_friendtype)
        {
            case CFriendType.Friend:

                // Random friend search: the checked list is emptied and the accepted friends
                // become m_FriendList.
                if (_randomtype == CFriendType.FriendRandom)
                {
                    m_FriendList.Clear();
                    Single.User.m_pFriendAppliyChecked.Clear();
                    m_FriendList = _item;
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log(Single.User.m_pFriendAppliyChecked.Count);
                    }
                    ResetFriendInfoScroll();
                }

                else
                {
                    // Both branches show the accepted count minus one, matching the max text set
                    // below as FriendMaxSlot minus one.
                    if (_delete)
                    {
                        Text_FriendCount.text = (_item.Count - 1).ToString();
                    }
                    else
                    {
                        Text_FriendCount.text = (_item.Count - 1).ToString();
                    }

                    m_FriendList.Clear();
                    m_FriendList = _item;
                    SetRewardsToFriendList(m_FriendList);

                    ResetFriendInfoScroll();
                }
                Text_FriendMaxCount.text = (Single.User.FriendMaxSlot - 1).ToString();
                break;

            case CFriendType.Disciple:
                // Random newbie search: the list is replaced by the NewLeafRandom records, which
                // also seed m_pFriendAppliyChecked so send-all can read their check toggles.
                if (_randomtype == CFriendType.NewLeafRandom)
                {
                    _item.Clear();
                    Single.User.m_pFriendAppliyChecked.Clear();
                    List<CUserFriendInfo> _itemlist = Single.User.GetFriendInfoListByFriendType(CFriendType.NewLeafRandom);
                    for (int i = 0; i < _itemlist.Count; i++)
                    {
                        Single.User.m_pFriendAppliyChecked.Add(_itemlist[i]);
                        _item.Add(_itemlist[i]);
                    }
                    ScrollRect_Friend.SortKind(_item);
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log(Single.User.m_pFriendAppliyChecked.Count);
                    }
                    m_FriendList = _item;

                    ResetFriendInfoScroll();
                }
                else
                {
                    Text_NewLeafCount.text = (_item.Count).ToString();

                    // With the graduation reward pending, each accepted disciple is copied into
                    // the checked list so send-all can offer it; no placeholders are added.
                    if (Single.User.IsRewardNewbieGraduation)
                    {
                        Single.User.m_pFriendAppliyChecked.Clear();
                        for (int i = 0; i < _item.Count; ++i)
                        {
                            Single.User.m_pFriendAppliyChecked.Add(_item[i]);
                        }
                        m_FriendList = _item;
                        ResetFriendInfoScroll();
                    }
                    else
                    {
                        // 현재 교관모드의 신입사원 슬롯 한개만 살려둠
                        bool isCheck = true;

                        m_FriendList = _item;
                        ResetFriendInfoScroll();
                        // 최대 슬롯 수 만큼 초기화 시켜줌
                        for (int i = _item.Count; i < Single.User.NewbieMaxSlot; i++)
                        {
                            // Pads up to NewbieMaxSlot: with 3 disciples and a maximum of 5, two
                            // placeholders are added and only the first gets SearchMirror.
                            // ResetFriendInfoScroll ran before this, so its row count reflects the
                            // real entries, while m_FriendList, the same list object, now also
                            // holds the placeholders.
                            CUserFriendInfo info = new CUserFriendInfo();

                            info.DummyInfo = true;
                            info.Name = string.Empty;
                            info.FriendUID = 5200;

                            if (isCheck == true)
                            {
                                info.SearchMirror = true;
                                isCheck = false;
                            }
                            _item.Add(info);
                        }
                    }
                    Text_NewLeafMaxCount.text = (Single.User.NewbieMaxSlot).ToString();
                }
                break;
            case CFriendType.Teacher:
                if (_randomtype == CFriendType.NewLeafRandom)
                {
                    _item.Clear();
                    Single.User.m_pFriendAppliyChecked.Clear();
                    List<CUserFriendInfo> _itemlist = Single.User.GetFriendInfoListByFriendType(CFriendType.NewLeafRandom);
                    for (int i = 0; i < _itemlist.Count; i++)
                    {
                        Single.User.m_pFriendAppliyChecked.Add(_itemlist[i]);
                        _item.Add(_itemlist[i]);
                    }
                    ScrollRect_Friend.SortKind(_item);
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log(Single.User.m_pFriendAppliyChecked.Count);
                    }

                    m_FriendList = _item;
                    ResetFriendInfoScroll();
                }
                else
                {
                    if (Single.User.IsRewardNewbieGraduation == true)
                    {
                        Text_NewLeafCount.text = (_item.Count).ToString();

                        Single.User.m_pFriendAppliyChecked.Clear();
                        for (int i = 0; i < _item.Count; i++)
                        {
                            Single.User.m_pFriendAppliyChecked.Add(_item[i]);
                        }
                        m_FriendList = _item;
                        ResetFriendInfoScroll();

                        // 한개만 살려둠
                        bool isCheck = true;

                        // 최대 슬롯 수 만큼 초기화 시켜줌
                        for (int i = _item.Count; i < Single.User.NewbieMaxSlot; i++)
                        {
                            CUserFriendInfo info = new CUserFriendInfo();

                            info.DummyInfo = true;
                            info.Name = string.Empty;
                            info.FriendUID = 5200;

                            if (isCheck == true)
                            {
                                info.SearchMirror = true;
                                isCheck = false;
                            }
                            _item.Add(info);
                        }
                        Text_NewLeafMaxCount.text = (Single.User.NewbieMaxSlot).ToString();
                        // Returns m_FriendList, which is the same list object as _item and so
                        // includes the placeholders.
                        return m_FriendList;
                    }
                    else
                    {
                        // Teachers in the reward list are flagged bReward_Level15 and updated in
                        // Single.User; a lookup returning FriendUID 0 is treated as no stored
                        // record, so one is filled in as an accepted Teacher and added. The list
                        // is then re-read to include them.
                        List<uint> Reward_teacher_List = Single.User.GetRewardTeacherList();
                        if (Reward_teacher_List != null && Reward_teacher_List.Count > 0)
                        {

                            for (int i = 0; i < Reward_teacher_List.Count; i++)
                            {
                                CUserFriendInfo _templist = Single.User.GetFriendInfoByUID(Reward_teacher_List[i]);

                                _templist.bReward_Level15 = true;
                                Single.User.ChangeFriendInfoByRewardLevel15(_templist);

                                if (_templist.FriendUID == 0)
                                {
                                    _templist.FriendUID = Reward_teacher_List[i];
                                    _templist.AcceptType = CFriendAcceptState.Accepted;
                                    _templist.bReward_Level15 = true;
                                    _templist.Type = CFriendType.Teacher;

                                    Single.User.AddFriendInfo(_templist);
                                }
                            }

                            _item.Clear();
                            _item = Single.User.GetFriendInfoListByAcceptState(_friendtype, CFriendAcceptState.Accepted);
                        }

                        // 현재 교관모드의 신입사원 슬롯 한개만 살려둠
                        bool isCheck = true;

                        int test = _item.Count;

                        Text_NewLeafCount.text = test.ToString();
                        m_FriendList = _item;
                        ResetFriendInfoScroll();
                        // 최대 슬롯 수 만큼 초기화 시켜줌
                        for (int i = _item.Count; i < Single.User.TeacherMaxSlot; i++)
                        {
                            // Pads up to TeacherMaxSlot with placeholders, the first marked
                            // SearchMirror.
                            CUserFriendInfo info = new CUserFriendInfo();

                            info.DummyInfo = true;
                            info.Name = string.Empty;
                            info.FriendUID = 5000;
                            if (isCheck == true)
                            {
                                info.SearchMirror = true;
                                isCheck = false;
                            }
                            _item.Add(info);
                        }
                        Text_NewLeafMaxCount.text = (Single.User.TeacherMaxSlot).ToString();
                    }
                }
                break;
            // Bookmarks need no padding; the accepted bookmark records go straight to
            // m_FriendList.
            case CFriendType.Bookmark:

                m_FriendList = _item;
                ResetFriendInfoScroll();
                break;
            default:

                break;
        }
        return _item;
    }

    /// <summary>
    /// Gathers pending requests in a fixed order (received friend, disciple and teacher requests,
    /// then sent ones in the same order) and re-sorts the result with the scroll rect's current
    /// key.
    /// </summary>
    private List<CUserFriendInfo> CreateCategoryByWaitingAndProposing()
    {
        List<CUserFriendInfo> _list = Single.User.GetFriendInfoListByAcceptState(CFriendType.Friend, CFriendAcceptState.WaitingAccept);

        List<CUserFriendInfo> disciplelist = Single.User.GetFriendInfoListByAcceptState(CFriendType.Disciple, CFriendAcceptState.WaitingAccept);
        List<CUserFriendInfo> teacherlist = Single.User.GetFriendInfoListByAcceptState(CFriendType.Teacher, CFriendAcceptState.WaitingAccept);

        List<CUserFriendInfo> _list2 = Single.User.GetFriendInfoListByAcceptState(CFriendType.Friend, CFriendAcceptState.Proposing);
        List<CUserFriendInfo> _list3 = Single.User.GetFriendInfoListByAcceptState(CFriendType.Disciple, CFriendAcceptState.Proposing);
        List<CUserFriendInfo> _list4 = Single.User.GetFriendInfoListByAcceptState(CFriendType.Teacher, CFriendAcceptState.Proposing);

        for (int i = 0; i < disciplelist.Count; i++)
        {
            _list.Add(disciplelist[i]);
        }
        for (int i = 0; i < teacherlist.Count; i++)
        {
            _list.Add(teacherlist[i]);
        }

        for (int i = 0; i < _list2.Count; i++)
        {
            _list.Add(_list2[i]);
        }

        for (int i = 0; i < _list3.Count; i++)
        {
            _list.Add(_list3[i]);
        }
        for (int i = 0; i < _list4.Count; i++)
        {
            _list.Add(_list4[i]);
        }

        ScrollRect_Friend.SortKind(_list);
        return _list;
    }

    /// <summary>
    /// Starts a bring-in without calling the base version: state is reset to the friend tab and the
    /// list request is sent, and the base bring-in runs later from onCompleteRequestGetSocialList
    /// because bStartbringIn is set. If a request is already in flight none is sent, and that reply
    /// finishes the bring-in.
    /// </summary>
    protected override void onStartBringIn()
    {
        if (m_ObjectBaloon != null)
        {
            m_ObjectBaloon.SetActive(false);
        }
        bVisitFriendRoom = false;
        bStartbringIn = true;


        Button_FriendAdd.transform.parent.gameObject.SetActive(true);


        m_SocialType = SocialType.Friend;
        ScrollRect_Friend.bSearchButtonPressed = false;
        // The new list is empty, so the warning message is set to FIRST_FRIEND_SEARCH on each
        // bring-in.
        List<CUserFriendInfo> _item = new List<CUserFriendInfo>();
        if (_item.Count == 0)
        {
            Single.UIRestaurant.m_WarningMessage = WarningMessageText.FIRST_FRIEND_SEARCH;
        }

        DefaultSorting();
        if (!bCallServer)
        {
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestGetSocialList((int)Cook2Network.SocialType.Friend));
        }
    }

    /// <summary>
    /// Resets to the friend tab, sort toggle 0, ascending order and the original sort-control
    /// layout, and hides both scroll views until data arrives and onEndedBringIn shows the scroll
    /// rect again.
    /// </summary>
    void DefaultSorting()
    {
        ScrollRect_Friend.m_ToggleUpAndDown = FriendScrollRect.TOGGLE_UP_AND_DOWN.UP;
        ToggleGroup_Friend.SetSelectedIndex(0, false);

        ToggleGroup_Sort.SetSelectedIndex(0, false);

        ToggleGroup_Sort.ToggleButtonList[0].gameObject.SetActive(true);
        ToggleGroup_Sort.ToggleButtonList[3].gameObject.SetActive(true);

        for (int i = 0; i < ToggleGroup_Sort.ToggleButtonList.Length; i++)
        {
            Vector3 temp = ToggleGroup_Sort.ToggleButtonList[i].transform.localPosition;
            temp.x = SORT_ORIGIN_POS_X[i];
            ToggleGroup_Sort.ToggleButtonList[i].transform.localPosition = temp;
        }

        Button_SortUp.gameObject.SetActive(true);
        Button_SortDown.gameObject.SetActive(false);
        Button_SortUp.transform.localPosition = new Vector3(SORT_UP_ORIGIN_POS_X, Button_SortUp.transform.localPosition.y, Button_SortUp.transform.localPosition.z);
        Button_SortDown.transform.localPosition = new Vector3(SORT_UP_ORIGIN_POS_X, Button_SortUp.transform.localPosition.y, Button_SortUp.transform.localPosition.z);

        ScrollRect_Friend.m_ScrollRect.gameObject.SetActive(false);
        m_ScrollView.gameObject.SetActive(false);
    }

    /// <summary>
    /// Back to ascending order with the up arrow showing.
    /// </summary>
    void DefaultUpAndDownSort()
    {
        ScrollRect_Friend.m_ToggleUpAndDown = FriendScrollRect.TOGGLE_UP_AND_DOWN.UP;
        Button_SortUp.gameObject.SetActive(true);
        Button_SortDown.gameObject.SetActive(false);
    }

    /// <summary>
    /// Scrolls the list back to its start, shows the scroll rect, listens for slot-maximum changes
    /// and pushes Res_FriendPanel; onEndedDismiss removes the listener and pops the state, so the
    /// two have to stay paired.
    /// </summary>
    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        bStartbringIn = false;





        ScrollRect_Friend.m_ScrollRect.horizontalNormalizedPosition = 0f;

        ScrollRect_Friend.m_ScrollRect.gameObject.SetActive(true);

        Single.User.eventFriendMaxSlot.AddListener(UpdateUI);


        SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Res_FriendPanel);
    }


    /// <summary>
    /// Slot maximum changed: refresh the max text and move the tab group to the first tab.
    /// </summary>
    void UpdateUI(CKUserData user)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("UpdateUI");
        }
        UpdateFriendSlot();
    }

    /// <summary>
    /// Hides the balloon, dismisses the detail and warning panels and resets scrollbar tracking.
    /// Reading the two properties creates those panels if they do not exist yet.
    /// </summary>
    protected override void onStartDismiss()
    {
        base.onStartDismiss();
        if (m_ObjectBaloon != null)
        {
            m_ObjectBaloon.SetActive(false);
        }
        if (FriendDetailPanel != null)
            FriendDetailPanel.Dismiss();

        if (Panel_Warning != null)
            Panel_Warning.Dismiss();

        m_CurScrollbarValue = 0f;
        m_PrevScrollbarValue = 0f;
        m_HideScroll = false;
    }

    /// <summary>
    /// Queues the waiter list panel when ProfileWaiterListPanel asks for it, sets the room-visit
    /// flag, restores the work layer, unregisters UpdateUI, hides the scroll view and pops the
    /// state pushed in onEndedBringIn.
    /// </summary>
    protected override void onEndedDismiss()
    {
        if (ProfileWaiterListPanel.GotoWaiterShop)
        {
            Single.UIRestaurant.SetNextPanelType(MainScenePanelType.Panel_WaiterList);
        }
        base.onEndedDismiss();
        bVisitFriendRoom = true;

        if (LayerManager.Instance != null)
        {
            LayerManager.Instance.SetLayerMode(LayerModeType.LayerWork);
        }
        Single.User.eventFriendMaxSlot.RemoveListener(UpdateUI);



        m_ScrollView.gameObject.SetActive(false);

        SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
    }

    /// <summary>
    /// Reopens the visit tap gate.
    /// </summary>
    void PreventDoubleClick()
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("PreventDoubleClick");
        }
        SetDelayFriendBtn(true);
    }

    /// <summary>
    /// The user's slot reward list holds slot indices; each index within range marks that entry
    /// rewarded and records its Slot. With rewards [2, 5] and four friends, entry 2 gets Slot 2 and
    /// 5 is ignored. The inner loop stops at the first match by setting j past the end. Negative
    /// values, which SortBySortButtons reads as already claimed, match no index.
    /// </summary>
    public void SetRewardsToFriendList(List<CUserFriendInfo> _friendlist)
    {
        List<int> reward_GetList = Single.User.GetFriendSlotRewardList();
        if (reward_GetList != null && reward_GetList.Count > 0)
        {
            for (int i = 0; i < reward_GetList.Count; ++i)
            {
                for (int j = 0; j < _friendlist.Count; ++j)
                {
                    if (j == reward_GetList[i])
                    {
                        CUserFriendInfo info = _friendlist[j];
                        info.bReward_Friend = true;
                        info.Slot = j;
                        // Writing the entry back keeps the change even if CUserFriendInfo is a
                        // value type.
                        _friendlist[j] = info;
                        j = _friendlist.Count;
                    }
                }
            }
        }
    }

    #region # GetSocialList 코루틴 ##
    /// <summary>
    /// 프렌드 소셜 리스트 검색 코루틴
    /// </summary>
    /// <returns></returns>
    private IEnumerator CheckRequestGetSocialList(int _socialtype)
    {
        // 실제로 패킷을 보내고 있는지 확인하는 카운트
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        // 패킷을 보낸 카운트가 없을 시 
        if (Single.Web.GetServerSendCount() == 0)
        {
            // bCallServer blocks tab changes and bring-in requests until the reply handler clears
            // it; the scroll view stays hidden meanwhile.
            bCallServer = true;
            m_ScrollView.gameObject.SetActive(false);
            // 이벤트 리스너를 걸어주고 실제 이벤트 따로 만들어준 이벤트에 요청을 보냄.
            Single.Web.AddEventListener("common web complete", onCompleteRequestGetSocialList);
            Single.Web.RequestGetSocialList(Single.Web.GetProtocolSeq(), _socialtype);
        }
    }

    /// <summary>
    /// Count saved by the last ResetFriendInfoScroll.
    /// </summary>
    public int GetTotalItem()
    {
        return m_TotalItem;
    }

    /// <summary>
    /// List reply. The scroll view is hidden, bCallServer cleared and the loading panel closed
    /// first, so these happen even on failure. A null response, non-zero Result or empty result
    /// string ends here after clearing any pending help-friend request. Otherwise records are
    /// refreshed and the current category is displayed, then the held-back bring-in and any pending
    /// help-friend request run.
    /// </summary>
    private void onCompleteRequestGetSocialList(BaseEvent _event)
    {
        m_ScrollView.gameObject.SetActive(false);
        bCallServer = false;
        Single.UIGlobal.CloseLoadingPanel();
        string strResult = Single.Web.GetStringResultData(PROTODEF.GetSocialList);
        GameProtocol.Res_GetSocialList pResponse = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetSocialList>(strResult);

        if (null == pResponse || 0 != pResponse.Result || string.IsNullOrEmpty(strResult))
        {
            Single.User.bRequestHelpFriend = false;
            Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetSocialList);
            return;
        }

        Single.User.FriendToDelete = pResponse.FriendToDelete;

        Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetSocialList);

        FriendCount.SetActive(false);
        NewLeafCount.SetActive(false);
        m_ButtonDetail.gameObject.SetActive(false);

        UpdateUserFriendList(pResponse);

        switch (m_SocialType)
        {
            // Friend category: the counts show list size minus one over FriendMaxSlot minus one,
            // so 11 accepted friends with a maximum of 31 read 10 and 30.
            case Cook2Network.SocialType.Friend:

                m_ButtonDetail.gameObject.SetActive(true);
                FriendCount.SetActive(true);
                m_ImageFriendCount.gameObject.SetActive(true);
                m_ImageRequestFriendCount.gameObject.SetActive(false);
                List<CUserFriendInfo> templist = Single.User.GetFriendInfoListByAcceptState(CFriendType.Friend, CFriendAcceptState.Accepted);

                m_FriendList = Single.User.GetFriendInfoListByAcceptState(CFriendType.Friend, CFriendAcceptState.Accepted);
                ScrollRect_Friend.SortKind(m_FriendList);
                SetRewardsToFriendList(m_FriendList);

                Text_FriendCount.text = (m_FriendList.Count - 1).ToString();

                ResetFriendInfoScroll();

                ProcessBaloonObject();

                Text_FriendMaxCount.text = (Single.User.FriendMaxSlot - 1).ToString();
                Single.UIRestaurant.m_WarningMessage = WarningMessageText.FIRST_FRIEND_SEARCH;
                break;
            // Newbie category: only the counter object is shown; no list is built in this branch.
            case Cook2Network.SocialType.Newbie:
                NewLeafCount.SetActive(true);
                break;

            // Pending category: of all pending entries only received friend requests
            // (WaitingAccept with Friend type) are kept, and the counter shows their number over a
            // fixed maximum of 30.
            case Cook2Network.SocialType.Empty:
                {
                    List<CUserFriendInfo> list = CreateCategoryByWaitingAndProposing();
                    m_FriendList.Clear();
                    for (int i = 0; i < list.Count; i++)
                    {
                        CUserFriendInfo info = list[i];
                        if (info.AcceptType == CFriendAcceptState.WaitingAccept)
                        {
                            if (list[i].Type == CFriendType.Friend)
                                m_FriendList.Add(list[i]);
                        }
                    }

                    ScrollRect_Friend.SetItemList(m_FriendList, CFriendToggleType.WAITING);
                    ResetFriendInfoScroll();
                    ProcessBaloonObject();
                    FriendCount.SetActive(true);
                    m_ImageFriendCount.gameObject.SetActive(false);
                    m_ImageRequestFriendCount.gameObject.SetActive(true);
                    Text_FriendCount.text = m_FriendList.Count.ToString();
                    int thirty = 30;
                    Text_FriendMaxCount.text = thirty.ToString();
                }
                break;

            // Bookmark category: createItemListByCategoryType already stores the list in
            // m_FriendList and resizes the view.
            case Cook2Network.SocialType.Bookmark:

                List<CUserFriendInfo> temlist = createItemListByCategoryType(CFriendType.Bookmark);

                m_FriendList = createItemListByCategoryType(CFriendType.Bookmark);

                ScrollRect_Friend.SetItemList(temlist, CFriendToggleType.BOOKMARK, true);
                ResetFriendInfoScroll();
                ProcessBaloonObject();
                break;
        }

        if (bStartbringIn == true)
        {
            // bBaseAction is true only around this call, which runs the base bring-in held back by
            // onStartBringIn.
            bBaseAction = true;
            base.onStartBringIn();
            bBaseAction = false;
        }
        // A help-friend request waiting on this list continues in the challenge panel once the
        // list is loaded.
        if (Single.User.bRequestHelpFriend)
        {
            Single.User.bRequestHelpFriend = false;
            Single.UIPanel.Get<ChallengePanel>().Panel_ChallengeHunter.RequestHelpFriend();
        }
    }
    void CheckMyFriendKickMe(List<NSocialInfo> _newFriendList, NWaiterInfo _waiterInfo)
    {
    }
    /// <summary>
    /// Replaces Single.User's records for the refreshed category with the server list. Friend
    /// clears Friend records, Newbie clears Teacher or Disciple by the level-15 split, and other
    /// categories clear nothing. Each entry is converted, its UID removed and the new record added,
    /// so a user appears once. Nothing happens when SocialList is null.
    /// </summary>
    private void UpdateUserFriendList(GameProtocol.Res_GetSocialList _resultData)
    {
        if (_resultData.SocialList != null)
        {
            Single.User.FriendToDelete = _resultData.FriendToDelete;

            if (m_SocialType == SocialType.Friend)
            {
                Single.User.RemoveAllFriendInfoByType(CFriendType.Friend);
            }
            else if (m_SocialType == SocialType.Newbie)
            {
                if (Single.User.Level >= 15)
                {
                    Single.User.RemoveAllFriendInfoByType(CFriendType.Teacher);
                }
                else
                {
                    Single.User.RemoveAllFriendInfoByType(CFriendType.Disciple);
                }
            }

            for (int i = 0; i < _resultData.SocialList.Count; i++)
            {
                CUserFriendInfo info = new CUserFriendInfo();
                NSocialInfo socialInfo = _resultData.SocialList[i];
                if (_resultData.SocialList[i].IsGM == true)
                {
                    info.GM = true;
                    // The GM room ID is taken from the GM entry; if several are flagged, the last
                    // one wins.
                    Cook2.Constants.FRIEND_GM_ROOM_ID = (ulong)_resultData.SocialList[i].UserId;
                }
                else
                    info.GM = false;
                // States outside these four leave AcceptType at its default.
                switch ((Cook2Network.SocialState)socialInfo.SocialState)
                {
                    case Cook2Network.SocialState.Accept:
                        info.AcceptType = CFriendAcceptState.Accepted;
                        break;

                    case Cook2Network.SocialState.Leave:
                        info.AcceptType = CFriendAcceptState.None;
                        break;

                    case Cook2Network.SocialState.Waiting:
                        info.AcceptType = CFriendAcceptState.WaitingAccept;
                        break;

                    case Cook2Network.SocialState.Proposing:
                        info.AcceptType = CFriendAcceptState.Proposing;
                        break;
                }
                info.FriendUID = (ulong)socialInfo.UserId;
                info.LatelyActiveTimePerMinute = socialInfo.LastLoginTime;
                info.Level = socialInfo.Level;
                info.LikeCount = socialInfo.Like;
                info.Name = socialInfo.UserName;
                info.EatFoodRemainCount = socialInfo.EattingCount;
                info.SecurityCode = socialInfo.SecurityCode;
                // DateTime.Parse uses the current culture and throws FormatException on a
                // registration time it cannot parse.
                info.RegistDateTime = DateTime.Parse(socialInfo.RegistTime);
                info.StrokeRemainCount = socialInfo.StrokeCount;
                info.DummyInfo = false;
                info.CharacterID = socialInfo.CharacterId;
                info.UserComment = socialInfo.UserComment;

                switch ((SocialType)socialInfo.SocialType)
                {
                    case SocialType.Bookmark:
                        info.Type = CFriendType.Bookmark;
                        break;
                    case SocialType.Empty:
                        info.Type = CFriendType.None;
                        break;
                    case SocialType.Friend:
                        info.Type = CFriendType.Friend;
                        break;
                    case SocialType.Newbie:
                        // Newbie entries become Teacher at level 15 and above, Disciple below.
                        if (Single.User.Level >= 15)
                        {
                            info.Type = CFriendType.Teacher;
                        }
                        else
                        {
                            info.Type = CFriendType.Disciple;
                        }
                        break;


                }
                Single.User.RemoveFriendInfoByUID((ulong)socialInfo.UserId);
                Single.User.AddFriendInfo(info);
            }
        }
    }

    #endregion

    #region # 랜덤으로 친구 또는 신입 초대 ## 초대하기 랜덤버튼 코루틴 ###
    /// <summary>
    /// Same wait-then-send pattern as the list request; the reply goes to
    /// onCompleteGetRandomUserList.
    /// </summary>
    private IEnumerator CheckRequestGetRandomUserList(int _socialtype)
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }
        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteGetRandomUserList);
            Single.Web.RequestGetRandomUserList(Single.Web.GetProtocolSeq(), _socialtype);
        }
    }

    /// <summary>
    /// Random users reply. On success both random categories are cleared and refilled, typed
    /// FriendRandom or NewLeafRandom by the current tab and flagged RandomSearch, then the tab's
    /// list is rebuilt in random mode.
    /// </summary>
    private void onCompleteGetRandomUserList(BaseEvent _event)
    {
        List<int> randomint = new List<int>();

        Single.UIGlobal.CloseLoadingPanel();
        string strResult = Single.Web.GetStringResultData(PROTODEF.GetRandomUserList);
        GameProtocol.Res_GetRandomUserList pResponse = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetRandomUserList>(strResult);

        if (null == pResponse || 0 != pResponse.Result || string.IsNullOrEmpty(strResult))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteGetRandomUserList);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", onCompleteGetRandomUserList);
        if (pResponse.userList != null)
        {
            Single.User.RemoveAllFriendInfoByType(CFriendType.FriendRandom);
            Single.User.RemoveAllFriendInfoByType(CFriendType.NewLeafRandom);
            for (int i = 0; i < pResponse.userList.Count; i++)
            {
                CUserFriendInfo info = new CUserFriendInfo();
                NRandomUserInfo Randomuserinfo = pResponse.userList[i];

                if (ScrollRect_Friend.m_FriendToggleType == CFriendToggleType.FRIEND)
                    info.Type = CFriendType.FriendRandom;
                else
                    info.Type = CFriendType.NewLeafRandom;

                info.FriendUID = (ulong)Randomuserinfo.UserId;

                if (!randomint.Contains(Randomuserinfo.UserId))
                {
                    randomint.Add(Randomuserinfo.UserId);
                }

                info.Level = Randomuserinfo.Level;
                info.Name = Randomuserinfo.Name;
                info.LikeCount = Randomuserinfo.LikePoint;
                info.GM = false;
                info.RandomSearch = true;

                Single.User.AddFriendInfo(info);
            }
        }

        // The friend tab builds with FriendRandom; the newbie tab uses Teacher or Disciple by
        // level with NewLeafRandom.
        switch (ScrollRect_Friend.m_FriendToggleType)
        {
            case CFriendToggleType.FRIEND:
                ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Friend, CFriendType.FriendRandom), ScrollRect_Friend.m_FriendToggleType, true);
                break;
            case CFriendToggleType.LEAF:
                CUserFriendInfo templist = Single.User.GetSelectedFriendInfo();
                if (Single.User.Level >= 15)
                {
                    templist.Type = CFriendType.Teacher;
                    ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Teacher, CFriendType.NewLeafRandom), ScrollRect_Friend.m_FriendToggleType, true);
                }
                else
                {
                    templist.Type = CFriendType.Disciple;
                    ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Disciple, CFriendType.NewLeafRandom), ScrollRect_Friend.m_FriendToggleType, true);
                }
                break;
        }
    }
    #endregion

    #region # 특정 프렌드 찾아가는 코루틴 ###
    /// <summary>
    /// Same wait-then-send pattern; the reply goes to onCompleteVisitSocial.
    /// </summary>
    IEnumerator CheckRequestVisitSocial(int _socialid)
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteVisitSocial);
            Single.Web.RequestVisitSocial(Single.Web.GetProtocolSeq(), _socialid, false);
        }
    }
    /// <summary>
    ///특정 프렌드 찾아가는 함수
    /// </summary>
    /// <param name="_event"></param>
    void onCompleteVisitSocial(BaseEvent _event)
    {
        // Visit reply for a chosen friend. Failure closes the loading panel and unregisters.
        // Success stores the visit data in Single.User, adjusts the selected friend's exp and eat
        // count, updates the friend profile, favorite icon and GM restrictions, and builds the
        // friend's room through SetFriendRoom, which raises "friend visit" and closes the loading
        // panel.
        string strResult = Single.Web.GetStringResultData(PROTODEF.VisitSocial);
        resultVisitData = Cook2Network.GameReceivePacket.ResponsePacketData<Res_VisitSocial>(strResult);

        if (null == resultVisitData || 0 != resultVisitData.Result || string.IsNullOrEmpty(strResult))
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.Web.RemoveEventListener("common web complete", onCompleteVisitSocial);
            return;
        }

        Single.User.TempUserFriendUID = (ulong)resultVisitData.SocialUserId;
        Single.User.FriendToDelete = resultVisitData.FriendToDelete;
        Single.Web.RemoveEventListener("common web complete", onCompleteVisitSocial);
        // Visits start on the first floor; SetFriendRoom keeps only objects placed on this floor.
        Single.User.m_eCurFriendFloor = CobjectLocation.Floor1;
        Single.User.SetFriendUserComment(resultVisitData.UserComment);
        Single.UIRestaurant.Menu_Chef.SetChefButtonEnable(false);
        Single.User.SetFriendGameOption(resultVisitData.GameOption);

        List<GameOptionType> OptionList = new List<GameOptionType>();
        // OptionList feeds only the debug logs below.
        OptionList = OptionManager.CheckOptionToggleByType();

        if (SelectServerSetting.m_ShowLog)
        {
            if (OptionList.Contains(GameOptionType.PublicMyRoom))
            {
                Debug.Log("Myroom on");
            }
            else
            {
                Debug.Log("Myroom off");
            }
        }
        CUserFriendInfo info = Single.User.GetSelectedFriendInfo();
        info.Exp = resultVisitData.Exp;

        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("Friend Remained Eat Count = " + resultVisitData.RemainedEattingFoodCount);
        }
        // Only when the reply belongs to the selected friend: the server count is subtracted from
        // 2 for friends and from 1 for other types, so a friend with a server value of 1 ends at 1
        // and a bookmark with 1 ends at 0.
        if (resultVisitData.SocialUserId == (int)info.FriendUID)
        {
            if (info.Type == CFriendType.Friend)
            {
                info.EatFoodRemainCount = 2 - resultVisitData.RemainedEattingFoodCount;
            }
            else
            {
                info.EatFoodRemainCount = 1 - resultVisitData.RemainedEattingFoodCount;
            }
            Single.User.SetSelectedFriendInfo(info);
        }
        Single.User.SetFriendUserId(resultVisitData.SocialUserId);
        Single.User.SetFriendFeverPoint(resultVisitData.FeverPoint);

        Single.UIPanel.SetFriendProfile(resultVisitData);

        // The restaurant UI takes its social type from the reply, not from the local record.
        Single.UIRestaurant.m_Type = (SocialType)resultVisitData.SocialType;
        Single.User.GmIDCheck = resultVisitData.SocialUserId;
        SetGMRoomBookMarkAndLikeEnable();

        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("onCompleteVisitSocial");
        }
        // The favorite icon follows whether the local record is a bookmark; RequestAddBookMark and
        // onCompleteUpdateSocialState read that icon later.
        if (info.Type == CFriendType.Bookmark)
        {
            Single.UIRestaurant.Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(true);
        }
        else
        {
            Single.UIRestaurant.Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(false);
        }
        SetFriendRoom(resultVisitData);
        Single.UIRestaurant.Menu_Chef.SetVisible(false);
        LayerManager.Instance.SetChefEffect(false);

        // 퀘스트를 위한 부분
        Single.User.SetFriendQuestRecipeIdList(resultVisitData.QuestByRecipeIdList);
        Single.User.SetFriendQuestMainCategoryIdList(resultVisitData.QuestByRecipeCategoryList);
        Single.User.SetFriendQuestFoodCategoryIdList(resultVisitData.QuestByRecipeFoodCategoryList);
        Single.User.SetFriendQuestThemeCategoryIdList(resultVisitData.QuestByThemeIdList);
        Single.User.SetFriendQuestAllCategory(resultVisitData.QuestByIsAllFood);
        LayerManager.Instance.QuestIconListHide();
    }

    /// <summary>
    /// Visit reply for a code-based visit. Friend-type replies get the full visit setup below,
    /// creating a local record if none exists; other types go to
    /// Single.UIRestaurant.onCompleteVisitSequenceSocial2 with an empty record.
    /// </summary>
    void onCompleteVisitSocial2(BaseEvent _event)
    {
        // 아까 친구코드에서 하나를 찾아냈을 때 응답결과.
        string strResult = Single.Web.GetStringResultData(PROTODEF.VisitSocialByFriendCode);
        resultVisitData = Cook2Network.GameReceivePacket.ResponsePacketData<Res_VisitSocial>(strResult);



        if (null == resultVisitData || 0 != resultVisitData.Result || string.IsNullOrEmpty(strResult))
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.Web.RemoveEventListener("common web complete", onCompleteVisitSocial2);
            return;
        }



        Single.User.TempUserFriendUID = (ulong)resultVisitData.SocialUserId;

        Single.User.FriendToDelete = resultVisitData.FriendToDelete;

        Single.Web.RemoveEventListener("common web complete", onCompleteVisitSocial2);

        if (resultVisitData.SocialType == (int)SocialType.Friend)
        {

            Single.User.m_eCurFriendFloor = CobjectLocation.Floor1;
            Single.User.SetFriendUserComment(resultVisitData.UserComment);
            Single.UIRestaurant.Menu_Chef.SetChefButtonEnable(false);
            Single.User.SetFriendGameOption(resultVisitData.GameOption);

            List<GameOptionType> OptionList = new List<GameOptionType>();
            OptionList = OptionManager.CheckOptionToggleByType();

            if (SelectServerSetting.m_ShowLog)
            {
                if (OptionList.Contains(GameOptionType.PublicMyRoom))
                {
                    Debug.Log("Myroom on");
                }
                else
                {
                    Debug.Log("Myroom off");
                }
            }
            // A FriendUID of 0 on the looked-up record is treated as no stored record; one is
            // filled from the reply and added.
            CUserFriendInfo info = Single.User.GetFriendInfoByUID((ulong)resultVisitData.SocialUserId);

            if (info.FriendUID == 0)
            {
                info.bCheckFriendToggle = false;
                info.DummyInfo = false;
                info.FriendUID = (ulong)resultVisitData.SocialUserId;

                switch ((SocialType)resultVisitData.SocialType)
                {
                    case Cook2Network.SocialType.Empty:

                        if (Single.UIPanel.Get<FriendPanel>().ScrollRect_Friend.m_FriendToggleType == CFriendToggleType.FRIEND)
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

                    case Cook2Network.SocialType.Friend:
                        info.Type = CFriendType.Friend;
                        info.AcceptType = CFriendAcceptState.Accepted;
                        break;

                    case Cook2Network.SocialType.Newbie:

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

                    case Cook2Network.SocialType.Bookmark:
                        info.Type = CFriendType.Bookmark;
                        info.AcceptType = CFriendAcceptState.None;
                        break;
                }
                info.GM = false;
                info.Level = resultVisitData.Level;
                info.LikeCount = resultVisitData.Like;
                info.Name = resultVisitData.Name;
                info.Exp = resultVisitData.Exp;

                if (info.Type == CFriendType.Friend)
                {
                    info.EatFoodRemainCount = 2 - resultVisitData.RemainedEattingFoodCount;
                }
                else
                {
                    info.EatFoodRemainCount = 1 - resultVisitData.RemainedEattingFoodCount;
                }

                info.RandomSearch = false;
                info.SearchMirror = false;
                Single.User.AddFriendInfo(info);
            }

            info.Exp = resultVisitData.Exp;

            if (SelectServerSetting.m_ShowLog)
            {
                Debug.Log("Friend Remained Eat Count = " + resultVisitData.RemainedEattingFoodCount);
            }
            if (resultVisitData.SocialUserId == (int)info.FriendUID)
            {
                if (info.Type == CFriendType.Friend)
                {
                    info.EatFoodRemainCount = 2 - resultVisitData.RemainedEattingFoodCount;
                }
                else
                {
                    info.EatFoodRemainCount = 1 - resultVisitData.RemainedEattingFoodCount;
                }
                Single.User.SetSelectedFriendInfo(info);
            }
            Single.User.SetFriendUserId(resultVisitData.SocialUserId);
            Single.User.SetFriendFeverPoint(resultVisitData.FeverPoint);

            Single.UIPanel.SetFriendProfile(resultVisitData);

            Single.UIRestaurant.m_Type = (SocialType)resultVisitData.SocialType;
            SetGMRoomBookMarkAndLikeEnable();

            if (SelectServerSetting.m_ShowLog)
            {
                Debug.Log("onCompleteVisitSocial");
            }
            if (info.Type == CFriendType.Bookmark)
            {
                Single.UIRestaurant.Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(true);
            }
            else
            {
                Single.UIRestaurant.Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(false);
            }
            SetFriendRoom(resultVisitData);
            Single.UIRestaurant.Menu_Chef.SetVisible(false);
            LayerManager.Instance.SetChefEffect(false);

            // 퀘스트를 위한 부분
            Single.User.SetFriendQuestRecipeIdList(resultVisitData.QuestByRecipeIdList);
            Single.User.SetFriendQuestMainCategoryIdList(resultVisitData.QuestByRecipeCategoryList);
            Single.User.SetFriendQuestFoodCategoryIdList(resultVisitData.QuestByRecipeFoodCategoryList);
            Single.User.SetFriendQuestThemeCategoryIdList(resultVisitData.QuestByThemeIdList);
            Single.User.SetFriendQuestAllCategory(resultVisitData.QuestByIsAllFood);
            LayerManager.Instance.QuestIconListHide();
        }
        else
        {
            LayerManager.Instance.QuestIconListHide();
            Single.UIRestaurant.onCompleteVisitSequenceSocial2(resultVisitData, new CUserFriendInfo());
        }
    }
    #endregion

    /// <summary>
    /// A GM room hides the like and bookmark buttons; otherwise, when the previous friend record is
    /// not accepted, both are shown; an accepted previous friend leaves them as they are.
    /// </summary>
    private void SetGMRoomBookMarkAndLikeEnable()
    {
        CUserFriendInfo info = Single.User.GetSelectedFriendInfo();
        if (info.GM == true)
        {
            Single.UIRestaurant.Indicator_FriendMainUI.Button_FriendLike.transform.parent.gameObject.SetActive(false);
            Single.UIRestaurant.Indicator_FriendMainUI.Button_FriendBookmark.gameObject.SetActive(false);
        }
        else if (Single.User.GetPreviousFriendInfo().AcceptType != CFriendAcceptState.Accepted)
        {
            Single.UIRestaurant.Indicator_FriendMainUI.Button_FriendLike.transform.parent.gameObject.SetActive(true);
            Single.UIRestaurant.Indicator_FriendMainUI.Button_FriendBookmark.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Turns the visit reply into room data for Single.User: objects on the current floor with
    /// their grid and facing, the characters with levels, and the foods with mapped states. It then
    /// clears the visit info, stores map and visit data, raises "friend visit" and closes the
    /// loading panel that the visit request opened.
    /// </summary>
    public void SetFriendRoom(GameProtocol.Res_VisitSocial _resultData)
    {
        List<UserObjectDisposeInfo> disposeCobjectList = new List<UserObjectDisposeInfo>();

        if (_resultData.CobjectList != null)
        {
            for (int i = 0; i < _resultData.CobjectList.Count; ++i)
            {
                // Objects on other floors are skipped; Location is compared as a short against
                // m_eCurFriendFloor.
                if (_resultData.CobjectList[i].Location != (short)Single.User.m_eCurFriendFloor)
                {
                    continue;
                }

                GameProtocol.NCOBJECT temp = _resultData.CobjectList[i];
                ObjectDirection _dir = ObjectDirection.Front_Left;
                // Unknown directions fall back to Front_Left.
                switch ((ObjectDirection)temp.CobjectDirection)
                {
                    default:
                        _dir = ObjectDirection.Front_Left;
                        break;

                    case ObjectDirection.Front_Right:
                        _dir = ObjectDirection.Front_Right;
                        break;

                    case ObjectDirection.Rear_Right:
                        _dir = ObjectDirection.Rear_Right;
                        break;

                    case ObjectDirection.Rear_Left:
                        _dir = ObjectDirection.Rear_Left;
                        break;
                }

                Grid grid = new Grid(temp.PosX, temp.PosY);
                UserObjectDisposeInfo _object = new UserObjectDisposeInfo(temp.CobjectUniqueId, temp.CobjectId, _dir, grid);

                disposeCobjectList.Add(_object);
            }
        }

        // The character and food lists are cleared before refilling, so a second visit does not
        // keep the first friend's entries.
        Single.User.friendCharacterRetentionInfoList.Clear();
        if (_resultData.CharacterList != null)
        {
            for (int i = 0; i < _resultData.CharacterList.Count; i++)
            {
                GameProtocol.NCharacterInfo temp = _resultData.CharacterList[i];
                UserCharRetentionInfo _chacracter = new UserCharRetentionInfo(temp.CharacterUniqueId, temp.CharacterId, true);
                _chacracter.level = temp.level;
                Single.User.friendCharacterRetentionInfoList.Add(_chacracter);
            }
        }

        Single.User.friendDisposedFoodInfoList.Clear();
        if (_resultData.FoodList != null)
        {
            for (int i = 0; i < _resultData.FoodList.Count; i++)
            {
                GameProtocol.NUserFoodInfo temp = _resultData.FoodList[i];
                CUserFoodInfo _food = new CUserFoodInfo(0, 0, 0, 0, CFoodState.Empty, 0, 0, 0);

                _food.FoodUniqueID = temp.FoodUniqueID;
                _food.ObjectUniqueID = temp.CobjectUniqueID;
                _food.RecipeID = temp.RecipeID;

                // Server food state 1 is Cooking, 2 is Fresh, and 3 or any other value is Dump.
                CFoodState _state = CFoodState.Dump;
                switch (temp.State)
                {
                    case 1:
                        _state = CFoodState.Cooking;
                        break;
                    case 2:
                        _state = CFoodState.Fresh;
                        break;
                    case 3:
                        _state = CFoodState.Dump;
                        break;
                }

                _food.State = _state;
                _food.Amount = temp.Amount;
                _food.EndTimeTicks = temp.FoodEndTimeTicks;
                _food.FreshTimeTicks = temp.FreshEndTimeTicks;

                Single.User.friendDisposedFoodInfoList.Add(_food);
            }
        }

        Single.User.ClearFriendVisitInfo();
        CharacterManager.Instance.SetProcessing(false);
        Single.User.SetFriendMapInfo(_resultData.MapInfoList);
        Single.User.SetVisitFriendInfo((ulong)_resultData.SocialUserId, _resultData.Level, _resultData.Name,
            _resultData.Like, _resultData.GuestVisitSec, _resultData.MapInfoList,
            disposeCobjectList, Single.User.friendDisposedFoodInfoList, Single.User.friendCharacterRetentionInfoList, _resultData.Exp);
        DispatchEvent(new GameEvent("friend visit", this));
        Single.UIGlobal.CloseLoadingPanel();
    }

    /// <summary>
    /// Bookmark toggle from a friend's room. Friends and newbie partners cannot be bookmarked: an
    /// OK notice opens with the warning panel moved to this panel's parent. Others toggle by the
    /// favorite icon: visible sends MOVE as DELETE_BOOKMARK, hidden sends CANCEL as ADD_BOOKMARK.
    /// Those coroutines run on UIManager, so they continue while this panel is inactive.
    /// </summary>
    public void RequestAddBookMark(CUserFriendInfo _info, bool _bcheckon = false)
    {
        if (_info.Type == CFriendType.Friend)
        {
            Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
            Panel_Warning.AddEventListener("close", onEventWarningPanel);
            Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
            m_WatingState = WARNING_STATE.DISABLE_BOOKMARK_DUETO_FRIEND;
            string _message = Single.Table.GetString(STRING_DIABLE_BOOKMARK_DUE_TO_ALREADY_FRIEND);
            Panel_Warning.SetMessage(_message);

            (Panel_Warning.transform as RectTransform).gameObject.transform.SetParent(gameObject.transform.parent);
            // The friend notice also switches LayerManager to LayerModeType.None.
            LayerManager.Instance.SetLayerMode(LayerModeType.None);
            OpenWarning(false, _bcheckon, true);
        }
        else if (_info.Type == CFriendType.Disciple || _info.Type == CFriendType.Teacher)
        {
            Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
            Panel_Warning.AddEventListener("close", onEventWarningPanel);
            Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
            m_WatingState = WARNING_STATE.DISABLE_BOOKMARK_DUETO_NEWLEAF;
            string _message = Single.Table.GetString(STRING_DIABLE_BOOKMARK_DUE_TO_ALREADY_NEWLEAF);
            Panel_Warning.SetMessage(_message);

            (Panel_Warning.transform as RectTransform).gameObject.transform.SetParent(gameObject.transform.parent);
            OpenWarning(false, _bcheckon, true);
        }
        else
        {
            bool _isAdd = false;

            // A visible favorite icon leaves _isAdd false, which means delete.
            if (Single.UIRestaurant.Indicator_FriendMainUI.Image_Favorite.gameObject.activeSelf == true)
            {

            }
            else
            {
                _isAdd = true;
            }

            List<NSocialStateData> _socialstatedata = new List<NSocialStateData>();
            NSocialStateData temp = new NSocialStateData();
            temp.SocialType = (int)SocialType.Bookmark;
            temp.SocialUserId = (int)_info.FriendUID;
            // TempUserFriendUID lets the reply match its first entry to this user before flipping
            // the favorite icon.
            Single.User.TempUserFriendUID = _info.FriendUID;
            _socialstatedata.Add(temp);

            if (_isAdd)
            {
                Single.UIGlobal.OpenLoadingPanel();
                m_WatingState = WARNING_STATE.ADD_BOOKMARK;
                CKSingleton<UIManager>.Instance.StartCoroutine(CheckRequestUpdateSocialState(_socialstatedata, (int)CFriendSocialState.CANCEL));
            }
            else
            {
                Single.UIGlobal.OpenLoadingPanel();
                m_WatingState = WARNING_STATE.DELETE_BOOKMARK;
                CKSingleton<UIManager>.Instance.StartCoroutine(CheckRequestUpdateSocialState(_socialstatedata, (int)CFriendSocialState.MOVE));
            }
        }
    }

    /// <summary>
    /// Shared sender for social-state changes; the reply goes to onCompleteUpdateSocialState, which
    /// acts on m_WatingState.
    /// </summary>
    private IEnumerator CheckRequestUpdateSocialState(List<NSocialStateData> _socialstatedata, int _socialstate, string _friendcode = "", bool _graduate = false)
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteUpdateSocialState);
            Single.Web.RequestUpdateSocialState(Single.Web.GetProtocolSeq(), _socialstatedata, _socialstate, _friendcode, _graduate);
        }
    }

    /// <summary>
    /// Keeps only received friend requests (WaitingAccept with Friend type) in m_FriendList,
    /// resizes the view and shows their count over a fixed 30.
    /// </summary>
    public void FilterFriendRequest(List<CUserFriendInfo> list)
    {
        m_FriendList.Clear();

        for (int i = 0; i < list.Count; i++)
        {
            CUserFriendInfo info = list[i];
            if (info.AcceptType == CFriendAcceptState.WaitingAccept)
            {
                if (list[i].Type == CFriendType.Friend)
                    m_FriendList.Add(list[i]);
            }
        }
        ResetFriendInfoScroll();
        Text_FriendCount.text = m_FriendList.Count.ToString();
        Text_FriendMaxCount.text = "30";
    }

    /// <summary>
    /// Reply to the social-state requests. On failure the loading panel closes and, for the
    /// apply-canceled result, the network warning is force-closed and a WarningPanel opens whose
    /// close reloads the pending list. On success FriendToDelete is stored except for bookmark
    /// actions, the favorite icon is updated, the warning panel dismissed, and the local records
    /// and list updated for m_WatingState.
    /// </summary>
    void onCompleteUpdateSocialState(BaseEvent _event)
    {
        string strResult = Single.Web.GetStringResultData(PROTODEF.UpdateSocialState);
        GameProtocol.Res_UpdateSocialState pResponse = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_UpdateSocialState>(strResult);

        if (null == pResponse || 0 != pResponse.Result || string.IsNullOrEmpty(strResult))
        {
            Single.UIGlobal.CloseLoadingPanel();
            // The result is compared with the same number as STRING_FRIEND_APPLY_CANCELED, whose
            // text is then shown.
            if (pResponse != null && 10010072L == pResponse.Result)
            {
                Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning.ForcedClose(true);
                string tempstr = Single.Table.GetString(STRING_FRIEND_APPLY_CANCELED);
                Single.UIPanel.OpenPopup<WarningPanel>((WarningPanel w) =>
                {
                    w.SetState(PanelState.Closed);
                    w.IsUsingOk(true);
                    w.SetMessage(tempstr);
                    w.AddEventListener("close", onclosewarning);
                });
            }
            Single.Web.RemoveEventListener("common web complete", onCompleteUpdateSocialState);
            return;
        }

        // Bookmark add and delete leave FriendToDelete unchanged.
        if (m_WatingState != WARNING_STATE.ADD_BOOKMARK && m_WatingState != WARNING_STATE.DELETE_BOOKMARK)
        {
            Single.User.FriendToDelete = pResponse.FriendToDelete;
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteUpdateSocialState);

        bool _check = false;
        // When the reply's first entry is TempUserFriendUID, a pending code apply or direct apply
        // just clears its flag; otherwise the favorite icon flips, visible to hidden or hidden to
        // visible. Adding a bookmark with the icon hidden, for example, shows it.
        if (Single.UIRestaurant.Indicator_FriendMainUI.Image_Favorite.gameObject.activeSelf == true)
        {
            if (pResponse.SocialStateDataList != null && pResponse.SocialStateDataList.Count > 0 && (int)Single.User.TempUserFriendUID == pResponse.SocialStateDataList[0].SocialUserId)
            {
                if (Single.User.bApplyFriendbyCode == true)
                {
                    Single.User.bApplyFriendbyCode = false;
                }
                else if (Single.User.bApplyFriend == true)
                {
                    Single.User.bApplyFriend = false;
                }
                else
                {
                    Single.UIRestaurant.Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(false);
                }
            }
        }
        else
        {

            if (pResponse.SocialStateDataList != null && pResponse.SocialStateDataList.Count > 0 && (int)Single.User.TempUserFriendUID == pResponse.SocialStateDataList[0].SocialUserId)
            {
                if (Single.User.bApplyFriendbyCode == true)
                {
                    Single.User.bApplyFriendbyCode = false;
                }
                else if (Single.User.bApplyFriend == true)
                {
                    Single.User.bApplyFriend = false;
                }
                else
                {
                    Single.UIRestaurant.Indicator_FriendMainUI.Image_Favorite.gameObject.SetActive(true);
                }

            }


            _check = true;
        }

        Single.UIGlobal.CloseLoadingPanel();

        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("onCompleteUpdateSocialState");
        }

        Panel_Warning.Dismiss();
        switch (m_WatingState)
        {
            // Accepted: the selected record is replaced by an accepted Friend copy, then the
            // pending list is rebuilt and filtered to received friend requests.
            case WARNING_STATE.ACCEPT_FRIEND:
                Single.User.RemoveFriendInfoByUID(Single.User.GetSelectedFriendInfo().FriendUID);
#region # 수락 # 수락 버튼 부분 ###
                CUserFriendInfo temp = Single.User.GetSelectedFriendInfo();

                temp.AcceptType = CFriendAcceptState.Accepted;
                temp.Type = CFriendType.Friend;

                Single.User.AddFriendInfo(temp);

                List<CUserFriendInfo> templist = CreateCategoryByWaitingAndProposing();
                FilterFriendRequest(templist);

                ScrollRect_Friend.SetItemList(templist, ScrollRect_Friend.m_FriendToggleType);

                ProcessBaloonObject();
                #endregion
                break;

            case WARNING_STATE.CANCEL_FRIEND:
                Single.User.RemoveFriendInfoByUID(Single.User.GetSelectedFriendInfo().FriendUID);
                List<CUserFriendInfo> templist_1 = CreateCategoryByWaitingAndProposing();
                FilterFriendRequest(templist_1);
                ScrollRect_Friend.SetItemList(templist_1, ScrollRect_Friend.m_FriendToggleType);
                break;

            case WARNING_STATE.ACCEPT_NEWLEAF:

                #region # ACCEPT_NEWLEAF (수락한 수련사원) ##

                // Accepted newleaf: the record becomes an accepted Teacher or Disciple by the
                // level-15 split.
                Single.User.RemoveFriendInfoByUID(Single.User.GetSelectedFriendInfo().FriendUID);

                CUserFriendInfo newLeafInfo = Single.User.GetSelectedFriendInfo();
                newLeafInfo.AcceptType = CFriendAcceptState.Accepted;
                if (Single.User.Level >= 15)
                {
                    newLeafInfo.Type = CFriendType.Teacher;
                }
                else
                {
                    newLeafInfo.Type = CFriendType.Disciple;
                }
                Single.User.AddFriendInfo(newLeafInfo);

                List<CUserFriendInfo> newLeaflist = CreateCategoryByWaitingAndProposing();
                FilterFriendRequest(newLeaflist);
                ScrollRect_Friend.SetItemList(newLeaflist, CFriendToggleType.FRIEND);
                #endregion
                break;

            case WARNING_STATE.CANCEL_NEWLEAF:
                Single.User.RemoveFriendInfoByUID(Single.User.GetSelectedFriendInfo().FriendUID);
                List<CUserFriendInfo> newLeaflist_2 = CreateCategoryByWaitingAndProposing();

                FilterFriendRequest(newLeaflist_2);

                ScrollRect_Friend.SetItemList(newLeaflist_2, CFriendToggleType.FRIEND);
                break;

            // Delete on the friend tab removes m_FriendInfo's UID and rebuilds with the delete
            // flag; on the newbie tab the selected record is removed and the Teacher or Disciple
            // list rebuilt.
            case WARNING_STATE.DELETE_FRIEND:

                switch (ScrollRect_Friend.m_FriendToggleType)
                {
                    case CFriendToggleType.FRIEND:
                        #region # 친구 제거 ##
                        Single.User.RemoveFriendInfoByUID(m_FriendInfo.FriendUID);

                        ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Friend, CFriendType.Friend, true), CFriendToggleType.FRIEND);
                        ProcessBaloonObject();
                        #region # Friend Waiter : 빠짐 #

                        // When the reply carries WaiterInfo, the first friend waiter in
                        // m_dicWaiterInfo is swapped for it and the new waiter owner's name and
                        // level are stored; characters are then restored, the removed waiter's
                        // character dropped and the manager reset.
                        if (pResponse.WaiterInfo == null)
                        {
                        }
                        else
                        {
                            var list = new List<NWaiterInfo>(Single.User.m_dicWaiterInfo.Values);
                            ulong friendWaiterId = 0;
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (list[i].IsFriend == true)
                                {
                                    friendWaiterId = list[i].CharacterUniqueId;

                                    Single.User.m_dicWaiterInfo.Remove(list[i].CharacterUniqueId);

                                    if (pResponse.WaiterInfo != null && pResponse.WaiterInfo.CharacterUniqueId > 0)
                                        Single.User.m_dicWaiterInfo.Add(pResponse.WaiterInfo.CharacterUniqueId, pResponse.WaiterInfo);



                                    var friendInfo = Single.User.GetFriendInfoByUID((ulong)pResponse.WaiterInfo.UserId);

                                    Single.User.m_iWaiterLevelToFriend = friendInfo.Level;
                                    Single.User.m_strWaiterNameToFriend = friendInfo.Name;
                                    break;
                                }
                            }
                            CharacterManager.Instance.Restore();
                            Single.UIRestaurant.CloseFriendUserCommentMenu();
                            Single.User.RemoveCharacterInfo(friendWaiterId);
                            CharacterManager.Instance.Reset();
                        }
                        #endregion
                        #endregion


                        break;

                    case CFriendToggleType.LEAF:
                        Single.User.RemoveFriendInfoByUID(Single.User.GetSelectedFriendInfo().FriendUID);

                        if (Single.User.Level >= 15)
                        {
                            ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Teacher, CFriendType.Friend), CFriendToggleType.FRIEND);
                        }
                        else
                        {
                            ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Disciple, CFriendType.Friend), CFriendToggleType.FRIEND);
                        }
                        break;

                    default:
                        break;
                }
                break;

            // Send-all done: the friend tab runs a new random search; the newbie tab clears the
            // graduation flag, marks the sent users as Proposing on the player's side and rebuilds
            // that list.
            case WARNING_STATE.SEND_ALL:

                switch (ScrollRect_Friend.m_FriendToggleType)
                {
                    case CFriendToggleType.FRIEND:
                        {
                            onSearchEvent(new BaseEvent(string.Empty, null));
                        }
                        break;

                    case CFriendToggleType.LEAF:

                        Single.User.IsRewardNewbieGraduation = false;
                        if (Single.User.Level >= 15)
                        {
                            ChangeSendAllList(_allinfolist, CFriendAcceptState.Proposing, CFriendType.Teacher);
                            ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Teacher, CFriendType.Friend), CFriendToggleType.FRIEND);
                        }
                        else
                        {
                            ChangeSendAllList(_allinfolist, CFriendAcceptState.Proposing, CFriendType.Disciple);
                            ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Disciple, CFriendType.Friend), CFriendToggleType.FRIEND);
                        }
                        break;

                    default:
                        break;
                }
                break;
            // Bookmark added: the selected record becomes an accepted Bookmark with RandomSearch
            // cleared and is stored both as the selection and in the records.
            case WARNING_STATE.ADD_BOOKMARK:
                Single.User.RemoveFriendInfoByUID(Single.User.GetSelectedFriendInfo().FriendUID);
                CUserFriendInfo temp_0 = Single.User.GetSelectedFriendInfo();
                temp_0.AcceptType = CFriendAcceptState.Accepted;
                temp_0.Type = CFriendType.Bookmark;
                temp_0.RandomSearch = false;
                Single.User.SetSelectedFriendInfo(temp_0);
                Single.User.AddFriendInfo(temp_0);
                break;

            // Bookmark removed: the record goes, and the list is rebuilt only while the panel is
            // opened.
            case WARNING_STATE.DELETE_BOOKMARK:
                Single.User.RemoveFriendInfoByUID(Single.User.GetSelectedFriendInfo().FriendUID);
                if (IsOpened())
                {
                    createItemListByCategoryType(CFriendType.Bookmark);
                    ScrollRect_Friend.SetItemList(m_FriendList, CFriendToggleType.BOOKMARK, true);
                    ResetFriendInfoScroll();
                    ProcessBaloonObject();
                }
                break;
            // Applied: the selected user is re-added as a Proposing Friend outside random search,
            // and the restaurant UI switches to the friend social type.
            case WARNING_STATE.APPLY_FRIEND:
                {
                    CUserFriendInfo temp0 = Single.User.GetSelectedFriendInfo();
                    temp0.AcceptType = CFriendAcceptState.Proposing;
                    temp0.Type = CFriendType.Friend;
                    temp0.RandomSearch = false;

                    Single.User.RemoveFriendInfoByUID(temp0.FriendUID);

                    Single.User.AddFriendInfo(temp0);
                    Single.UIRestaurant.m_Type = SocialType.Friend;
                    Single.UIRestaurant.SetFriendAndNewLeafButtons(0, true);
                }
                break;

            // Applied as newleaf: Proposing as Teacher or Disciple by level, and the restaurant UI
            // switches to the newbie social type.
            case WARNING_STATE.APPLY_LEAF:
                {
                    CUserFriendInfo userInfo = Single.User.GetSelectedFriendInfo();
                    userInfo.AcceptType = CFriendAcceptState.Proposing;
                    if (Single.User.Level >= 15)
                    {
                        userInfo.Type = CFriendType.Teacher;
                    }
                    else
                    {
                        userInfo.Type = CFriendType.Disciple;
                    }
                    userInfo.RandomSearch = false;

                    Single.User.RemoveFriendInfoByUID(userInfo.FriendUID);

                    Single.User.AddFriendInfo(userInfo);
                    Single.UIRestaurant.m_Type = SocialType.Newbie;
                    Single.UIRestaurant.SetFriendAndNewLeafButtons(0, false);
                }
                break;

            // Code apply done: bConfirmSendApplyWell lets the warning panel show its OK,
            // CheckOpenSendWellWindow waits for it, and the record at TempUserFriendUID is
            // re-added as a Proposing Friend.
            case WARNING_STATE.APPLY_FRIEND_BY_CODE:
                Panel_Warning.bConfirmSendApplyWell = true;
#region ### 코드로 친구 대기중의 창 ###
                StartCoroutine(CheckOpenSendWellWindow());
                {
                    CUserFriendInfo temp0 = Single.User.GetFriendInfoByUID(Single.User.TempUserFriendUID);
                    temp0.AcceptType = CFriendAcceptState.Proposing;
                    temp0.Type = CFriendType.Friend;
                    temp0.RandomSearch = false;
                    Single.User.RemoveFriendInfoByUID(temp0.FriendUID);

                    Single.User.AddFriendInfo(temp0);
                }
                #endregion
                break;
            // Same for newleaf, with Teacher or Disciple by level, then the newbie list is
            // rebuilt.
            case WARNING_STATE.APPLY_NEWLEAF_BY_CODE:
                Panel_Warning.bConfirmSendApplyWell = true;
                StartCoroutine(CheckOpenSendWellWindow());
                {
                    CUserFriendInfo temp0 = Single.User.GetFriendInfoByUID(Single.User.TempUserFriendUID);
                    temp0.AcceptType = CFriendAcceptState.Proposing;
                    if (Single.User.Level >= 15)
                    {
                        temp0.Type = CFriendType.Teacher;
                    }
                    else
                    {
                        temp0.Type = CFriendType.Disciple;
                    }
                    temp0.RandomSearch = false;

                    Single.User.RemoveFriendInfoByUID(temp0.FriendUID);

                    Single.User.AddFriendInfo(temp0);
                    ScrollRect_Friend.SetItemList(null, CFriendToggleType.FRIEND);
                    if (Single.User.Level >= 15)
                    {
                        ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Teacher, CFriendType.Friend), CFriendToggleType.FRIEND);
                    }
                    else
                    {
                        ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Disciple, CFriendType.Friend), CFriendToggleType.FRIEND);
                    }
                }
                break;
            // Refusal done: the request is removed and the pending list rebuilt.
            case WARNING_STATE.REFUSE_FRIEND:
            case WARNING_STATE.REFUSE_NEWLEAF:

                Single.User.RemoveFriendInfoByUID(Single.User.GetSelectedFriendInfo().FriendUID);

                List<CUserFriendInfo> newLeaflist_3 = CreateCategoryByWaitingAndProposing();
                FilterFriendRequest(newLeaflist_3);

                ScrollRect_Friend.SetItemList(newLeaflist_3, ScrollRect_Friend.m_FriendToggleType);
                break;
            // Graduation send done: buttons re-enabled, flag cleared, unchecked users removed, add
            // buttons shown and send-all hidden; sent users become Proposing Teachers and the
            // teacher list is rebuilt.
            case WARNING_STATE.NO_APPLY_FRIEND_TO_TEACHER:

                SetVisibleBtns_FriendApplyMode(true);
                Single.User.IsRewardNewbieGraduation = false;
                for (int i = 0; i < Single.User.m_pFriendAppliyChecked.Count; ++i)
                {
                    CUserFriendInfo info = Single.User.m_pFriendAppliyChecked[i];

                    if (info.bCheckFriendToggle == false)
                    {
                        ulong UserUid = Single.User.m_pFriendAppliyChecked[i].FriendUID;
                        Single.User.RemoveFriendInfoByUID(UserUid);
                    }
                }
                Button_FriendAdd.transform.parent.gameObject.SetActive(true);

                Button_FriendAllSend.gameObject.SetActive(false);
                ChangeSendAllList(_allinfolist, CFriendAcceptState.Proposing, CFriendType.Teacher);

                ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Teacher, CFriendType.Friend), CFriendToggleType.FRIEND);
                break;
        }
    }

    /// <summary>
    /// For each entry in _info whose UID is in _sendinfolist, the stored record is replaced by a
    /// copy set to _state and _type with RandomSearch and GM cleared; the inner loop stops at the
    /// first match.
    /// </summary>
    void ChangeSendAllList(List<CUserFriendInfo> _info, CFriendAcceptState _state, CFriendType _type)
    {
        for (int i = 0; i < _info.Count; i++)
        {
            CUserFriendInfo _temp = _info[i];
            _temp.AcceptType = _state;
            _temp.Type = _type;
            _temp.RandomSearch = false;
            _temp.GM = false;

            for (int j = 0; j < _sendinfolist.Count; j++)
            {
                if (_sendinfolist[j].SocialUserId == (int)_info[i].FriendUID)
                {
                    Single.User.RemoveFriendInfoByUID(_temp.FriendUID);
                    Single.User.AddFriendInfo(_temp);
                    j = _sendinfolist.Count;
                }
            }
        }
    }

    /// <summary>
    /// Re-sorts the current tab from local records without a server call, setting m_SocialType and
    /// the scroll content per tab the way the category handler does.
    /// </summary>
    void SortBySortButtons()
    {
        ScrollRect_Friend.SetItemList(null, CFriendToggleType.FRIEND);
        ScrollRect_Friend.bSearchButtonPressed = false;
        int toggleIndex = ToggleGroup_Friend.GetSelectedIndex();
        ScrollRect_Friend.m_FriendToggleType = (CFriendToggleType)toggleIndex;
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log(toggleIndex);
        }
        Button_FriendAdd.gameObject.SetActive(false);
        switch (ScrollRect_Friend.m_FriendToggleType)
        {
            case CFriendToggleType.FRIEND:
                Button_FriendAdd.gameObject.SetActive(true);
                m_SocialType = SocialType.Friend;
                m_FriendCurrentSocialType = SocialType.Friend;
                CFriendAcceptState _state = CFriendAcceptState.Accepted;
                List<CUserFriendInfo> _sortlist = new List<CUserFriendInfo>();
                m_FriendList = Single.User.GetFriendInfoListByAcceptState(CFriendType.Friend, CFriendAcceptState.Accepted);
                ScrollRect_Friend.SortKind(m_FriendList);
                SetRewardsToFriendList(m_FriendList);
                ResetFriendInfoScroll();

                // Pads the friend list to FriendMaxSlot with placeholder entries (UID 5500), the
                // first marked SearchMirror; ResetFriendInfoScroll above ran before the padding.
                bool isCheck = true;

                // 최대 슬롯 수 만큼 초기화 시켜줌
                for (int i = m_FriendList.Count; i < Single.User.FriendMaxSlot; i++)
                {
                    CUserFriendInfo info = new CUserFriendInfo();

                    info.DummyInfo = true;
                    info.Name = string.Empty;
                    info.FriendUID = 5500;

                    if (isCheck == true)
                    {
                        info.SearchMirror = true;
                        isCheck = false;
                    }

                    m_FriendList.Add(info);
                }

                // Table reward slots: the entry at index SlotCount is flagged rewarded with that
                // Slot when it is a placeholder (UID 5500 to 5600) and the claimed list lacks
                // -SlotCount. With SlotCount 10, seven friends and FriendMaxSlot 15, index 10 is a
                // placeholder and is flagged unless -10 was claimed. j is set past the end to stop
                // at that index.
                List<FriendRewardInfo> temp_1 = Single.Table.GetFriendRewardList();
                List<int> getReward = Single.User.GetFriendSlotRewardList();
                if (temp_1 != null && temp_1.Count > 0)
                {
                    for (int i = 0; i < temp_1.Count; i++)
                    {
                        for (int j = 0; j < m_FriendList.Count; j++)
                        {
                            if (j == temp_1[i].SlotCount)
                            {
                                if (m_FriendList[j].FriendUID >= 5500)
                                {
                                    if (m_FriendList[j].FriendUID <= 5600)
                                    {
                                        bool check = false;
                                        if (getReward != null && getReward.Count > 0)
                                        {
                                            if (getReward.Contains(-temp_1[i].SlotCount))
                                            {
                                                check = true;
                                            }
                                        }
                                        if (check == false)
                                        {
                                            CUserFriendInfo temp_2 = m_FriendList[j];
                                            temp_2.bReward_Friend = true;
                                            temp_2.Slot = j;
                                            m_FriendList[j] = temp_2;
                                        }
                                        j = m_FriendList.Count;
                                    }
                                }
                            }
                        }
                    }
                }

                ScrollRect_Friend.SetItemList(_sortlist, ScrollRect_Friend.m_FriendToggleType);
                Single.UIRestaurant.m_WarningMessage = WarningMessageText.FIRST_FRIEND_SEARCH;
                break;

            case CFriendToggleType.LEAF:
                // Teacher side: with no accepted teachers, five placeholder records are shown;
                // otherwise createItemListByCategoryType builds the padded list.
                if (Single.User.Level >= 15)
                {
                    m_SocialType = SocialType.Newbie;
                    m_FriendCurrentSocialType = SocialType.Newbie;
                    m_FriendList = Single.User.GetFriendInfoListByAcceptState(CFriendType.Teacher, CFriendAcceptState.Accepted);
                    ScrollRect_Friend.SortKind(m_FriendList);
                    Text_NewLeafCount.text = m_FriendList.Count.ToString();
                    Text_NewLeafMaxCount.text = Single.User.TeacherMaxSlot.ToString();
                    ResetFriendInfoScroll();
                    if (m_FriendList.Count == 0)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            m_FriendList.Add(new CUserFriendInfo(5000, string.Empty, 0, string.Empty, 0, CFriendType.None, CFriendAcceptState.None, 0, 0, 0, false, false, false, false, false, false, false, 0, 0, 0, string.Empty));
                        }
                        ScrollRect_Friend.SetItemList(m_FriendList, ScrollRect_Friend.m_FriendToggleType);
                    }
                    else
                    {
                        ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Teacher, CFriendType.Friend), CFriendToggleType.FRIEND);
                    }
                }
                else
                {
                    m_SocialType = SocialType.Newbie;
                    m_FriendCurrentSocialType = SocialType.Newbie;
                    m_FriendList = Single.User.GetFriendInfoListByAcceptState(CFriendType.Disciple, CFriendAcceptState.Accepted);
                    ScrollRect_Friend.SortKind(m_FriendList);
                    Text_NewLeafCount.text = m_FriendList.Count.ToString();
                    Text_NewLeafMaxCount.text = Single.User.NewbieMaxSlot.ToString();
                    ResetFriendInfoScroll();
                    // Disciple side with no accepted disciples shows fifteen placeholder records.
                    if (m_FriendList.Count == 0)
                    {
                        for (int i = 0; i < 15; i++)
                        {
                            m_FriendList.Add(new CUserFriendInfo(5200, string.Empty, 0, string.Empty, 0, CFriendType.None, CFriendAcceptState.None, 0, 0, 0, false, false, false, false, false, false, false, 0, 0, 0, string.Empty));
                        }
                        ScrollRect_Friend.SetItemList(m_FriendList, ScrollRect_Friend.m_FriendToggleType);
                    }
                    else
                    {
                        ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Disciple, CFriendType.Friend), CFriendToggleType.FRIEND);
                    }

                }
                Single.UIRestaurant.m_WarningMessage = WarningMessageText.FIRST_LEAF_SEARCH;
                break;

            // Pending tab: m_FriendList is filtered to received friend requests, while the scroll
            // rect gets the full pending list.
            case CFriendToggleType.WAITING:
                m_SocialType = SocialType.Empty;
                m_FriendCurrentSocialType = SocialType.Empty;
                List<CUserFriendInfo> sortlist = CreateCategoryByWaitingAndProposing();
                FilterFriendRequest(sortlist);
                ScrollRect_Friend.SetItemList(sortlist, CFriendToggleType.FRIEND);

                break;

            case CFriendToggleType.BOOKMARK:
                ScrollRect_Friend.bSearchButtonPressed = true;
                m_SocialType = SocialType.Bookmark;
                m_FriendCurrentSocialType = SocialType.Bookmark;
                m_SocialType = SocialType.Bookmark;
                ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Bookmark), CFriendToggleType.FRIEND);

                break;
        }

    }

    #region # SpineUI 포지션 값 조정 ##
    /// <summary>
    /// SpineUI 포지션 값 조정
    /// </summary>
    /// <param name="_bshow"></param>
    private void SetSpineUIPos(bool _bshow)
    {
        // Moves the animation button under the reward panel at one index below where
        // Animation_Card sits, so it draws beneath the card: with the card at 4 the button goes to
        // 3. Assigning transform.parent keeps world position, so scale and local position are
        // reset afterwards.
        if (_bshow)
        {
            Button_AnimationFriend.transform.parent = Panel_FriendReward.transform;
            int sibling = Panel_FriendReward.Animation_Card.transform.GetSiblingIndex() - 1;
            Button_AnimationFriend.transform.SetSiblingIndex(sibling);
            Button_AnimationFriend.transform.localScale = Vector3.one;
            Button_AnimationFriend.transform.localPosition = Vector3.zero;
        }
        else
        {
            // Back under this panel as the last sibling, drawn over the other children.
            Button_AnimationFriend.transform.parent = transform;
            Button_AnimationFriend.transform.SetAsLastSibling();
            Button_AnimationFriend.transform.localScale = Vector3.one;
            Button_AnimationFriend.transform.localPosition = Vector3.zero;
        }
    }


    /// <summary>
    /// 슬롯 획득한 친구 정보 불러오는 코루틴
    /// </summary>
    /// <param name="_socialid"></param>
    /// <param name="_slot"></param>
    /// <returns></returns>
    private IEnumerator CheckRequestGetSocialSlotReward(int _socialid, int _slot, int _socialtype)
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            // Before sending, the button is enabled, the state reset to fl_start and the graphic
            // excluded from raycasts so it does not catch clicks; the reply then plays fl_start.
            Button_AnimationFriend.GetComponent<Image>().enabled = true;
            Button_AnimationFriend.enabled = true;
            m_SpineUIState = FriendSpineUIState.fl_start;
            m_graphic.raycastTarget = false;
            Single.Web.AddEventListener("common web complete", onCompleteRequestGetSocialSlotReward);
            Single.Web.RequestGetSocialSlotReward(Single.Web.GetProtocolSeq(), _slot, _socialtype);
        }
    }

    /// <summary>
    /// Slot reward reply. Success removes the claimed slot from the reward list, clears the
    /// friend's reward flag, applies goods through CKGoodsUpdater and adds one card per new object,
    /// recipe, shop item and goods entry, then rebuilds the friend list and plays fl_start.
    /// </summary>
    void onCompleteRequestGetSocialSlotReward(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();
        string strResult = Single.Web.GetStringResultData(PROTODEF.GetSocialSlotReward);
        GameProtocol.Res_GetSocialSlotReward pResponse = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetSocialSlotReward>(strResult);

        if (null == pResponse || 0 != pResponse.Result || string.IsNullOrEmpty(strResult))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetSocialSlotReward);
            return;
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetSocialSlotReward);
        // temp_5 stays true only when no object, shop item or goods entry arrives; recipes leave
        // it unchanged, and IsAllRecipe receives it. A shop item missing from the table still
        // clears it, since it is cleared before the lookup.
        bool temp_5 = true;
        Single.User.RemoveFriendSlotRewardList(m_RewardedFriendInfo.Slot);
        Single.User.ChangeFriendInfoByRewardFriend(m_RewardedFriendInfo, false);

        CKGoodsUpdater temp_6 = new CKGoodsUpdater();
        temp_6.Update(pResponse);

        if (pResponse.NewCobjectList != null)
        {
            for (int i = 0; i < pResponse.NewCobjectList.Count; i++)
            {
                temp_5 = false;
                ObjectInfo temp_7 = Single.Table.GetObjectInfo(pResponse.NewCobjectList[i].CobjectId);
                CGachaGetItem temp_8 = new CGachaGetItem(0);
                temp_8.objectInfo = temp_7;
                Panel_FriendReward.SetCard(temp_8, CGachaItemKind.COBJECT);
            }
        }
        if (pResponse.NewRecipeList != null)
        {
            for (int i = 0; i < pResponse.NewRecipeList.Count; i++)
            {
                NRecipeInfo cRecipeInfo = pResponse.NewRecipeList[i];
                CGachaGetItem temp_9 = new CGachaGetItem(0);
                temp_9.recipeInfo = cRecipeInfo;
                Panel_FriendReward.SetCard(temp_9, CGachaItemKind.RECIPE);
            }
        }

        if (pResponse.NewItemList != null)
        {
            for (int i = 0; i < pResponse.NewItemList.Count; ++i)
            {
                temp_5 = false;

                ShopItemInfo shopInfo = Single.Table.GetShopItemInfo(pResponse.NewItemList[i].ItemId);
                if (shopInfo == null)
                {
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.LogError(string.Format("테이블에 존재하지 않는 아이템입니다.(ID : {0})", pResponse.NewItemList[i].ItemId));
                    }
                    continue;
                }
                CGachaGetItem temp_10 = new CGachaGetItem(0);
                temp_10.shopItemInfo = shopInfo;
                Panel_FriendReward.SetCard(temp_10, CGachaItemKind.SHOPITEM);
            }
        }

        if (pResponse.NewGoodsList != null)
        {
            for (int i = 0; i < pResponse.NewGoodsList.Count; i++)
            {
                temp_5 = false;
                CGachaGetItem temp_11 = new CGachaGetItem(0);
                temp_11.totalGoods = pResponse.NewGoodsList[i];
                Panel_FriendReward.SetCard(temp_11, CGachaItemKind.GOODSITEM);
            }
        }

        ScrollRect_Friend.SetItemList(null, CFriendToggleType.FRIEND);
        ScrollRect_Friend.SetItemList(createItemListByCategoryType(CFriendType.Friend), CFriendToggleType.FRIEND);
        Panel_FriendReward.IsAllRecipe(temp_5);
        // Plays fl_start; CompleteAnimation continues the sequence.
        PlayAnimation(m_SpineUIState.ToString());
    }

    /// <summary>
    /// Refreshes the max text as FriendMaxSlot minus one and selects the first tab.
    /// </summary>
    public void UpdateFriendSlot()
    {
        Text_FriendMaxCount.text = (Single.User.FriendMaxSlot - 1).ToString();
        ToggleGroup_Friend.SetSelectedIndex(0, false);
    }

    #endregion
    /// <summary>
    /// Creates a child panel from a prefab: loads it through Single.Resource, takes component T,
    /// runs its explicit setup, attaches it under this panel and activates it at zero position and
    /// unit scale. Returns null, with an optional log, when the prefab or the component is missing.
    /// </summary>
    private T Create<T>(string strPrefabName) where T : CKMonoBehaviour
    {
        GameObject obj = Single.Resource.GetGameObject(strPrefabName);
        if (null == obj)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("UI Panel - Create GameObject Failed!!!! - " + strPrefabName);
            }
            return null;
        }

        T comp = CKGameObject.GetComponent<T>(obj);
        if (comp == null)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("UI Panel - Get Component Failed!!!!");
            }
            return null;
        }

        comp.OnAwakeToExplicit();

        (comp as Component).SetParent(this, false);

        comp.SetActive(true);
        comp.SetLocalPosition(Vector3.zero);
        comp.SetLocalScale(Vector3.one);

        return comp;
    }

    /// <summary>
    /// Returns the current list object; a caller holding it does not see later reassignments of
    /// m_FriendList.
    /// </summary>
    public List<CUserFriendInfo> GetFriendList()
    {
        return m_FriendList;
    }


    #region ### 대기중 / 교관승급 관련 ##
    /// <summary>
    /// Message-box version of the waiting-tab choice for one request. m_FriendInfo keeps the target
    /// for RequestAcceptFriend. A full friend list shows an OK message box, while full newbie or
    /// teacher slots use the warning panel instead. Otherwise an OK_CANCEL box leads to
    /// RequestAcceptFriend.
    /// </summary>
    public void ProcessFriendWaiting(CUserFriendInfo friendInfo)
    {
        CUserFriendInfo info = friendInfo;
        string _message = string.Empty;

        CUserFriendInfo _friendinfo = friendInfo;
        m_FriendInfo = friendInfo;

        if (info.AcceptType == CFriendAcceptState.Proposing && info.Type == CFriendType.Friend)
        {
            m_WatingState = WARNING_STATE.CANCEL_FRIEND;
            _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_CANCEL_FRIEND), new string[] { _friendinfo.Name });
        }

        if (info.AcceptType == CFriendAcceptState.WaitingAccept && info.Type == CFriendType.Friend)
        {
            m_WatingState = WARNING_STATE.ACCEPT_FRIEND;
            _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_ACCEPT_FRIEND_APPLY), new string[] { _friendinfo.Name });
            List<CUserFriendInfo> _friendlist = Single.User.GetFriendInfoListByAcceptState(CFriendType.Friend, CFriendAcceptState.Accepted);
            if (_friendlist.Count >= Single.User.FriendMaxSlot)
            {
                _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_UNABLE_MAKE_FRIEND));
                m_WatingState = WARNING_STATE.UNABLE_MAKE_FRIEND;
                Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK);
                return;
            }
        }

        if (info.AcceptType == CFriendAcceptState.Proposing && info.Type == CFriendType.Disciple)
        {
            m_WatingState = WARNING_STATE.CANCEL_NEWLEAF;
            _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_CANCEL_NEWLEAF), new string[] { _friendinfo.Name });
        }

        if (info.AcceptType == CFriendAcceptState.WaitingAccept && info.Type == CFriendType.Disciple)
        {
            m_WatingState = WARNING_STATE.ACCEPT_NEWLEAF;
            _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_ACCEPT_NEWLEAF_APPLY), new string[] { _friendinfo.Name });
            List<CUserFriendInfo> _friendlist = Single.User.GetFriendInfoListByAcceptState(CFriendType.Disciple, CFriendAcceptState.Accepted);
            if (_friendlist.Count >= Single.User.NewbieMaxSlot)
            {
                _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_UNABLE_MAKE_NEWLEAF));
                m_WatingState = WARNING_STATE.UNABLE_MAKE_NEWLEAF;
                Panel_Warning.SetMessage(_message);
                Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
                Panel_Warning.AddEventListener("close", onEventWarningPanel);
                Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
                OpenWarning(false, false, true);
                return;
            }
        }

        if (info.AcceptType == CFriendAcceptState.WaitingAccept && info.Type == CFriendType.Teacher)
        {
            m_WatingState = WARNING_STATE.ACCEPT_NEWLEAF;
            _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_ACCEPT_NEWLEAF_APPLY), new string[] { _friendinfo.Name });
            List<CUserFriendInfo> _friendlist = Single.User.GetFriendInfoListByAcceptState(CFriendType.Teacher, CFriendAcceptState.Accepted);
            if (_friendlist.Count >= Single.User.TeacherMaxSlot)
            {
                _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_UNABLE_MAKE_NEWLEAF));
                m_WatingState = WARNING_STATE.UNABLE_MAKE_NEWLEAF;
                Panel_Warning.SetMessage(_message);
                Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
                Panel_Warning.AddEventListener("close", onEventWarningPanel);
                Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
                OpenWarning(false, false, true);
                return;
            }
        }

        Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, RequestAcceptFriend);
    }

    /// <summary>
    /// Request built from m_WatingState: ACCEPT_FRIEND sends Friend with CANCEL, CANCEL_FRIEND
    /// Friend with DELETE, ACCEPT_NEWLEAF Newbie with CANCEL, and CANCEL_NEWLEAF Newbie with
    /// DELETE.
    /// </summary>
    public void RequestAcceptFriend(bool result)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("ACCEPT_FRIEND");
        }

        if (result == true)
        {
            List<NSocialStateData> _socialstatedata = new List<NSocialStateData>();
            NSocialStateData temp = new NSocialStateData();
            temp.SocialType = (m_WatingState == WARNING_STATE.ACCEPT_NEWLEAF || m_WatingState == WARNING_STATE.CANCEL_NEWLEAF) ? (int)SocialType.Newbie : (int)SocialType.Friend;
            temp.SocialUserId = (int)m_FriendInfo.FriendUID;
            _socialstatedata.Add(temp);
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestUpdateSocialState(_socialstatedata, (m_WatingState == WARNING_STATE.CANCEL_FRIEND || m_WatingState == WARNING_STATE.CANCEL_NEWLEAF) ? (int)CFriendSocialState.DELETE : (int)CFriendSocialState.CANCEL));
        }
    }

    /// <summary>
    /// Refusal prompt for one request; OK leads to RequestRefuseFriend, which sends DELETE for a
    /// Friend entry.
    /// </summary>
    public void ProcessRefuseFriendWaiting(CUserFriendInfo friendInfo)
    {
        m_FriendInfo = friendInfo;
        m_WatingState = WARNING_STATE.REFUSE_FRIEND;
        string _message = StringUtility.ReplaceByParameter(Single.Table.GetString(10010074), new string[] { friendInfo.Name });
        Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, RequestRefuseFriend);
    }

    public void RequestRefuseFriend(bool result)
    {

        if (result == true)
        {
            List<NSocialStateData> _socialstatedata = new List<NSocialStateData>();
            NSocialStateData temp = new NSocialStateData();
            temp.SocialType = (int)SocialType.Friend;
            temp.SocialUserId = (int)m_FriendInfo.FriendUID;
            _socialstatedata.Add(temp);
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestUpdateSocialState(_socialstatedata, (int)CFriendSocialState.DELETE));
        }
    }

    /// <summary>
    /// Disables the panel's controls, brings in the detail panel and re-enables them after one
    /// second through SetButtonEnableState. The property creates the panel if needed, so the null
    /// check only catches a failed creation.
    /// </summary>
    public void OnClickDetailButton()
    {
        if (FriendDetailPanel != null)
        {

            if (ToggleGroup_Friend != null)
            {
                ToggleGroup_Friend.SetEnable(false);
            }
            if (Button_Close != null)
            {
                Button_Close.SetEnable(false);
            }
            if (Button_SocialLine != null)
            {
                Button_SocialLine.SetEnable(false);
            }
            if (Button_SocialTwitter != null)
            {
                Button_SocialTwitter.SetEnable(false);
            }
            if (Button_SortDown != null)
            {
                Button_SortDown.SetEnable(false);
            }
            if (Button_SortUp != null)
            {
                Button_SortUp.SetEnable(false);
            }
            if (Button_FriendAdd != null)
            {
                Button_FriendAdd.SetEnable(false);
            }
            if (Button_FriendAddParent != null)
            {
                Button_FriendAddParent.SetEnable(false);
            }
            if (ToggleGroup_Sort != null)
            {
                ToggleGroup_Sort.SetEnable(false);
            }
            FriendDetailPanel.gameObject.SetActive(true);
            FriendDetailPanel.BringIn();
            StartCoroutine(SetButtonEnableState(true));
        }
    }

    /// <summary>
    /// Waits one second, then applies enableState to each control OnClickDetailButton disabled.
    /// </summary>
    private IEnumerator SetButtonEnableState(bool enableState)
    {
        yield return new WaitForSeconds(1.0f);

        if (ToggleGroup_Friend != null)
        {
            ToggleGroup_Friend.SetEnable(enableState);
        }
        if (Button_Close != null)
        {
            Button_Close.SetEnable(enableState);
        }
        if (Button_SocialLine != null)
        {
            Button_SocialLine.SetEnable(enableState);
        }
        if (Button_SocialTwitter != null)
        {
            Button_SocialTwitter.SetEnable(enableState);
        }
        if (Button_SortDown != null)
        {
            Button_SortDown.SetEnable(enableState);
        }
        if (Button_SortUp != null)
        {
            Button_SortUp.SetEnable(enableState);
        }
        if (Button_FriendAdd != null)
        {
            Button_FriendAdd.SetEnable(enableState);
        }
        if (Button_FriendAddParent != null)
        {
            Button_FriendAddParent.SetEnable(enableState);
        }
        if (ToggleGroup_Sort != null)
        {
            ToggleGroup_Sort.SetEnable(enableState);
        }
    }


    /// <summary>
    /// Delete prompt for a friend; m_FriendInfo keeps the target and DELETE_FRIEND the state for
    /// the reply.
    /// </summary>
    public void ProcessDeleteFriend(CUserFriendInfo friendInfo)
    {
        m_FriendInfo = friendInfo;
        string _message = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_FRIEND_DELETE), new string[] { friendInfo.Name });
        m_WatingState = WARNING_STATE.DELETE_FRIEND;
        Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, RequestDeleteFriend);
    }

    public void RequestDeleteFriend(bool result)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("Delete Friend");
        }
        // Skipped while this GameObject is inactive, since the coroutine below runs on this
        // component.
        if (!gameObject.activeSelf)
            return;
        if (result == true)
        {
            List<NSocialStateData> _socialstatedata = new List<NSocialStateData>();
            NSocialStateData temp = new NSocialStateData();
            temp.SocialType = (int)SocialType.Friend;
            temp.SocialUserId = (int)m_FriendInfo.FriendUID;
            _socialstatedata.Add(temp);
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestUpdateSocialState(_socialstatedata, (int)CFriendSocialState.MOVE));
        }
    }


    #endregion


    /// <summary>
    /// Same dialog as the code-entry button: handlers attached, the code-input message set and the
    /// input field shown.
    /// </summary>
    public void ProcessRequestFriendByEnterCode()
    {
        Panel_Warning.AddEventListener("confirm", onEventWarningPanel);
        Panel_Warning.AddEventListener("close", onEventWarningPanel);
        Panel_Warning.AddEventListener("cancel", onEventWarningPanel);
        Single.UIRestaurant.m_WarningMessage = WarningMessageText.FRIEND_CODE_INPUT;
        string _message = Single.Table.GetString(STRING_FRIEND_CODE_INPUT);
        Panel_Warning.SetMessage(_message);
        OpenWarning(true);
    }

    /// <summary>
    /// Code-entry dialog for visiting: only close is routed to onEventWarningPanel, and the panel
    /// opens in VISIT_FRIEND state.
    /// </summary>
    public void ProcessVisittFriendByEnterCode()
    {
        Panel_Warning.AddEventListener("close", onEventWarningPanel);
        Single.UIRestaurant.m_WarningMessage = WarningMessageText.FRIEND_CODE_INPUT;
        string _message = Single.Table.GetString(STRING_FRIEND_CODE_INPUT);
        Panel_Warning.SetMessage(_message);
        OpenWarning(true, false, false, FriendWarningPanelState.VISIT_FRIEND);
    }

    public void ProcessVisitSocial(CUserFriendInfo friendInfo)
    {
        RequestVisitSocial((int)friendInfo.FriendUID);
    }

    /// <summary>
    /// Bookmark delete prompt; RequestDeleteBookmark stores m_FriendInfo as the selection so the
    /// DELETE_BOOKMARK reply removes that record.
    /// </summary>
    public void ProcessDeleteBookmark(CUserFriendInfo friendInfo)
    {
        m_FriendInfo = friendInfo;
        string _message = StringUtility.ReplaceByParameter(Single.Table.GetString(10010073), new string[] { friendInfo.Name });
        m_WatingState = WARNING_STATE.DELETE_BOOKMARK;
        Single.UIRestaurant.OpenMessageBox(_message, MESSAGE_BOX_TYPE.OK_CANCEL, RequestDeleteBookmark);
    }

    public void RequestDeleteBookmark(bool result)
    {
        if (result == true)
        {
            List<NSocialStateData> _socialstatedata = new List<NSocialStateData>();
            NSocialStateData temp = new NSocialStateData();
            temp.SocialType = (int)SocialType.Bookmark;
            temp.SocialUserId = (int)m_FriendInfo.FriendUID;
            _socialstatedata.Add(temp);
            Single.User.SetSelectedFriendInfo(m_FriendInfo);
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestUpdateSocialState(_socialstatedata, (int)CFriendSocialState.MOVE));
        }
    }

    /// <summary>
    /// Code-based visit: the player's own code, compared in lower case, and empty input each get a
    /// message box; otherwise the request is sent and onCompleteVisitSocial2 handles the reply.
    /// </summary>
    public void RequestVisitByFriendCode(string securityCode)
    {
        string tempcode = securityCode.ToLower();
        string mycode = Single.User.SearchCode.ToLower();

        if (tempcode.Equals(mycode))
        {
            Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(10010080), MESSAGE_BOX_TYPE.OK);
        }

        else if (securityCode.Equals(string.Empty))
        {
            Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(15050007), MESSAGE_BOX_TYPE.OK);
        }
        else
        {
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestVisitSocialByFriendCode(securityCode));
        }
    }

    /// <summary>
    /// Same wait-then-send pattern for visits by code.
    /// </summary>
    private IEnumerator CheckRequestVisitSocialByFriendCode(string friendCode)
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteVisitSocial2);
            Single.Web.RequestVisitSocialByEnterCode(Single.Web.GetProtocolSeq(), friendCode);
        }
    }

    /// <summary>
    /// Keeps the scrollbar handle size at 0 each frame and manages its fade: while the scrollbar is
    /// active, a value change since the last frame cancels a pending fade, and an unchanged value
    /// starts one if none is pending.
    /// </summary>
    void LateUpdate()
    {
        if (m_ScrollBar != null)
        {
            if (m_ScrollBar.size != 0f)
            {
                m_ScrollBar.size = 0f;
            }

            if (m_ScrollBar.gameObject.activeSelf)
            {
                if (m_CurScrollbarValue != m_PrevScrollbarValue)
                {
                    if (m_HideScroll)
                    {
                        m_HideScroll = false;
                        StopCoroutine("HideScrollBar");
                        LeanTween.cancel(m_ScrollBar.gameObject);
                    }
                }
                else if (!m_HideScroll)
                {
                    m_HideScroll = true;
                    StopCoroutine("HideScrollBar");
                    // HideScrollBar is started by name, so the name-based StopCoroutine calls can
                    // stop it.
                    StartCoroutine("HideScrollBar");
                }
                m_PrevScrollbarValue = m_CurScrollbarValue;
            }
        }
    }

    /// <summary>
    /// Waits one second, then fades the scrollbar background and handle from opaque to transparent
    /// white over one second.
    /// </summary>
    IEnumerator HideScrollBar()
    {
        yield return new WaitForSeconds(1.0f);
        LeanTween.value(m_ScrollBar.gameObject, c =>
        {
            m_ScrollBackground.color = c;
            m_ScrollBar.targetGraphic.color = c;
        }, new Color(1f, 1f, 1f, 1), new Color(1f, 1f, 1f, 0), 1f);
    }

    /// <summary>
    /// Records the new scrollbar value for LateUpdate and makes the bar fully opaque again.
    /// </summary>
    public void OnChangeScrollValue()
    {
        m_CurScrollbarValue = m_ScrollBar.value;
        m_ScrollBackground.color = new Color(1f, 1f, 1f, 1);
        m_ScrollBar.targetGraphic.color = new Color(1f, 1f, 1f, 1);
    }

    public Image m_ScrollBackground;
    public Image m_ImageFriendCount;
    public Image m_ImageRequestFriendCount;

    /// <summary>
    /// Current and previous-frame scrollbar values, plus whether a fade is pending; onStartDismiss
    /// resets all three.
    /// </summary>
    private float m_CurScrollbarValue = 0f;
    private float m_PrevScrollbarValue = 0f;
    private bool m_HideScroll = false;
}
