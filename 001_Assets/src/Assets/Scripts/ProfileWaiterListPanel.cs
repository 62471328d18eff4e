/*
 * Lists the player's waiters as cards, shows details for the selected one, and sends server
 * requests to place, keep, feed, sell and rename them. RefreshScrollList rebuilds the static
 * m_WaiterInfoList from the user's waiter dictionary. Handlers then select an entry through
 * m_CurrentIndex, and UpdateUI redraws the detail area from that entry. Each server action uses
 * the same sequence: open the loading panel, wait in a coroutine until no request is pending,
 * register a "common web complete" listener, and send. The matching completion handler parses the
 * response, removes the listener, patches the dictionary record and, in most cases, rebuilds the
 * list and reselects the waiter by unique id. A midnight timer, ticked from Update, counts down to
 * the next server day and then restores the daily food count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Static members let other code refresh this panel without a reference to it. RefreshScrollList
/// and RefreshUI do nothing useful unless the instance and scroll rect statics have been set by
/// Initialize and onStartBringIn.
/// </summary>
public class ProfileWaiterListPanel : BasePanel
{
    // Data
    public bool Is_Init = false;
    /// <summary>
    /// Assigned in Initialize. The static RefreshScrollList and RefreshUI reach UpdateUI through
    /// this instance.
    /// </summary>
    public static ProfileWaiterListPanel s_ProfileWaiterListPanel = null;
    /// <summary>
    /// Entries in display order: friends (or a find-friend placeholder), disposed waiters, other
    /// owned waiters, empty slots, and finally the buy-slot entry. Each entry's List_Index holds
    /// its own position.
    /// </summary>
    public static List<WaiterInfo> m_WaiterInfoList = new List<WaiterInfo>();
    /// <summary>
    /// Number of disposed waiters in the last rebuild. It is compared with the floor's MaxWaiter in
    /// UpdateUI and in the dispose handler.
    /// </summary>
    public static int m_DisposeCount = 0;
    /// <summary>
    /// Index into m_WaiterInfoList of the waiter shown in the detail area. A value of -1 means
    /// nothing is selected, and RefreshScrollList then picks the favorite waiter.
    /// </summary>
    public static int m_CurrentIndex = -1;
    public WaiterInfo m_CurrentWaiterInfo = null;
    /// <summary>
    /// Keeps the card list's scroll position between openings. Slot 0 is saved in onStartDismiss
    /// and restored in onEndedBringIn.
    /// </summary>
    private ScrollPosBuffer scrollPos = new ScrollPosBuffer(); 


    /// <summary>
    /// Slots up to this count are free. Only slots beyond it raise the buy-slot price in
    /// RefreshScrollList.
    /// </summary>
    private const int DEFAULT_WAITER_SLOT_COUNT = 10;
    private const int BASIC_SLOT_COST = 100;
    private const int INCREASE_SLOT_COST = 20;

    private const int MAX_WAITER_SKILL_LEVEL = 10;

    /// <summary>
    /// Waiters below this level cannot be sold. A level 3 waiter is refused, while level 4 proceeds
    /// to the price dialog.
    /// </summary>
    private const int WAITER_SELL_LEVEL = 4;
    /// <summary>
    /// Feeding is refused once a waiter's level reaches this value.
    /// </summary>
    private const int MAX_WAITER_LEVEL = 15;

    public Button m_Button_WaiterShop;
    public Button m_Button_WaiterShopDisable;
    public Text m_TextWaiterShopDisable;

    // Waiter Info List
    private static WaiterCardScrollRect s_WaiterCardScrollRect = null;
    public Text m_Text_DisposeCount = null;

    public GameObject m_Waiter_Food_List_Object = null;
    public List<UGUIToggle> m_Image_Food_List = null;

    public Text m_Text_Food_Timer = null;
    public BaseUIButton m_Button_Waiter_Food_Reset = null;
    public Text m_Text_Reset_Button_Label = null;
    public Text m_Text_Waiter_Food_Reset_Cost = null;
    /// <summary>
    /// The next server-day midnight, parsed in InitializeMidNightTimer. The timer counts down to
    /// it.
    /// </summary>
    private DateTime m_Midnight;
    private Timer m_MidNightTimer = new Timer();

    public Text m_Text_Not_Selected_Message = null;
    public GameObject m_Waiter_Info_Object = null;
    public Button[] m_Waiter_Name_Button = null;
    /// <summary>
    /// Holds the name typed in the input window until the rename response arrives. It is then
    /// written into both the dictionary record and the list entry.
    /// </summary>
    private string m_Waiter_New_Name = null;
    public Text m_Waiter_Name = null;
    public Text m_Waiter_Level = null;
    public Text[] m_Waiter_Skill_Name = null;
    public Text[] m_Waiter_Skill_Level = null;
    public Image[] m_Waiter_Skill_Icon = null;
    public SkeletonGraphic m_Character_Object = null;
    public GameObject[] m_Waiter_Name_BG = null;

    public Text m_Friend_User_Name = null;
    public Image m_Waiter_Genius;

    public BaseUIButton m_Button_Waiter_Dispose;
    public BaseUIButton m_Button_Waiter_Rest;
    public BaseUIButton m_Button_Waiter_Food_Coin;
    public BaseUIButton m_Button_Waiter_Food_Ruby;
    public BaseUIButton m_Button_Waiter_Sell;
    public BaseUIButton m_Button_Friend_Restaurant;

    public GameObject m_Skill_Detail = null;
    public Text m_Waiter_Skill_Name_Detail = null;
    public Image m_Waiter_Skill_Icon_Detail = null;
    public Image m_Waiter_Skill_Arrow = null;
    public Text m_Waiter_Skill_Info_1 = null;
    public Text m_Waiter_Skill_Info_2 = null;
    public Text m_Waiter_Skill_Info_3 = null;
    public BaseUIButton[] m_Button_Waiter_Skill = null;
    public BaseUIButton m_Button_Waiter_Skill_Detail = null;

    /// <summary>
    /// Friend's user id copied from the selected friend waiter before switching to the friend
    /// restaurant.
    /// </summary>
    public static int Selected_Friend_UID = 0;

    public WaiterCardScrollRect m_WaiterCardScrollRect = null;

    public static bool GotoWaiterShop = false;

    /// <summary>
    /// The default is replaced in Initialize by the table's meal-make cost. This value is both the
    /// price of resetting the daily food count and the ruby threshold used in the food dialogs.
    /// </summary>
    private uint WAITER_FOOD_COUNT_RESET_RUBY_COST = 30;

    /// <summary>
    /// When true, onStartDismiss ends the profile flow via EndedDismiss instead of reopening the
    /// profile panel. Shop, friend restaurant and friend UI navigation set it.
    /// </summary>
    private bool AutoClosePanel = false;

    public ProfileWaiterLevelUpPanel WaiterLevelUpPanel;
    /// <summary>
    /// Set from the feed response's IsReward flag when a waiter is fed. waiterLevel below is set
    /// from the same response.
    /// </summary>
    public static bool bExtraReward = false;

    public static int waiterLevel = 1;
    /// <summary>
    /// Count of friend waiters in the last rebuild. It is added back when computing empty slots,
    /// because friend waiters are in the dictionary but take no slot.
    /// </summary>
    public static int FriendCount = 0;

    public override void Awake()
    {
        base.Awake();
    }

    //Scroll List
    public static void RefreshScrollList(bool is_refresh_ui = true)
    {
        if(s_ProfileWaiterListPanel != null && s_WaiterCardScrollRect != null)
        {
            if(Single.User.GetWaiterDic() != null)
            {
                // Every dictionary record is wrapped in a new WaiterInfo and sorted into exactly
                // one group. Friend takes priority over disposed, so a friend waiter that is also
                // disposed goes with the friends.
                List<WaiterInfo> friend_waiter_list = new List<WaiterInfo>();
                List<WaiterInfo> dispose_waiter_list = new List<WaiterInfo>();
                List<WaiterInfo> waiter_list = new List<WaiterInfo>();

                foreach(GameProtocol.NWaiterInfo NWaiter in Single.User.GetWaiterDic().Values)
                {
                    WaiterInfo waiter_info = new WaiterInfo();
                    waiter_info.SetData(NWaiter);

                    if(waiter_info.IsFriend)
                    {
                        friend_waiter_list.Add(waiter_info);
                    }
                    else if(waiter_info.IsDispose)
                    {
                        dispose_waiter_list.Add(waiter_info);
                    }
                    else
                    {
                        waiter_list.Add(waiter_info);
                    }
                }

                m_WaiterInfoList.Clear();

                SortWaiterLevel SWL = new SortWaiterLevel();
                FriendCount = 0;
                if(friend_waiter_list.Count > 0)
                {
                    friend_waiter_list.Sort(SWL);
                    for(int i = 0; i < friend_waiter_list.Count; ++i)
                    {
                        friend_waiter_list[i].List_Index = m_WaiterInfoList.Count;
                        m_WaiterInfoList.Add(friend_waiter_list[i]);
                        ++FriendCount;
                    }
                }
                else
                {
                    WaiterInfo waiter_info = new WaiterInfo();
                    waiter_info.Is_Find_Friend_Button = true;
                    waiter_info.List_Index = -2;
                    m_WaiterInfoList.Add(waiter_info);
                }

                dispose_waiter_list.Sort(SWL);
                for(int i = 0; i < dispose_waiter_list.Count; ++i)
                {
                    dispose_waiter_list[i].List_Index = m_WaiterInfoList.Count;
                    m_WaiterInfoList.Add(dispose_waiter_list[i]);
                }
                m_DisposeCount = dispose_waiter_list.Count;

                waiter_list.Sort(SWL);
                for(int i = 0; i < waiter_list.Count; ++i)
                {
                    waiter_list[i].List_Index = m_WaiterInfoList.Count;
                    m_WaiterInfoList.Add(waiter_list[i]);
                }

                // Owned slots are the slot count minus the dictionary size, excluding friends. For
                // example, 12 slots with 9 dictionary entries, 2 of them friends, gives 12 - 9 + 2
                // = 5 empty cards. A negative result adds none.
                int EmptySlotCount = Single.User.WaiterSlotCount - Single.User.GetWaiterDic().Count + FriendCount;
                for(int i = 0; i < EmptySlotCount; ++i)
                {
                    WaiterInfo waiter_info = new WaiterInfo();
                    waiter_info.List_Index = m_WaiterInfoList.Count;
                    m_WaiterInfoList.Add(waiter_info);
                }

                WaiterInfo info_for_buy_slot = new WaiterInfo();
                // Only slots above the default count raise the price, and the count is floored at
                // 0. For example, with 13 slots and table values 100 and 20, availableWaiter is 3
                // and BuySlotCoast is 100 + 3 * 20 = 160. If the table info is null the cost is 0.
                int availableWaiter = Single.User.WaiterSlotCount - DEFAULT_WAITER_SLOT_COUNT;
                if(availableWaiter < 0)
                    availableWaiter = 0;
                int basic = 0;
                int increase = 0;
                WaiterSlotExtensionInfo waiterSlotExtensionInfo = Single.Table.GetWaiterSlotExtensionInfo();
                if (waiterSlotExtensionInfo != null)
                {
                    basic = waiterSlotExtensionInfo.m_Ruby;
                    increase = waiterSlotExtensionInfo.m_AddRuby;
                }
                info_for_buy_slot.BuySlotCoast = basic + (availableWaiter * increase);
                info_for_buy_slot.List_Index = m_WaiterInfoList.Count;
                m_WaiterInfoList.Add(info_for_buy_slot);


                friend_waiter_list.Clear();
                dispose_waiter_list.Clear();
                waiter_list.Clear();

                // The CharacterUniqueId > 0 test keeps placeholder, empty and buy-slot entries
                // from matching when the favorite id is 0. If nothing matches, the index stays -1
                // and UpdateUI shows the not-selected message.
                if(m_CurrentIndex == -1)
                {
                    for(int i = 0; i < m_WaiterInfoList.Count; ++i)
                    {
                        if(m_WaiterInfoList[i].CharacterUniqueId > 0 && m_WaiterInfoList[i].CharacterUniqueId == Single.User.m_ulFavoriteWaiterUID)
                        {
                            m_CurrentIndex = i;
                            break;
                        }
                    }
                }

                // The scroll rect is re-initialised even when is_refresh_ui is false. In that case
                // callers must call RefreshUI and UpdateUI themselves after choosing the
                // selection.
                s_WaiterCardScrollRect.Init(is_refresh_ui);
                if(is_refresh_ui)
                {
                    s_WaiterCardScrollRect.RefreshUI();

                    s_ProfileWaiterListPanel.UpdateUI();
                }

                // Replace Character Image To Profile Panel
                ProfilePanel.SetWaiter();
            }
        }
    }


    /// <summary>
    /// Seconds between CheckLimitContent calls made from Update.
    /// </summary>
    float m_MaxTime = 3.0f;

    /// <summary>
    /// Runs once per instance because of the Is_Init guard, so listeners are registered only once.
    /// It also sets the static instance reference the static refresh methods depend on.
    /// </summary>
    protected override void Initialize()
    {
        if (Is_Init == true)
            return;
        base.Initialize();
        // The level-up panel object is forced active here, before it is needed by the feed
        // completion handler.
        if (WaiterLevelUpPanel.gameObject.activeInHierarchy.Equals(false))
            WaiterLevelUpPanel.gameObject.SetActive(true);

        m_WaiterCardScrollRect.AddEventListener("selected", OnOpenWaiterSelectPanel);
        m_WaiterCardScrollRect.AddEventListener("longpress", OnOpenWaiterDetailPanel);

        for (int n = 0; n < m_Waiter_Name_Button.Length; ++n)
        {
            m_Waiter_Name_Button[n].onClick.AddListener(OnClick_WaiterNameButton);
        }

        // Reads the reset cost from the table before writing it into the reset button's cost label
        // below.
        WAITER_FOOD_COUNT_RESET_RUBY_COST = Single.Table.GetWaiterMealMakeCost();
        m_Text_Not_Selected_Message.text = Single.Table.GetString(1010035);

        m_Button_WaiterShop.GetComponent<BaseUIButton>().m_ignoreDelay = true;
        m_Button_WaiterShop.onClick.AddListener(OnClick_WaiterShopButton);
        m_Button_Waiter_Food_Reset.AddEventListener("selected", OnClickResetFood);

        m_Text_Reset_Button_Label.text = Single.Table.GetString(4090043);
        m_Text_Waiter_Food_Reset_Cost.text = "" + WAITER_FOOD_COUNT_RESET_RUBY_COST;

        m_Button_Waiter_Dispose.AddEventListener("selected", OnClick_WaiterDisposeButton);
        m_Button_Waiter_Rest.AddEventListener("selected", OnClick_WaiterDisposeButton);
        m_Button_Waiter_Sell.AddEventListener("selected", OnClick_WaiterSellButton);
        m_Button_Friend_Restaurant.AddEventListener("selected", OnClick_FriendRestaurant);

        m_Waiter_Skill_Info_2.text = Single.Table.GetString(4090046);
        m_Button_Waiter_Skill[0].AddEventListener("selected", OnClickSkill_1);
        m_Button_Waiter_Skill[1].AddEventListener("selected", OnClickSkill_2);
        m_Button_Waiter_Skill[2].AddEventListener("selected", OnClickSkill_3);
        m_Button_Waiter_Skill_Detail.AddEventListener("selected", OnClickSkill);
        m_Skill_Detail.SetActive(false);

        s_ProfileWaiterListPanel = this;

        // Prepares the single buffered scroll value that onEndedBringIn reads and onStartDismiss
        // writes at index 0.
        scrollPos.Create(1, 1.0f);
        Is_Init = true;
    }

    /// <summary>
    /// Resets per-opening state and rebuilds the list before the base bring-in. m_CurrentIndex is
    /// set to -1 so the rebuild selects the favorite waiter. The card list stays hidden until
    /// onEndedBringIn shows it.
    /// </summary>
    protected override void onStartBringIn()
    {
        if (Is_Init == false)
        {
            Initialize();
        }

        AutoClosePanel = false;
        Selected_Friend_UID = 0;

        GotoWaiterShop = false;

        m_DisposeCount = 0;

        m_CurrentIndex = -1;

        m_WaiterCardScrollRect.SetVisible(false);

        // The static scroll rect must be assigned before RefreshScrollList, because the rebuild
        // does nothing while it is null.
        s_WaiterCardScrollRect = m_WaiterCardScrollRect;
        RefreshScrollList();

        // Close Loading Panel
        Single.UIGlobal.CloseLoadingPanel();

        base.onStartBringIn();

        CheckLimitContent();

        // Each opening re-arms the midnight countdown. onStartDismiss stops it again.
        InitializeMidNightTimer();
    }

    /// <summary>
    /// Performs the same reset, rebuild, loading-close and base bring-in steps as onStartBringIn.
    /// Here they are spread over several frames with yields, and the midnight timer is not started.
    /// </summary>
    IEnumerator CoonStartBringIn()
    {
        // Initialize.
        yield return null;
        AutoClosePanel = false;
        Selected_Friend_UID = 0;
        GotoWaiterShop = false;

        yield return null;
        m_DisposeCount = 0;
        m_CurrentIndex = -1;
        m_WaiterCardScrollRect.SetVisible(false);

        // Rebuild List - RefreshUI
        s_WaiterCardScrollRect = m_WaiterCardScrollRect;
        RefreshScrollList();

        // Close Loading Panel
        yield return null;
        Single.UIGlobal.CloseLoadingPanel();

        // Called base Bring In.
        base.onStartBringIn();

        yield return null;
        CheckLimitContent();
    }

    protected override void onEndedBringIn()
    {
        // The saved scroll ratio is restored only when this scroll view mode is on. The card list
        // is shown only after that, so the user does not see it jump.
        if (Defines.RenewalScrollView)
        {
            m_WaiterCardScrollRect.MoveScrollRatio(scrollPos.GetValue(0));
        }

        // Set Visible
        m_WaiterCardScrollRect.SetVisible(true);

        // The state pushed below is popped in onEndedDismiss, so bring-in and dismiss must stay
        // paired.
        base.onEndedBringIn();

        // Set State
        Cook2StateManager.Instance.PushState(Cook2State.Res_Profile_WaiterList);

        // Complete Open Panel.
        ProfileUIPanel.Instance.CompleteOpenPanel();

        // Set Food-Coin Event Listener.
        m_Button_Waiter_Food_Coin.AddEventListener("selected", OnClick_WaiterFoodButton);
        // These food listeners are attached here rather than in Initialize.
        // OnClick_WaiterFoodButton removes them while a food dialog is pending, and later code
        // re-adds them.
        m_Button_Waiter_Food_Ruby.AddEventListener("selected", OnClick_WaiterFoodButton);
    }

    // Initialize MidNight Timer
    private void InitializeMidNightTimer()
    {
        // Builds a yyyyMMdd string for tomorrow's server date and parses it back, which drops the
        // time of day. At 23:15 server time this yields 00:00 of the next day.
        DateTime nextday = ServerTime.Now.AddDays(1.0);
        string date = string.Format("{0:0000}", nextday.Year);
        date = date + string.Format("{0:00}", nextday.Month);
        date = date + string.Format("{0:00}", nextday.Day);

        DateTime.TryParseExact(date, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out m_Midnight);
        // Listeners are removed before being added, so repeated calls do not stack duplicate
        // handlers. Calls happen on each bring-in and after each completion.
        m_MidNightTimer.onSecondChanged.RemoveListener(OnMidNightTimerSecondChanged);
        m_MidNightTimer.onComplete.RemoveListener(OnMidNightTimerComplete);
        m_MidNightTimer.Stop();

        m_MidNightTimer.onSecondChanged.AddListener(OnMidNightTimerSecondChanged);
        m_MidNightTimer.onComplete.AddListener(OnMidNightTimerComplete);
        m_MidNightTimer.Start(m_Midnight.Ticks);
    }

    // MidNight Timer Execution Callback Functions.
    private void OnMidNightTimerSecondChanged(Timer t)
    {
        // Remaining time to midnight shown as hours, minutes and seconds. For example, 1 h 5 min 9
        // s renders as "01:05:09" followed by the table string.
        TimeSpan span = (m_Midnight - ServerTime.Now);
        m_Text_Food_Timer.text = string.Format("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds) + Single.Table.GetString(4090014);
    }

    // MidNight Timer Complete Callback Function.
    private void OnMidNightTimerComplete(Timer t)
    {
        // At the day boundary the daily food count is set back to 3.
        Single.User.RemainedWaiterFoodCount = 3;

        // The eaten flag is cleared on both the dictionary records and the list's WaiterInfo
        // entries. This keeps the displayed state consistent without a list rebuild.
        foreach(GameProtocol.NWaiterInfo waiter_info in Single.User.GetWaiterDic().Values)
        {
            if(waiter_info == null)
                continue;

            waiter_info.IsEatFood = false;
        }

        for(int n = 0; n < m_WaiterInfoList.Count; ++n)
        {
            if(m_WaiterInfoList[n] == null)
                continue;

            m_WaiterInfoList[n].IsEatFood = false;
        }

        UpdateUI();

        // Re-Calculate Next MidNight.
        InitializeMidNightTimer();
    }

    /// <summary>
    /// Redraws the dispose counter, the food indicators and the selected waiter's details and
    /// buttons from m_WaiterInfoList[m_CurrentIndex]. It also clamps m_CurrentIndex into range.
    /// </summary>
    private void UpdateUI()
    {
        m_Skill_Detail.SetActive(false);

        Cook2.Grid grid = Single.User.MapGridSize;
        MapExpansionData findFloorData = Single.Table.GetFindFloorInfo(1, grid.X);
        // Capacity comes from the floor-1 expansion data for the current grid width. If no data is
        // found it falls back to 2. The label then reads, for example, "1/2" followed by the table
        // string.
        int MaxDisposeCnt = findFloorData != null ? findFloorData.MaxWaiter : 2;

        m_Text_DisposeCount.text = string.Format("{0}/{1}", m_DisposeCount, MaxDisposeCnt) + Single.Table.GetString(4090013);

        // Waiter Food Setting.
        if (Single.User.RemainedWaiterFoodCount > 0)
        {
            m_Waiter_Food_List_Object.SetActive(true);
            m_Button_Waiter_Food_Reset.SetVisible(false);

            if (m_Image_Food_List != null)
            {
                for (int n = 0; n < m_Image_Food_List.Count; ++n)
                {
                    // Toggles light up from the left, one per remaining meal. With 2 meals left
                    // and 3 toggles, the first two are on.
                    m_Image_Food_List[n].isOn = (n < Single.User.RemainedWaiterFoodCount);
                }
            }
        }
        else
        {
            m_Waiter_Food_List_Object.SetActive(false);
            m_Button_Waiter_Food_Reset.SetVisible(true);
            m_Button_Waiter_Food_Reset.SetEnable(true);
        }

        // Any negative index counts as no selection and is normalised to -1. An index past the end
        // is clamped to the last entry, which is the buy-slot card.
        if (m_CurrentIndex == -1 || m_CurrentIndex < 0)
        {
            if(m_CurrentIndex < -1)
            {
                m_CurrentIndex = -1;
            }
            m_Text_Not_Selected_Message.gameObject.SetActive(true);
            m_Waiter_Info_Object.SetActive(false);
        }
        else
        {
            if (m_WaiterInfoList != null)
            {
                if(m_CurrentIndex > m_WaiterInfoList.Count - 1)
                {
                    m_CurrentIndex = m_WaiterInfoList.Count - 1;
                }
            }

            m_Text_Not_Selected_Message.gameObject.SetActive(false);
            m_Waiter_Info_Object.SetActive(true);

            if( m_WaiterInfoList != null  && m_CurrentIndex < m_WaiterInfoList.Count )
            {
                m_Waiter_Name.text = m_WaiterInfoList[m_CurrentIndex].Name;
                m_Waiter_Level.text = "" + m_WaiterInfoList[m_CurrentIndex].Level;


                // Only skills whose id exists in the skill table fill row i. Writes are also
                // bounded by each UI array's length, so extra skills are ignored.
                for(int i = 0; i < m_WaiterInfoList[m_CurrentIndex].SkillList.Count; ++i)
                {
                    if(Single.Table.IsContainWaiterSkillData(m_WaiterInfoList[m_CurrentIndex].SkillList[i].Id))
                    {
                        WaiterSkillData waiter_skill_data = Single.Table.GetWaiterSkillData(m_WaiterInfoList[m_CurrentIndex].SkillList[i].Id);
                        if(m_Waiter_Skill_Name != null && i < m_Waiter_Skill_Name.Length)
                        {
                            m_Waiter_Skill_Name[i].text = Single.Table.GetString(waiter_skill_data.NameStringId);
                        }

                        if(m_Waiter_Skill_Level != null && i < m_Waiter_Skill_Level.Length)
                        {
                            m_Waiter_Skill_Level[i].text = "Lv. " + m_WaiterInfoList[m_CurrentIndex].SkillList[i].Level;
                        }

                        if(m_Waiter_Skill_Icon != null && i < m_Waiter_Skill_Icon.Length)
                        {
                            m_Waiter_Skill_Icon[i].sprite = Single.Resource.GetSprite(waiter_skill_data.ResourcePath);
                        }
                    }
                }

                // Add Genius Mark
                m_Waiter_Genius.gameObject.SetActive(false);

                CCharacterInfo character_info = Single.Table.GetCharacterInfo(m_WaiterInfoList[m_CurrentIndex].CharacterId);
                // A CharacterID of 0 in the looked-up info is treated as "not found". The portrait
                // is then left unchanged and only a log line is written.
                if (character_info.CharacterID == 0)
                {
                    if(SelectServerSetting.m_ShowLog)
                        Debug.Log("CCharacterInfo is NULL - " + m_WaiterInfoList[m_CurrentIndex].CharacterId);
                }
                else
                {
                    m_Character_Object.skeletonDataAsset = Single.Resource.GetSkeleton(character_info.ResourcePath);
                    m_Character_Object.Initialize(true);
                    m_Character_Object.gameObject.SetActive(true);
                    // Loops the "fl_idle" animation on track 0 after the skeleton asset is swapped
                    // and re-initialised.
                    m_Character_Object.AnimationState.SetAnimation(0, "fl_idle", true);

                    WaiterData waiter_data = Single.Table.GetWaiterData(character_info.abilityID);

                    if (waiter_data == null)
                    {
                        if(SelectServerSetting.m_ShowLog)
                            Debug.Log("Waiter Data is NULL!! - " + m_WaiterInfoList[m_CurrentIndex].CharacterId);
                    }
                    else
                    {
                        if (waiter_data.Genius)
                        {
                            m_Waiter_Genius.gameObject.SetActive(true);
                        }
                    }
                }

                // Capacity uses the same floor lookup and MaxDisposeCnt as the counter above.
                bool is_dispose_full = (m_DisposeCount >= MaxDisposeCnt);

                // For owned waiters, a disposed waiter shows the rest button and any other waiter
                // shows the dispose button.
                if (!m_WaiterInfoList[m_CurrentIndex].IsFriend)
                {
                    if (is_dispose_full && !m_WaiterInfoList[m_CurrentIndex].IsDispose)
                    {
                        m_Button_Waiter_Dispose.SetVisible(true);
                        m_Button_Waiter_Rest.gameObject.SetActive(false);
                    }
                    else if (m_WaiterInfoList[m_CurrentIndex].IsDispose)
                    {
                        m_Button_Waiter_Dispose.SetVisible(false);
                        m_Button_Waiter_Rest.gameObject.SetActive(true);
                    }
                    else
                    {
                        m_Button_Waiter_Dispose.SetVisible(true);
                        m_Button_Waiter_Rest.gameObject.SetActive(false);
                    }

                    // The ruby food button is shown when the waiter has already eaten today or no
                    // daily meals remain. Otherwise the coin button is shown.
                    if (m_WaiterInfoList[m_CurrentIndex].IsEatFood)
                    {
                        m_Button_Waiter_Food_Ruby.SetVisible(true);
                        m_Button_Waiter_Food_Coin.SetVisible(false);
                    }
                    else
                    {
                        m_Button_Waiter_Food_Ruby.SetVisible(false);
                        m_Button_Waiter_Food_Coin.SetVisible(true);

                        if(Single.User.RemainedWaiterFoodCount <= 0)
                        {
                            m_Button_Waiter_Food_Ruby.SetVisible(true);
                            m_Button_Waiter_Food_Coin.SetVisible(false);
                        }
                    }

                    m_Button_Waiter_Sell.SetVisible(true);
                    m_Button_Waiter_Sell.SetEnable(true);

                    m_Button_Friend_Restaurant.SetVisible(false);
                    m_Waiter_Name_BG[0].SetActive(true);
                    m_Waiter_Name_BG[1].SetActive(false);
                }
                else
                {
                    if (m_WaiterInfoList[m_CurrentIndex].IsDispose)
                    {
                        m_Button_Waiter_Dispose.SetVisible(false);
                        m_Button_Waiter_Rest.gameObject.SetActive(true);
                        m_Button_Waiter_Rest.SetEnable(true);
                    }
                    else
                    {
                        m_Button_Waiter_Dispose.SetVisible(true);
                        m_Button_Waiter_Rest.gameObject.SetActive(false);
                    }

                    m_Button_Waiter_Food_Coin.SetVisible(false);
                    m_Button_Waiter_Food_Ruby.SetVisible(false);

                    m_Button_Waiter_Sell.SetVisible(false);

                    m_Button_Friend_Restaurant.SetVisible(true);
                    m_Waiter_Name_BG[0].SetActive(false);
                    m_Waiter_Name_BG[1].SetActive(true);

                    m_Friend_User_Name.text = "Lv " + Single.User.m_iWaiterLevelToFriend + " " + Single.User.m_strWaiterNameToFriend;
                }
            }
        }
    }

    /// <summary>
    /// Saves the scroll position before the static list and scroll rect are cleared. Clearing them
    /// makes external RefreshScrollList and RefreshUI calls do nothing while the panel is closed.
    /// </summary>
    protected override void onStartDismiss()
    {
        scrollPos.SaveScrollPos(0, s_WaiterCardScrollRect);

        m_WaiterInfoList.Clear();
        s_WaiterCardScrollRect = null;


        // While the head-hunting panel has its first-main-open flag set, closing this panel is
        // forced to continue to the head-hunting panel.
        if (Single.UIPanel.Get<HeadHuntingServicePanel>().Is_First_Main_Open)
        {
            ProfileUIPanel.Instance.AutoOpenWaiterListPanel = false;
            HeadHuntingServicePanel.Is_Open_By_Waiter_List = false;
            GotoWaiterShop = false;
            AutoClosePanel = true;
            Single.UIRestaurant.SetNextPanelType(Cook2.MainScenePanelType.Panel_HeadHunting);
        }

        // The flag is consumed here, so the next opening starts with it false.
        if (AutoClosePanel)
        {
            AutoClosePanel = false;
            ProfileUIPanel.Instance.EndedDismiss();
        }
        else
        {
            ProfileUIPanel.Instance.OpenProfilePanel(this);
        }

        // Stops the midnight countdown so its callbacks do not touch this panel's UI after it
        // closes.
        m_MidNightTimer.onSecondChanged.RemoveListener(OnMidNightTimerSecondChanged);
        m_MidNightTimer.onComplete.RemoveListener(OnMidNightTimerComplete);
        m_MidNightTimer.Stop();

        base.onStartDismiss();
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        // End State
        Cook2StateManager.Instance.PopState();
    }

    /// <summary>
    /// A card tap changes the selection only for entries with a real character. The find-friend,
    /// empty-slot and buy-slot cards leave it unchanged.
    /// </summary>
    private void OnOpenWaiterSelectPanel(BaseEvent _event)
    {
        DispatcherObject dispather = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispather == null)
            return;

        if (m_WaiterCardScrollRect.ContentData != null)
        {
            if(m_WaiterCardScrollRect.ContentData.CharacterId > 0)
            {
                m_CurrentIndex = m_WaiterCardScrollRect.ContentData.List_Index;

                m_WaiterCardScrollRect.RefreshUI();

                UpdateUI();
            }
        }
    }

    private void OnOpenWaiterDetailPanel(BaseEvent _event)
    {
        DispatcherObject dispather = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispather == null)
            return;

        if (m_WaiterCardScrollRect.ContentData != null)
        {
            if(SelectServerSetting.m_ShowLog)
                Debug.Log("Long Press Waiter - " + m_WaiterCardScrollRect.ContentData.CharacterId);
        }
    }

    /// <summary>
    /// Does nothing unless recruitment content is enabled. Otherwise it marks auto-close, sets the
    /// next panel to head hunting and dismisses, so onStartDismiss ends the profile flow.
    /// </summary>
    private void OnClick_WaiterShopButton()
    {
        Single.Audio.PlayFX("ef_ui_01", false, string.Empty);

        if(SelectServerSetting.m_ShowLog)
            Debug.Log("Go to Waiter Shop!");

        if (Single.User.IsPossibleContent(Cook2Network.LimitType.Recruit) != Cook2.LimitContentReturn.Enable)
        {
            return;
        }

        GotoWaiterShop = true;
        
        // Panel Change.
        AutoClosePanel = true;
        Single.UIRestaurant.SetNextPanelType(Cook2.MainScenePanelType.Panel_HeadHunting);

        Dismiss();
    }

    /// <summary>
    /// The dispose and rest buttons share this handler, and the current waiter's IsDispose flag
    /// decides the request. A waiter that is not disposed is sent to Floor1, while a disposed one
    /// is sent back with a keep request.
    /// </summary>
    private void OnClick_WaiterDisposeButton(BaseEvent _event)
    {
        BaseUIButton dispather = (_event.GetTarget() as GameObject).GetComponent<BaseUIButton>();
        if(dispather == null)
            return;

        if (dispather == m_Button_Waiter_Dispose || dispather == m_Button_Waiter_Rest)
        {
            if (!m_WaiterInfoList[m_CurrentIndex].IsDispose)
            {
                if(!m_WaiterInfoList[m_CurrentIndex].IsFriend)
                {
                    // You cannot dispose of any more employees.
                    Cook2.Grid grid = Single.User.MapGridSize;
                    MapExpansionData findFloorData = Single.Table.GetFindFloorInfo(1, grid.X);
                    int MaxDisposeCnt = findFloorData != null ? findFloorData.MaxWaiter : 2;

                    if (m_DisposeCount >= MaxDisposeCnt)
                    {
                        Single.UIRestaurant.OpenMessageBox(4090053, MESSAGE_BOX_TYPE.OK, null);
                        return;
                    }
                }

                if(SelectServerSetting.m_ShowLog)
                    Debug.Log("OnClick Waiter Dispose Button - Restaurant");
                
                Cook2Network.CharacterLocation dispose_location = Cook2Network.CharacterLocation.Floor1;
                Single.UIGlobal.OpenLoadingPanel();
                StartCoroutine(CheckRequestWaiterDispose(m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId, dispose_location));
            }
            else
            {
                if(SelectServerSetting.m_ShowLog)
                    Debug.Log("OnClick Waiter Dispose Button - Inventory");
                Single.UIGlobal.OpenLoadingPanel();
                StartCoroutine(CheckRequestWaiterKeep(m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId));
            }
        }
    }

    /// <summary>
    /// Waits one frame at a time until no request is in flight. It then registers the completion
    /// listener just before sending, so the shared "common web complete" event reaches this
    /// handler.
    /// </summary>
    IEnumerator CheckRequestWaiterDispose(ulong _character_unique_id, Cook2Network.CharacterLocation location)
    {
        while(Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if(Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteDisposeWaitger);
            Single.Web.RequestDisposeRestaurantWaiter(Single.Web.GetProtocolSeq(), _character_unique_id, location);
        }
    }

    /// <summary>
    /// The listener is removed on both the failure and success paths, so it fires once per request.
    /// On success the local record is moved to the location the server reports.
    /// </summary>
    private void onCompleteDisposeWaitger(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string json_string = Single.Web.GetStringResultData(Cook2Network.PROTODEF.DisposeWaiter);
        GameProtocol.Res_DisposeWaiter RES_OBJ = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_DisposeWaiter>(json_string);
        if (RES_OBJ == null || RES_OBJ.Result != 0 || string.IsNullOrEmpty(json_string))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteDisposeWaitger);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", onCompleteDisposeWaitger);

        if (Single.User.GetWaiterDic().ContainsKey(RES_OBJ.CharacterUniqueId))
        {
			// A mismatch between the response id and the selected waiter is only logged.
			// DisposeWaiter still acts on the selected entry.
			if(RES_OBJ.CharacterUniqueId != m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId)
			{
				if(SelectServerSetting.m_ShowLog)
					Debug.Log("Error!! - DisposeCharacterUniqueId : " + RES_OBJ.CharacterUniqueId + ", CharacterUniqueId : " + m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId);
			}

            DisposeWaiter((Cook2Network.CharacterLocation)RES_OBJ.Location);
        }
    }

    /// <summary>
    /// Same wait-then-send sequence as the dispose request, for returning a disposed waiter.
    /// </summary>
    IEnumerator CheckRequestWaiterKeep(ulong _character_unique_id)
    {
        while(Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if(Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteKeepWaitger);
            Single.Web.RequestKeepRestaurantWaiter(Single.Web.GetProtocolSeq(), _character_unique_id);
        }
    }

    private void onCompleteKeepWaitger(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string json_string = Single.Web.GetStringResultData(Cook2Network.PROTODEF.KeepWaiter);
        GameProtocol.Res_KeepWaiter RES_OBJ = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_KeepWaiter>(json_string);
        if (RES_OBJ == null || RES_OBJ.Result != 0 || string.IsNullOrEmpty(json_string))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteKeepWaitger);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", onCompleteKeepWaitger);

        if (Single.User.GetWaiterDic().ContainsKey(RES_OBJ.CharacterUniqueId))
        {
			if(RES_OBJ.CharacterUniqueId != m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId)
			{
				if(SelectServerSetting.m_ShowLog)
					Debug.Log("Error!! - DisposeCharacterUniqueId : " + RES_OBJ.CharacterUniqueId + ", CharacterUniqueId : " + m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId);
			}
            // A successful keep moves the selected waiter to the Inventory location.
            DisposeWaiter(Cook2Network.CharacterLocation.Inventory);
        }
    }

    /// <summary>
    /// Re-inserts the selected waiter's dictionary record under the same key with the new location
    /// and updates the restaurant's characters. It then rebuilds the list and reselects the same
    /// waiter.
    /// </summary>
    private void DisposeWaiter(Cook2Network.CharacterLocation _location)
    {
        Dictionary<ulong, GameProtocol.NWaiterInfo> WaiterDic = Single.User.GetWaiterDic();

        GameProtocol.NWaiterInfo waiterInfo = WaiterDic[m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId];
        WaiterDic.Remove(m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId);
        waiterInfo.Location = (int)_location;
        WaiterDic.Add(m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId, waiterInfo);

        // The unique id is captured before the rebuild. After RefreshScrollList the old index may
        // point at a different entry, because the waiter changes group.
        ulong favorite_chracter_unique_id = m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId;

        // Remove First.
        CharacterManager.Instance.Restore();

        Single.UIRestaurant.CloseFriendUserCommentMenu();

        // A location value from 1 to 3 registers the waiter as a restaurant character. Any other
        // value removes it. This runs between Restore and Reset so the rebuild sees the new set.
        if((int)_location >= 1 && (int)_location <= 3)
        {
            Single.User.AddCharacterInfo(waiterInfo.CharacterUniqueId, waiterInfo.CharacterId, true);
        }
        else
        {
            Single.User.RemoveCharacterInfo(waiterInfo.CharacterUniqueId);
        }

        // Re-Build Characters.
        CharacterManager.Instance.Reset();

        RefreshScrollList(false);

        for(int i = 0; i < m_WaiterInfoList.Count; ++i)
        {
            if(m_WaiterInfoList[i].CharacterUniqueId == favorite_chracter_unique_id)
            {
                m_CurrentIndex = i;
                break;
            }
        }

        s_WaiterCardScrollRect.RefreshUI();
        UpdateUI();
    }

    /// <summary>
    /// Opens a confirmation dialog for the paid food reset. If the player has fewer rubies than the
    /// reset cost, the dialog shows the insufficient-ruby text instead.
    /// </summary>
    private void OnClickResetFood(BaseEvent _event)
    {
        DispatcherObject dispather = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispather == null)
            return;

        string message = string.Empty;

        if (Single.User.Ruby < WAITER_FOOD_COUNT_RESET_RUBY_COST)
        {
            string ruby = CKHard.GetGoodsString(Cook2Network.GoodsType.Ruby);
            message = StringUtility.ReplaceByParameter(Single.Table.GetString(1010009), new string[] { ruby });
        }
        else
        {
            message = StringUtility.ReplaceByParameter(Single.Table.GetString(4090002), new string[] { "" + WAITER_FOOD_COUNT_RESET_RUBY_COST });
        }
        Single.UIRestaurant.OpenMessageBox(message, MESSAGE_BOX_TYPE.OK_CANCEL, OnResetFoodResultCallback);
    }

    /// <summary>
    /// Ruby is checked again on confirmation because the balance may have changed while the dialog
    /// was open. If it is short, the ruby shop opens. Otherwise serving is stopped and the reset
    /// request is queued.
    /// </summary>
    private void OnResetFoodResultCallback(bool result)
    {
        if (result)
        {
            if (Single.User.Ruby < WAITER_FOOD_COUNT_RESET_RUBY_COST)
            {
                // Go To Shop.
                Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Ruby, null);
            }
            else
            {
                Single.UIGlobal.OpenLoadingPanel();

                // Stop Service.
                Single.GameScene.RequestServing(false);

                StartCoroutine(CheckRequestResetWaiterFoodCount(Cook2Network.GoodsType.Ruby, (int)WAITER_FOOD_COUNT_RESET_RUBY_COST));
            }
        }
    }

    IEnumerator CheckRequestResetWaiterFoodCount(Cook2Network.GoodsType _type, int _price)
    {
        while(Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if(Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteResetWaiterFoodCount);
            Single.Web.RequestResetWaiterFoodCount(Single.Web.GetProtocolSeq(), (int)_type, _price);
        }
    }

    /// <summary>
    /// The listener is removed before the result is checked. On success the goods totals and
    /// remaining meal count come from the response, then the UI is redrawn and an analytics event
    /// is sent.
    /// </summary>
    private void onCompleteResetWaiterFoodCount(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string json_string = Single.Web.GetStringResultData(Cook2Network.PROTODEF.ResetWaiterFoodCount);
        GameProtocol.Res_ResetWaiterFoodCount RES_OBJ = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_ResetWaiterFoodCount>(json_string);
        Single.Web.RemoveEventListener("common web complete", onCompleteResetWaiterFoodCount);
        if (RES_OBJ == null || RES_OBJ.Result != 0 || string.IsNullOrEmpty(json_string))
        {
            return;
        }

        CKGoodsUpdater goods_updater = new CKGoodsUpdater();
        goods_updater.TotalGoods(RES_OBJ.TotalGoods, false, false, false, false);

        Single.User.RemainedWaiterFoodCount = RES_OBJ.RemainedWaiterFoodCount;

        UpdateUI();

        Dictionary<string, string> dic;
        dic = new Dictionary<string, string>();
        AppsFlyer.trackRichEvent("af_total_waiter_makanai_coin", dic);
    }

    /// <summary>
    /// Set when a feed request coroutine starts. While true, further food-button clicks return
    /// immediately.
    /// </summary>
    public static bool bClickFood = false;
    /// <summary>
    /// Builds the feed confirmation for the selected waiter. The selection is clamped into range
    /// first, and feeding is refused at MAX_WAITER_LEVEL. With no daily meals left, the ruby button
    /// leads to the paid reset dialog instead.
    /// </summary>
    private void OnClick_WaiterFoodButton(BaseEvent _event)
    {

        if(bClickFood)
        {
            return;
        }

        DispatcherObject dispather = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispather == null)
            return;

        if (m_WaiterInfoList == null || m_WaiterInfoList.Count == 0)
            return;

        if (m_CurrentIndex < 0)
            m_CurrentIndex = 0;
        else if (m_CurrentIndex > m_WaiterInfoList.Count - 1)
            m_CurrentIndex = m_WaiterInfoList.Count - 1;

        int level = m_WaiterInfoList[m_CurrentIndex].Level;
        if (level >= MAX_WAITER_LEVEL)
        {
            Single.UIRestaurant.OpenMessageBox(4090047, MESSAGE_BOX_TYPE.OK, null);
            return;
        }

        string message = string.Empty;

        if (Single.User.RemainedWaiterFoodCount > 0)
        {
            // Both food listeners are detached while the dialog is open to block repeat clicks.
            // OnWaiterFoodResultCallback or onCompleteGiveFoodWaiter reattaches them.
            m_Button_Waiter_Food_Coin.RemoveEventListener("selected", OnClick_WaiterFoodButton);
            m_Button_Waiter_Food_Ruby.RemoveEventListener("selected", OnClick_WaiterFoodButton);

            WaiterMealCostInfo waiter_give_food_data = Single.Table.GetWaiterGiveFood(level);
            // A waiter that has already eaten today is fed for the table's ruby price. Otherwise
            // the coin price applies, looked up by level.
            if (m_WaiterInfoList[m_CurrentIndex].IsEatFood)
            {
                if (Single.User.Ruby < waiter_give_food_data.Ruby)
                {
                    string rubyName = CKHard.GetGoodsString(Cook2Network.GoodsType.Ruby);
                    message = StringUtility.ReplaceByParameter(Single.Table.GetString(1010009), new string[] { rubyName });
                }
                else
                {
                    message = Single.Table.GetString(4090001);
                    string[] param = { waiter_give_food_data.Ruby.ToString(), m_WaiterInfoList[m_CurrentIndex].Name };
                    message = StringUtility.ReplaceByParameter(message, param);
                }
            }
            else
            {
                if (Single.User.Coin < waiter_give_food_data.Coin)
                {
                    string coinName = CKHard.GetGoodsString(Cook2Network.GoodsType.Coin);
                    message = StringUtility.ReplaceByParameter(Single.Table.GetString(1010009), new string[] { coinName });
                }
                else
                {
                    message = Single.Table.GetString(4090000);
                    string[] param = { waiter_give_food_data.Coin.ToString(), m_WaiterInfoList[m_CurrentIndex].Name };
                    message = StringUtility.ReplaceByParameter(message, param);
                }
            }
            Single.UIRestaurant.OpenMessageBox(message, MESSAGE_BOX_TYPE.OK_CANCEL, OnWaiterFoodResultCallback);
        }
        else
        {
            // When no meals remain, the listeners are not detached. The coin button still offers a
            // coin feed, while the ruby button offers the reset at
            // WAITER_FOOD_COUNT_RESET_RUBY_COST.
            if (dispather == m_Button_Waiter_Food_Coin)
            {
                WaiterMealCostInfo waiter_give_food_data = Single.Table.GetWaiterGiveFood(level);
                if (Single.User.Coin < waiter_give_food_data.Coin)
                {
                    string coinName = CKHard.GetGoodsString(Cook2Network.GoodsType.Coin);
                    message = StringUtility.ReplaceByParameter(Single.Table.GetString(1010009), new string[] { coinName });
                }
                else
                {
                    message = Single.Table.GetString(4090000);
                    string[] param = { waiter_give_food_data.Coin.ToString(), m_WaiterInfoList[m_CurrentIndex].Name };
                    message = StringUtility.ReplaceByParameter(message, param);
                }
                Single.UIRestaurant.OpenMessageBox(message, MESSAGE_BOX_TYPE.OK_CANCEL, OnWaiterFoodResultCallback);
            }
            else
            {
                if (Single.User.Ruby < WAITER_FOOD_COUNT_RESET_RUBY_COST)
                {
                    string ruby = CKHard.GetGoodsString(Cook2Network.GoodsType.Ruby);
                    message = StringUtility.ReplaceByParameter(Single.Table.GetString(1010009), new string[] { ruby });

                    Single.UIRestaurant.OpenMessageBox(message, MESSAGE_BOX_TYPE.OK_CANCEL, OnWaiterFoodResultCallback);
                }
                else
                {
                    message = StringUtility.ReplaceByParameter(Single.Table.GetString(4090002), new string[] { "" + WAITER_FOOD_COUNT_RESET_RUBY_COST });
                    Single.UIRestaurant.OpenMessageBox(message, MESSAGE_BOX_TYPE.OK_CANCEL, OnResetFoodResultCallback);
                }
            }
        }
    }

    /// <summary>
    /// Chooses the currency and price for the feed. An already-fed waiter, or any waiter when no
    /// meals remain, pays the ruby price; otherwise the coin price is used. If the balance is
    /// short, the matching shop opens and the food listeners are reattached.
    /// </summary>
    private void OnWaiterFoodResultCallback(bool result)
    {
        if (result)
        {
            int level = m_WaiterInfoList[m_CurrentIndex].Level;

            WaiterMealCostInfo waiter_give_food_data = Single.Table.GetWaiterGiveFood(level);

            Cook2Network.GoodsType goods_type = Cook2Network.GoodsType.Coin;
            int price = 0;

            if (m_WaiterInfoList[m_CurrentIndex].IsEatFood)
            {
                goods_type = Cook2Network.GoodsType.Ruby;
                price = (int)waiter_give_food_data.Ruby;

                if (Single.User.Ruby < price)
                {
                    Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Ruby, null);

                    m_Button_Waiter_Food_Coin.AddEventListener("selected", OnClick_WaiterFoodButton);
                    m_Button_Waiter_Food_Ruby.AddEventListener("selected", OnClick_WaiterFoodButton);

                    return;
                }
                else if (Single.User.RemainedWaiterFoodCount <= 0)
                {
                    goods_type = Cook2Network.GoodsType.Ruby;
                    price = (int)waiter_give_food_data.Ruby;

                    // In the no-meals case the ruby balance is compared with the reset cost, while
                    // the price sent remains the table's ruby price.
                    if (Single.User.Ruby < WAITER_FOOD_COUNT_RESET_RUBY_COST)
                    {
                        Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Ruby, null);

                        m_Button_Waiter_Food_Coin.AddEventListener("selected", OnClick_WaiterFoodButton);
                        m_Button_Waiter_Food_Ruby.AddEventListener("selected", OnClick_WaiterFoodButton);

                        return;
                    }
                }
            }
            else if (Single.User.RemainedWaiterFoodCount <= 0)
            {
                goods_type = Cook2Network.GoodsType.Ruby;
                price = (int)waiter_give_food_data.Ruby;

                if (Single.User.Ruby < WAITER_FOOD_COUNT_RESET_RUBY_COST)
                {
                    Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Ruby, null);

                    m_Button_Waiter_Food_Coin.AddEventListener("selected", OnClick_WaiterFoodButton);
                    m_Button_Waiter_Food_Ruby.AddEventListener("selected", OnClick_WaiterFoodButton);

                    return;
                }
            }
            else
            {
                goods_type = Cook2Network.GoodsType.Coin;
                price = (int)waiter_give_food_data.Coin;

                if (Single.User.Coin < price)
                {
                    Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Coin, null);

                    m_Button_Waiter_Food_Coin.AddEventListener("selected", OnClick_WaiterFoodButton);
                    m_Button_Waiter_Food_Ruby.AddEventListener("selected", OnClick_WaiterFoodButton);

                    return;
                }
            }
            Single.UIGlobal.OpenLoadingPanel();

            // Stop Service.
            Single.GameScene.RequestServing(false);


            StartCoroutine(CheckRequestGiveFoodWaiter(m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId, goods_type, price));
        }
        else
        {
            // Cancelling the dialog reattaches the listeners that were detached when it opened.
            m_Button_Waiter_Food_Coin.AddEventListener("selected", OnClick_WaiterFoodButton);
            m_Button_Waiter_Food_Ruby.AddEventListener("selected", OnClick_WaiterFoodButton);
        }
    }

    /// <summary>
    /// The unique id parameter is not used. The request reads the id from the current list entry
    /// when it is finally sent, after any pending requests finish.
    /// </summary>
    IEnumerator CheckRequestGiveFoodWaiter(ulong _character_unique_id, Cook2Network.GoodsType _goods_type, int _price)
    {
        bClickFood = true;

        while(Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if(Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteGiveFoodWaiter);
            Single.Web.RequestGiveFoodWaiter(Single.Web.GetProtocolSeq(), m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId, (int)_goods_type, _price);
        }
    }

    /// <summary>
    /// The listeners are reattached before the response is checked, so the food buttons work again
    /// even after a failed request.
    /// </summary>
    private void onCompleteGiveFoodWaiter(BaseEvent _event)
    {
        m_Button_Waiter_Food_Coin.AddEventListener("selected", OnClick_WaiterFoodButton);
        m_Button_Waiter_Food_Ruby.AddEventListener("selected", OnClick_WaiterFoodButton);

        Single.UIGlobal.CloseLoadingPanel();

        string json_string = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GiveFoodWaiter);
        GameProtocol.Res_GiveFoodWaiter RES_OBJ = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GiveFoodWaiter>(json_string);
        if (RES_OBJ == null || RES_OBJ.Result != 0 || string.IsNullOrEmpty(json_string))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteGiveFoodWaiter);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", onCompleteGiveFoodWaiter);

        // If Get Level Up Reward Take Exntra Reward.
        bExtraReward = RES_OBJ.IsReward;

        Dictionary<ulong, GameProtocol.NWaiterInfo> WaiterDic = Single.User.GetWaiterDic();

        // The record is removed, updated with the server's level, eaten flag and skill list, then
        // added back under the same key.
        GameProtocol.NWaiterInfo waiterInfo = WaiterDic[m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId];
        WaiterDic.Remove(m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId);
        waiterInfo.Level = RES_OBJ.WaiterLevel;
        waiterLevel = waiterInfo.Level;

        waiterInfo.IsEatFood = true;
        waiterInfo.SkillList.Clear();

        for (int i = 0; i < RES_OBJ.SkillList.Count; ++i)
        {
            waiterInfo.SkillList.Add(RES_OBJ.SkillList[i]);
        }
        WaiterDic.Add(m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId, waiterInfo);

        // Captured before the rebuild so the same waiter can be found again. Its position can
        // change because groups are sorted by level.
        ulong favorite_chracter_unique_id = m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId;

        CKGoodsUpdater goods_updater = new CKGoodsUpdater();
        goods_updater.TotalGoods(RES_OBJ.TotalGoods, false, false, false, false);

        Single.User.RemainedWaiterFoodCount = RES_OBJ.RemainedWaiterFoodCount;

        RefreshScrollList(false);

        Single.User.FindFavoriteWaiter();

        for(int i = 0; i < m_WaiterInfoList.Count; ++i)
        {
            if(m_WaiterInfoList[i].CharacterUniqueId == favorite_chracter_unique_id)
            {
                m_CurrentIndex = i;
                break;
            }
        }

        // Opens the level-up panel for the fed waiter, using the re-found index.
        WaiterLevelUpPanel.BringIn(m_WaiterInfoList[m_CurrentIndex].CharacterId);
    }

    /// <summary>
    /// A sale is refused when this is the player's only waiter, when the waiter is disposed, or
    /// when its level is below WAITER_SELL_LEVEL. Otherwise a confirmation shows the name, price
    /// and currency.
    /// </summary>
    private void OnClick_WaiterSellButton(BaseEvent _event)
    {
        DispatcherObject dispather = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispather == null)
        {
            return;
        }

        bool is_remain_one = CheckWaiterRemainOne();

        if (is_remain_one)
        {
            Single.UIRestaurant.OpenMessageBox(4090061, MESSAGE_BOX_TYPE.OK, null);
            return;
        }

        if (m_WaiterInfoList[m_CurrentIndex].IsDispose)
        {
            Single.UIRestaurant.OpenMessageBox(4090005, MESSAGE_BOX_TYPE.OK, null);
        }
        else if (m_WaiterInfoList[m_CurrentIndex].Level < WAITER_SELL_LEVEL)
        {
            Single.UIRestaurant.OpenMessageBox(4090006, MESSAGE_BOX_TYPE.OK, null);
        }
        else
        {
            CCharacterInfo character_info = Single.Table.GetCharacterInfo(m_WaiterInfoList[m_CurrentIndex].CharacterId);
            WaiterData waiter_data = Single.Table.GetWaiterData(character_info.abilityID);
            if(waiter_data == null)
            {
                if(SelectServerSetting.m_ShowLog)
                    Debug.Log("Waiter Data is NULL!! - " + m_WaiterInfoList[m_CurrentIndex].CharacterId);
            }

            // Waiter Fire Data Setting.
            string message = Single.Table.GetString(4090004);

            // Genius waiters use fire-data row 1 and all others use row 0. The price is the row's
            // unit price times the level: for example, 50 * 6 = 300 for a level 6 waiter.
            uint firedata_row = 0;
            if (waiter_data.Genius)
            {
                firedata_row = 1;
            }
            WaiterFireInfo waiter_fire_data = Single.Table.GetWaiterFireData(firedata_row);
            uint price = waiter_fire_data.uiPrice * (uint)m_WaiterInfoList[m_CurrentIndex].Level;

            string goodsName = CKHard.GetGoodsString((Cook2Network.GoodsType)(int)waiter_fire_data.uiMoneyType);
            string[] param = { m_WaiterInfoList[m_CurrentIndex].Name, price.ToString(), goodsName };

            message = StringUtility.ReplaceByParameter(message, param);

            Single.UIRestaurant.OpenMessageBox(message, MESSAGE_BOX_TYPE.OK_CANCEL, OnWaiterSellResultCallback);
        }
    }

    /// <summary>
    /// Counts owned entries with a real character, including disposed ones; friend waiters and
    /// placeholder cards are skipped. It returns true only at exactly one. For example, one own
    /// waiter plus two friends returns true and blocks the sale.
    /// </summary>
    bool CheckWaiterRemainOne()
    {
        int waiter_char_count = 0;
        if(m_WaiterInfoList != null)
        {
            for(int i = 0; i < m_WaiterInfoList.Count; i++)
            {
                if(m_WaiterInfoList[i].IsFriend == false &&
                   m_WaiterInfoList[i].CharacterId > 0)
                {
                    waiter_char_count++;
                }
            }
        }

        if(waiter_char_count == 1)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Recomputes the same row and price as the confirmation, stops serving, and sends the sale
    /// request for the selected waiter's unique id.
    /// </summary>
    private void OnWaiterSellResultCallback(bool result)
    {
        if (result)
        {
            CCharacterInfo character_info = Single.Table.GetCharacterInfo(m_WaiterInfoList[m_CurrentIndex].CharacterId);

            WaiterData waiter_data = Single.Table.GetWaiterData(character_info.abilityID);
            if(waiter_data == null)
            {
                if(SelectServerSetting.m_ShowLog)
                    Debug.Log("Waiter Data is NULL!! - " + m_WaiterInfoList[m_CurrentIndex].CharacterId);
            }

            // Stop Service.
            Single.GameScene.RequestServing(false);

            uint firedata_row = 0;
            if (waiter_data.Genius)
            {
                firedata_row = 1;
            }
            WaiterFireInfo waiter_fire_data = Single.Table.GetWaiterFireData(firedata_row);
            Cook2Network.GoodsType goods_type = (Cook2Network.GoodsType)(int)waiter_fire_data.uiMoneyType;
            int price = (int)waiter_fire_data.uiPrice * m_WaiterInfoList[m_CurrentIndex].Level;

            ulong favorite_chracter_unique_id = m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId;

            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestSellWaiter(favorite_chracter_unique_id, goods_type, price));
        }
    }

    IEnumerator CheckRequestSellWaiter(ulong _character_unique_id, Cook2Network.GoodsType _goods_type, int _price)
    {
        while(Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if(Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteSellWaiter);
            Single.Web.RequestSellWaiter(Single.Web.GetProtocolSeq(), _character_unique_id, (int)_goods_type, _price);
        }

    }

    /// <summary>
    /// On success this removes the waiter, applies the goods update, rebuilds the list and
    /// reselects the favorite waiter. It then reports the sale using the name and currency read
    /// before the rebuild.
    /// </summary>
    private void onCompleteSellWaiter(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string json_string = Single.Web.GetStringResultData(Cook2Network.PROTODEF.SaleWaiter);
        GameProtocol.Res_SaleWaiter RES_OBJ = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_SaleWaiter>(json_string);
        if (RES_OBJ == null || RES_OBJ.Result != 0 || string.IsNullOrEmpty(json_string))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteSellWaiter);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", onCompleteSellWaiter);

        // Read before the entry is removed, because after the rebuild m_CurrentIndex no longer
        // refers to the sold waiter.
        string waiterName = m_WaiterInfoList[m_CurrentIndex].Name;

        CCharacterInfo character_info = Single.Table.GetCharacterInfo(m_WaiterInfoList[m_CurrentIndex].CharacterId);

        WaiterData waiter_data = Single.Table.GetWaiterData(character_info.abilityID);
            if(waiter_data == null)
            {
                if(SelectServerSetting.m_ShowLog)
                    Debug.Log("Waiter Data is NULL!! - " + m_WaiterInfoList[m_CurrentIndex].CharacterId);
            }

            uint firedata_row = 0;
            if (waiter_data.Genius)
            {
                firedata_row = 1;
            }
            WaiterFireInfo waiter_fire_data = Single.Table.GetWaiterFireData(firedata_row);
            string goodsName = CKHard.GetGoodsString((Cook2Network.GoodsType)(int)waiter_fire_data.uiMoneyType);

        Dictionary<string, string> dic;
        dic = new Dictionary<string, string>();
        dic.Add("CharacterID", character_info.CharacterID.ToString());
        AppsFlyer.trackRichEvent("af_user_waiter_layoff", dic);

        if (Single.User.GetWaiterDic().ContainsKey(RES_OBJ.CharacterUniqueId))
        {
            Single.User.GetWaiterDic().Remove(RES_OBJ.CharacterUniqueId);

            CKGoodsUpdater goods_updater = new CKGoodsUpdater();
            // The absolute value returned by the goods update is used as the amount shown in the
            // sale message.
            string totalGoods = Mathf.Abs(goods_updater.TotalGoods(RES_OBJ.TotalGoods, false, false, false, false)).ToString();

            RefreshScrollList(false);

            Single.User.FindFavoriteWaiter();

            // After a sale the selection moves to the favorite waiter. If none matches, it stays
            // at -1 and the not-selected message is shown.
            m_CurrentIndex = -1;
            for(int i = 0; i < m_WaiterInfoList.Count; ++i)
            {
                if(m_WaiterInfoList[i].CharacterUniqueId == Single.User.m_ulFavoriteWaiterUID)
                {
                    m_CurrentIndex = i;
                    break;
                }
            }

            s_WaiterCardScrollRect.RefreshUI();

            UpdateUI();

            // Show Message Box
            string message = Single.Table.GetString(4090009);
            string[] param = { waiterName, totalGoods, goodsName };
            message = StringUtility.ReplaceByParameter(message, param);
            Single.UIRestaurant.OpenMessageBox(message, MESSAGE_BOX_TYPE.OK, null);
        }
    }

    private void OnClick_WaiterNameButton()
    {
        // Opens an input window prefilled with the current name and limited to 8 characters.
        // OnComplete_NameInput receives the result.
        InputWindow window = Cook2.UIFactory.CreateInputWindow();
        string description = Single.Table.GetString(1010034);
        window.SetDescription(description);
        window.SetInputText(m_Waiter_Name.text);
        window.SetTextLimit(8);
        window.eventOkButtonClick.AddListener(OnComplete_NameInput);
        window.Open();
    }

    private void OnComplete_NameInput(InputWindow window)
    {
        m_Waiter_New_Name = window.inputText;

        Single.UIGlobal.OpenLoadingPanel();

        StartCoroutine(CheckRequestUpdateWaiterName(window.inputText));
    }

    IEnumerator CheckRequestUpdateWaiterName(string _name)
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteUpdateWaiterName);
            Single.Web.RequestUpdateWaiterName(Single.Web.GetProtocolSeq(), m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId, _name);
        }
    }

    /// <summary>
    /// On success the new name is written to both the dictionary record and the current list entry.
    /// The display is refreshed without rebuilding the list, so the card order stays the same.
    /// </summary>
    private void onCompleteUpdateWaiterName(BaseEvent _event)
    {
        // Close Loading Panel.
        Single.UIGlobal.CloseLoadingPanel();

        string json_string = Single.Web.GetStringResultData(Cook2Network.PROTODEF.UpdateWaiterName);
        GameProtocol.Res_UpdateWaiterName RES_OBJ = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_UpdateWaiterName>(json_string);
        if (RES_OBJ == null || RES_OBJ.Result != 0 || string.IsNullOrEmpty(json_string))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteUpdateWaiterName);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", onCompleteUpdateWaiterName);

        Dictionary<ulong, GameProtocol.NWaiterInfo> WaiterDic = Single.User.GetWaiterDic();

        GameProtocol.NWaiterInfo waiterInfo = WaiterDic[m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId];
        WaiterDic.Remove(m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId);
        waiterInfo.Name = m_Waiter_New_Name;
        WaiterDic.Add(m_WaiterInfoList[m_CurrentIndex].CharacterUniqueId, waiterInfo);

        m_WaiterInfoList[m_CurrentIndex].Name = m_Waiter_New_Name;

        s_WaiterCardScrollRect.RefreshUI();

        UpdateUI();
    }

    /// <summary>
    /// Stores the selected friend waiter's user id for the friend restaurant. It marks auto-close
    /// and sets the next panel, so dismissing continues to that restaurant instead of the profile
    /// panel.
    /// </summary>
    private void OnClick_FriendRestaurant(BaseEvent _event)
    {
        DispatcherObject dispather = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispather == null)
        {
            return;
        }

        if(SelectServerSetting.m_ShowLog)
            Debug.Log("Go to Friend Restaurant! - " + m_WaiterInfoList[m_CurrentIndex].UserId);

        // Set User Information in User class to load restaurant data.
        Selected_Friend_UID = m_WaiterInfoList[m_CurrentIndex].UserId;

        // Panel Change.
        AutoClosePanel = true;
        Single.User.SetFriendUserId(Selected_Friend_UID);

        Single.UIRestaurant.SetNextPanelType(Cook2.MainScenePanelType.Restaurant_Friend);

        Dismiss();
    }

    /// <summary>
    /// Uses the same auto-close navigation as the friend restaurant, targeting the friend panel.
    /// </summary>
    public void GotoFriendUI()
    {
        AutoClosePanel = true;
        Single.UIRestaurant.SetNextPanelType(Cook2.MainScenePanelType.Panel_Friend);

        Dismiss();
    }

    private void OnClickSkill(BaseEvent _event)
    {
        DispatcherObject dispather = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispather == null)
        {
            return;
        }

        m_Skill_Detail.SetActive(false);
    }

    /// <summary>
    /// Shows the detail box for the first skill. Each of the three handlers differs only in the
    /// skill index and the arrow's y offset (90, 0 or -90), which lines the arrow up with the
    /// tapped row.
    /// </summary>
    private void OnClickSkill_1(BaseEvent _event)
    {
        DispatcherObject dispather = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispather == null)
            return;

        WaiterSkillData waiter_skill_data = Single.Table.GetWaiterSkillData(m_WaiterInfoList[m_CurrentIndex].SkillList[0].Id);
        if(waiter_skill_data != null)
        {
            // The first info line switches text according to the skill's Minus flag.
            if(waiter_skill_data.Minus)
            {
                m_Waiter_Skill_Info_1.text = Single.Table.GetString(4090045);
            }

            else
            {
                m_Waiter_Skill_Info_1.text = Single.Table.GetString(4090044);
            }
        }

        m_Skill_Detail.SetActive(true);
        m_Waiter_Skill_Name_Detail.text = Single.Table.GetString(waiter_skill_data.NameStringId);
        m_Waiter_Skill_Icon_Detail.sprite = Single.Resource.GetSprite(waiter_skill_data.ResourcePath);
        Vector3 temp_pos = m_Waiter_Skill_Arrow.transform.localPosition;
        temp_pos.y = 90.0f;
        m_Waiter_Skill_Arrow.transform.localPosition = temp_pos;
        m_Waiter_Skill_Info_3.text = Single.Table.GetString(waiter_skill_data.DescriptionStringId);
    }

    private void OnClickSkill_2(BaseEvent _event)
    {
        DispatcherObject dispather = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispather == null)
            return;

        WaiterSkillData waiter_skill_data = Single.Table.GetWaiterSkillData(m_WaiterInfoList[m_CurrentIndex].SkillList[1].Id);
        if(waiter_skill_data != null)
        {
            if(waiter_skill_data.Minus)
            {
                m_Waiter_Skill_Info_1.text = Single.Table.GetString(4090045);
            }

            else
            {
                m_Waiter_Skill_Info_1.text = Single.Table.GetString(4090044);
            }
        }

        m_Skill_Detail.SetActive(true);
        m_Waiter_Skill_Name_Detail.text = Single.Table.GetString(waiter_skill_data.NameStringId);
        m_Waiter_Skill_Icon_Detail.sprite = Single.Resource.GetSprite(waiter_skill_data.ResourcePath);
        Vector3 temp_pos = m_Waiter_Skill_Arrow.transform.localPosition;
        temp_pos.y = 0.0f;
        m_Waiter_Skill_Arrow.transform.localPosition = temp_pos;
        m_Waiter_Skill_Info_3.text = Single.Table.GetString(waiter_skill_data.DescriptionStringId);
    }

    private void OnClickSkill_3(BaseEvent _event)
    {
        DispatcherObject dispather = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(dispather == null)
            return;

        WaiterSkillData waiter_skill_data = Single.Table.GetWaiterSkillData(m_WaiterInfoList[m_CurrentIndex].SkillList[2].Id);
        if(waiter_skill_data != null)
        {
            if(waiter_skill_data.Minus)
            {
                m_Waiter_Skill_Info_1.text = Single.Table.GetString(4090045);
            }

            else
            {
                m_Waiter_Skill_Info_1.text = Single.Table.GetString(4090044);
            }
        }

        m_Skill_Detail.SetActive(true);
        m_Waiter_Skill_Name_Detail.text = Single.Table.GetString(waiter_skill_data.NameStringId);
        m_Waiter_Skill_Icon_Detail.sprite = Single.Resource.GetSprite(waiter_skill_data.ResourcePath);
        Vector3 temp_pos = m_Waiter_Skill_Arrow.transform.localPosition;
        temp_pos.y = -90.0f;
        m_Waiter_Skill_Arrow.transform.localPosition = temp_pos;
        m_Waiter_Skill_Info_3.text = Single.Table.GetString(waiter_skill_data.DescriptionStringId);
    }

    /// <summary>
    /// Redraws the card list and the detail area without rebuilding the list. Each step does
    /// nothing when its static reference is null.
    /// </summary>
    public static void RefreshUI()
    {
        if(s_WaiterCardScrollRect != null)
        {
            s_WaiterCardScrollRect.RefreshUI();
        }

        if(s_ProfileWaiterListPanel != null)
        {
            s_ProfileWaiterListPanel.UpdateUI();
        }
    }

    private float m_CurTime = 0.0f;
    /// <summary>
    /// While the panel is open and the user is not visiting a friend, the recruit limit is
    /// rechecked every m_MaxTime seconds. The midnight countdown is then advanced each frame while
    /// it is running.
    /// </summary>
    private void Update()
    {
        if(IsOpened() && !Single.User.IsVisitFriend())
        {
            m_CurTime += Time.deltaTime;
            if (m_CurTime >= m_MaxTime)
            {
                m_CurTime = 0.0f;
                CheckLimitContent();
            }
        }

        if(m_MidNightTimer == null)
            return;

        if (m_MidNightTimer.state == Timer.State.STOP || 
            m_MidNightTimer.state == Timer.State.COMPLETE)
            return;

        // The countdown and its second and complete callbacks are driven by this call.
        m_MidNightTimer.Update(0.0f);
    }

    public void OnClickWaiterShopDisable()
    {
        if (Single.User.IsPossibleContent(Cook2Network.LimitType.Recruit) == Cook2.LimitContentReturn.LimitDate)
            Single.UIRestaurant.OpenMessageBox(1010146, MESSAGE_BOX_TYPE.OK, null);
        else
            Single.UIRestaurant.OpenMessageBox(1010145, MESSAGE_BOX_TYPE.OK, null);
    }

    /// <summary>
    /// Shows the active shop button only when recruitment is enabled. Otherwise the disabled button
    /// shows either the date-limit text or, for content type 11, the required level as "LV n"; any
    /// other type shows an empty label.
    /// </summary>
    public void CheckLimitContent()
    {
        Cook2.LimitContentReturn LimitReturn = Single.User.IsPossibleContent(Cook2Network.LimitType.Recruit);
        if (LimitReturn == Cook2.LimitContentReturn.Enable)
        {
            m_Button_WaiterShopDisable.gameObject.SetActive(false);
            m_Button_WaiterShop.gameObject.SetActive(true);
        }
        else
        {
            m_Button_WaiterShopDisable.gameObject.SetActive(true);
            m_Button_WaiterShop.gameObject.SetActive(false);

            if (LimitReturn == Cook2.LimitContentReturn.LimitDate)
            {
                m_TextWaiterShopDisable.text = Single.Table.GetString(1010144);
            }
            else
            {
                GameProtocol.NLimitInfo LimitInfo = Single.User.GetLimitContentInfo(Cook2Network.LimitType.Recruit);
                if (LimitInfo.ContentType == 11)
                {
                    m_TextWaiterShopDisable.text = string.Format("LV {0}", LimitInfo.LimitLevel);
                }
                else
                {
                    m_TextWaiterShopDisable.text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Clears the shared static list whenever the component is disabled, so stale entries do not
    /// outlive the panel.
    /// </summary>
    private void OnDisable()
    {
        m_WaiterInfoList.Clear();
    }

}
