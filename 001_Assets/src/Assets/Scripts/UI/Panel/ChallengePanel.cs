/*
 * Drives the hunter challenge screen for the HUNTER_LIST, FRIEND_HELP and COMPLETE_HUNTER tabs. It
 * lists challenges, opens a detail popup for one of them, and runs the server round-trips for
 * starting, serving, asking help, claiming rewards and refreshing lists. Each request is sent by a
 * coroutine that waits until no other server call is in flight, then listens for the shared
 * "common web complete" event. The matching handler reads and parses the response, unsubscribes,
 * and stops if the Result is non-zero or the data is empty. Challenge records live in Single.User
 * and are rebuilt from server lists before being filtered into the scroll view; the chosen record
 * is kept in m_ChallengeInfo. Every frame, Update recomputes remaining time and turns expired
 * running challenges into Complete or Fail, and the base bring-in animation waits until the first
 * list response arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UniLinq;
using Spine.Unity;
using Spine;
using GameProtocol;
using Cook2;
using Cook2Network;

public partial class ChallengePanel : BasePanel
{
    private const uint STRING_INDEX_NO_LIST = 1010035;
    /// <summary>
    /// Base remaining time, in seconds, given to the served recipe after a treat;
    /// SetCompleteTreatHunter subtracts the cooldown boost, so a boost of 60 leaves 240.
    /// </summary>
    private const int LIMIT_TIME_CHALLENGE = 300;
    /// <summary>
    /// String table key for the mail notice; onEventSendMail puts m_Send_MailCount into its single
    /// parameter.
    /// </summary>
    private const int STRING_SEND_MAILBOX = 8010001;
    /// <summary>
    /// Static, so other code can read it without a panel reference; it is refreshed from this
    /// panel's local X scale whenever the hunter list is initialised and whenever the panel starts
    /// to close.
    /// </summary>
    public static float SCALE_X = 1f;

    /// <summary>
    /// Set to true by the single-reward and all-reward responses; no method here sets it back to
    /// false.
    /// </summary>
    public bool bOnlyExp = false;
    /// <summary>
    /// Local Y of a hunter title image when it is parented back beside its cover because no
    /// challenge of that group is shown; the next field is the Y used while the title sits on the
    /// hunter button.
    /// </summary>
    private float Y_POS_TITLE_IN_COVER = 122f;
    private float Y_POS_TITLE_IN_HUNTER = 181f;

    public int kindcount = 0;

    #region Panels
    private ChallengeHunterPanel m_Panel_ChallengeHunter;
    private ChallengeWarningPanel m_Panel_ChallengeWarning;
    #endregion
    #region Challenge Scroll
    public ChallengeScrollRect ScrollRect_Challenge;
    #endregion
    #region Image
    public Image Image_New;
    #endregion
    #region Change Category
    public ToggleButtonGroup ToggleGroup;
    #endregion
    public BaseUIButton Button_AllReceive;
    public Text Text_AllReceive;
    /// <summary>
    /// Challenge the popups and serve requests act on. It starts as an empty record and is replaced
    /// by ProcessChallengeDetail with the record from Single.User, so the warning-panel, drink and
    /// treat handlers always read whatever the last detail response selected.
    /// </summary>
    private CUserChallengeInfo m_ChallengeInfo = new CUserChallengeInfo();

    public int AllReceiveCount = 0;

    public BaseUIButton Button_AllReceiveClose;

    /// <summary>
    /// Treat response kept between onCompleteTreatHunter and the hunter panel's "hunter ani finish"
    /// event, which applies it through SetCompleteTreatHunter; set to null when the response fails
    /// so nothing is applied.
    /// </summary>
    private Res_TreatHunter m_tempResTreatHunter;
    public bool bIsAllRecipe = true;

    /// <summary>
    /// While true, the next challenge-list response runs the first-open work (challenge BGM,
    /// bOpened, the "challenge open hunter" event) and then clears it; CoonStartBringIn sets it
    /// back before a re-request.
    /// </summary>
    public bool bChangeCategoryOnceInit = true;

    private List<GameProtocol.NClearCountReward> clearlist = new List<NClearCountReward>();
    #region ChallengePanelToggleKind
    /// <summary>
    /// Active tab. onChangeCategory sets it from the toggle index, InitializeBringList forces
    /// HUNTER_LIST, and onEndedDismiss resets it to HUNTER_LIST.
    /// </summary>
    public Cook2.CChallengePanelToggleKind m_ToggleKind = Cook2.CChallengePanelToggleKind.HUNTER_LIST;
    #endregion
    /// <summary>
    /// ID the challenge had while still Waiting; the server returns a new unique ID on start, and
    /// onCompleteStartChallenge needs the old one to find the record and re-key it.
    /// </summary>
    private ulong m_OriginChallengeUniqueID;

    /// <summary>
    /// Per challenge ID, the AskHelp flag from the first detail response for it; later detail
    /// responses never overwrite it, and a successful help request sets it to false so the help
    /// button stays hidden.
    /// </summary>
    private Dictionary<ulong, bool> askHelpList = new Dictionary<ulong, bool>();

    public GameObject m_ObjectBaloon;
    public bool bOpened;

    public BaseUIButton Button_SkipReward;
    public Cook2.UIFontState m_FontState = Cook2.UIFontState.action_taste;

    public SkeletonGraphic SpineUI_Reward;
    public SkeletonGraphic SpineUI_Font;

    public Cook2.RewardDescription m_RewardDesc = Cook2.RewardDescription.COIN;

    /// <summary>
    /// Supporters shown by the ranking popup; replaced with the response list only for Event
    /// hunters, and read when the ranking button asks for the popup.
    /// </summary>
    private List<NChallengeSupporter> RankingList = new List<NChallengeSupporter>();

    public bool isAllrecipe = false;
    public bool isAllReceive;

    /// <summary>
    /// True from the first frame of CoonStartBringIn until onEndedBringIn; the list responses call
    /// the deferred base.onStartBringIn only while it is set.
    /// </summary>
    private bool bStartbringIn = true;

    private bool bTempAskHelp = false;

    /// <summary>
    /// When set, the challenge-list response switches to the challenge BGM, sets the daily load
    /// flag and dismisses this panel instead of showing a list.
    /// </summary>
    public static bool bEventOn = false;
    public static bool bOnlyLikeOn = false;

    private string m_SpeechBubblePath = string.Empty;

    public BaseUIButton CoinHunter;
    public BaseUIButton RandomHunter;
    public BaseUIButton EventHunter;

    public Image Image_Coin_Title;
    public Image Image_Random_Title;
    public Image Image_Event_Title;

    public HunterTab m_HunterTab;

    /// <summary>
    /// Level cap for LevelUp hunters, copied from the detail response. A next level above it is
    /// clamped and its level-up animation skipped; a value of 0 disables the clamp.
    /// </summary>
    private int MaxLevel = 1;

    /// <summary>
    /// Running challenge picked through a hunter button, read when its details are requested;
    /// CheckRemainedRewardTime also compares against it so an older countdown stops once another
    /// challenge is chosen.
    /// </summary>
    private ulong TempChallengeId;
    private int TempUserId;

    public Cook2.UIRewardState m_RewardState = Cook2.UIRewardState.NONE;
    public Image Image_Alpha;
    public int RewardIndex = 0;

    #region Time
    /// <summary>
    /// Total duration per hunter group from the last detail response, used as the divisor of the
    /// left-time slider; 0 means unknown and the slider is left as it is.
    /// </summary>
    private int TotalChallengeTime_Day;
    private int TotalChallengeTime_Random;
    private int TotalChallengeTime_Event;
    #endregion
    #region Reward
    public enum ChallegeRewardAnimationKind : int
    {
        NormalReward,
        AllReward,
        PileReward,
    }
    public ChallegeRewardAnimationKind m_AniKind = ChallegeRewardAnimationKind.NormalReward;
    /// <summary>
    /// Counts down first to the board participation end and then, after each completion, to the
    /// reward-count reset time; Update advances it only while it is neither stopped nor complete.
    /// </summary>
    public Timer rewardTimer = new Timer();
    #endregion
    #region Hunter
    private enum HUNTER_RECIPE_LIKE_KIND : int
    {
        THEME = 0,
        FOODCATEGORY,
        LARGECATEGORY,
    }
    #endregion
    #region HunterKind
    public HunterKind m_HunterKind;
    #endregion

    /// <summary>
    /// Number of mails to announce; CheckSendMail shows the notice only when it is positive and
    /// onEventSendMail resets it to 0 after showing it.
    /// </summary>
    public int m_Send_MailCount = 0;
    public ulong TempSettingId;
    public ulong TempUniqueId;
    // Cover
    public Image CoinCover;
    public Image RandomCover;
    public Image EventCover;

    // pecori animation
    private bool bShowEventPecori = false;

    // hunter level
    private int TempHunterLevelUp;

    public Sprite[] SpriteList;

    /// <summary>
    /// When true, the next completed-challenge list response calls SetHunterBtns, raises "challenge
    /// open hunter" once and clears the flag.
    /// </summary>
    private bool bCheckCompleteInOpen;
    public Text AllRecieveDescription;
    public bool bCheckImage = false;

    /// <summary>
    /// String table key of the hunter's closing line, copied from the selected record's
    /// EndDescription by ProcessChallengeDetail and shown in the balloon when the goal is reached.
    /// </summary>
    private uint endDestription;
    /// <summary>
    /// Gauge value and goal of the shown challenge as of the last detail response; the treat
    /// handlers clamp the attack points and the remaining points against them.
    /// </summary>
    private long tempPresentPoint;
    private long tempGoalPoint;

    public GameObject rewardBoardObject;
    public Text rewardCount;

    /// <summary>
    /// Challenge whose hunter skeleton is on the detail panel; the per-frame timers touch that
    /// panel's slider and Serve button only for this ID, so other running challenges cannot
    /// overwrite them.
    /// </summary>
    public ulong Spine_UniqueId;

    /// <summary>
    /// Wires this panel's handlers onto the scroll items, the All-receive button, the toggle group
    /// and the all-reward close button, and hides the reward widgets until they are needed. The
    /// close button is activated only while its listener is added and is hidden again straight
    /// after.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        AllRecieveDescription.gameObject.SetActive(false);
        bStartbringIn = false;
        SetActiveGameObject(Button_SkipReward.gameObject, false);

        // All four scroll events go to onSelectedItems, which tells them apart by event type.
        ScrollRect_Challenge.AddEventListener("selected", onSelectedItems);
        ScrollRect_Challenge.AddEventListener("challenge reward confirm", onSelectedItems);
        ScrollRect_Challenge.AddEventListener("challenge reward pile confirm", onSelectedItems);
        ScrollRect_Challenge.AddEventListener("challenge reward", onSelectedItems);

        Button_AllReceive.AddEventListener("selected", onAllReceive);
        SetActiveGameObject(Button_AllReceive.gameObject, false);

        ToggleGroup.AddEventListener("change", onChangeCategory);


        SetActiveGameObject(Button_AllReceiveClose.gameObject, true);
        Button_AllReceiveClose.AddEventListener("selected", onAllRewardConfirm);
        SetActiveGameObject(Button_AllReceiveClose.gameObject, false);
    }

    public void Update()
    {
        if (rewardTimer != null && rewardTimer.state != Timer.State.STOP && rewardTimer.state != Timer.State.COMPLETE)
        {
            rewardTimer.Update(0);
        }

        // Runs every frame, so the remaining-time labels and the expiry checks stay current for as
        // long as the panel is active.
        UpdateRemainTime();
    }

    /// <summary>
    /// Recomputes the remaining seconds from each record's end ticks and the server clock and lets
    /// ShowLimitTime draw them and handle expiry. A record is written back only when ShowLimitTime
    /// returns true; on expiry it has already stored the new state itself. Afterwards every scroll
    /// item whose ID is not in the user's list loses its time label. Nothing happens while the shop
    /// panel is open on top.
    /// </summary>
    public void UpdateRemainTime()
    {
        ShopPanel ShopPanel = Single.UIPanel.Get<ShopPanel>();

        // Block the working underlying the shop panel.
        if (null != ShopPanel && true == ShopPanel.IsOpened())
            return;

        Single.User.DeleteChallengeList();

        // On the friend-help tab only the currently selected challenge is timed, so the loop stops
        // at the first matching ID.
        if (m_ToggleKind == Cook2.CChallengePanelToggleKind.FRIEND_HELP)
        {
            List<Cook2.CUserChallengeInfo> list = Single.User.GetChallengeFriendInfoList();

            for (int index = 0; index < list.Count; ++index)
            {
                Cook2.CUserChallengeInfo info = list[index];

                if (m_ChallengeInfo.ChallengeUniqueID == info.ChallengeUniqueID)
                {
                    // EndTimeSec holds ticks (it goes through FromTicks); 90 seconds before the
                    // end TotalSeconds is 90, and after the end it is negative, which
                    // ShowLimitTime treats as expiry.
                    TimeSpan time = TimeSpan.FromTicks(info.EndTimeSec) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
                    info.RemainTimePerSec = time.TotalSeconds;

                    if (true == ShowLimitTime(info.ChallengeUniqueID, info, time, true, false))
                    {
                        Single.User.ChangeChallengeInfoByUniqueID(info, info.ChallengeUniqueID);
                    }
                    break;
                }
            }
        }
        else
        {
            List<Cook2.CUserChallengeInfo> list = Single.User.GetChallengeInfoList();

            for (int index = 0; index < list.Count; ++index)
            {
                Cook2.CUserChallengeInfo info = list[index];

                // Only this player's own Running challenges are timed; once ShowLimitTime sets an
                // expired record to Complete or Fail it is no longer Running, so its expiry branch
                // runs once.
                if (Single.User.ID == info.UserId && Cook2Network.ChallengeState.Running == info.State)
                {
                    TimeSpan time = TimeSpan.FromTicks(info.EndTimeSec) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
                    info.RemainTimePerSec = time.TotalSeconds;

                    if (true == ShowLimitTime(info.ChallengeUniqueID, info, time, false, false))
                    {
                        Single.User.ChangeChallengeInfoByUniqueID(info, info.ChallengeUniqueID);
                    }
                }
            }
        }
        HideLimitTime(Single.User.GetChallengeInfoUniqueIDList());
    }

    /// <summary>
    /// Single-record form of the loop above for a challenge shown from the board; fromBoard makes
    /// ShowHunterTimeAndName fill the hunter tab even when the record belongs to another player.
    /// </summary>
    public void UpdateRemainTimeFromBoard(CUserChallengeInfo pInfo)
    {
        if (Cook2Network.ChallengeState.Running == pInfo.State)
        {
            TimeSpan time = TimeSpan.FromTicks(pInfo.EndTimeSec) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
            pInfo.RemainTimePerSec = time.TotalSeconds;

            if (true == ShowLimitTime(pInfo.ChallengeUniqueID, pInfo, time, false, true))
            {
                Single.User.ChangeChallengeInfoByUniqueID(pInfo, pInfo.ChallengeUniqueID);
            }
        }
        HideLimitTime(Single.User.GetChallengeInfoUniqueIDList());
    }

    public CUserChallengeInfo GetChallengeInfo()
    {
        return m_ChallengeInfo;
    }
    public void SetChallengeInfo(CUserChallengeInfo _info)
    {
        m_ChallengeInfo = _info;
    }
    private ulong GetOriginChallengeUniqueID()
    {
        return m_OriginChallengeUniqueID;
    }
    protected override void Initialize()
    {
        base.Initialize();
    }

    /// <summary>
    /// Looked up lazily and cached; m_Panel_ChallengeHunter stays null until the first access,
    /// which is why some code tests the field instead of the property.
    /// </summary>
    public ChallengeHunterPanel Panel_ChallengeHunter
    {
        get { return m_Panel_ChallengeHunter ?? (m_Panel_ChallengeHunter = Single.UIPanel.Get<ChallengeHunterPanel>()); }
    }
    public ChallengeWarningPanel Panel_ChallengeWarning
    {
        get { return m_Panel_ChallengeWarning ?? (m_Panel_ChallengeWarning = Single.UIPanel.Get<ChallengeWarningPanel>()); }
    }

    private void onHunterClose(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog) Debug.Log("onHunterClose");
        SetHunterBtns();
    }

    /// <summary>
    /// Raises "send mail" on this panel only when there is something to report; onEventSendMail
    /// removes its own listener, so each call adds it afresh and it fires once.
    /// </summary>
    public void CheckSendMail()
    {
        if (m_Send_MailCount > 0)
        {
            if (SelectServerSetting.m_ShowLog) Debug.Log("m_Send_MailCount = " + m_Send_MailCount);

            AddEventListener("send mail", onEventSendMail);
            DispatchEvent(new BaseEvent("send mail", gameObject));
        }
    }

    /// <summary>
    /// Closes the all-reward result state: hides the close button and description and clears
    /// isAllReceive.
    /// </summary>
    private void onAllRewardConfirm(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
            Debug.Log("onAllRewardConfirm");

        SetActiveGameObject(Button_AllReceiveClose.gameObject, false);
        AllRecieveDescription.gameObject.SetActive(false);
        isAllReceive = false;

        // A pending restaurant level-up panel is opened one sibling index above this panel so that
        // it draws on top of it.
        if (Single.UIRestaurant.GetShowLevelup())
        {
            int index = this.transform.GetSiblingIndex() + 1;
            Single.UIRestaurant.OpenRestaurantLevelupPanel(index);
        }
    }

    private void onPileRewardConfirm (BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
            Debug.Log("onPileRewardConfirm");
    }

    /// <summary>
    /// Hides the skip button and both reward spine graphics at once.
    /// </summary>
    private void onSkipAnimation(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
            Debug.Log("onskipanimation");

        SetActiveGameObject(Button_SkipReward.gameObject, false);
        SetActiveGameObject(SpineUI_Reward.gameObject, false);
        SetActiveGameObject(SpineUI_Font.gameObject, false);
    }

    private void CompleteAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
    {

    }


    /// <summary>
    /// Runs when the hunter panel's serve animation has finished and applies the treat response
    /// stored by onCompleteTreatHunter; after a failed treat the field is null and nothing is
    /// applied.
    /// </summary>
    public void onHunterAniFinish(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
            Debug.Log("onHunterAniFinish");

        if (null != m_tempResTreatHunter)
            SetCompleteTreatHunter(m_tempResTreatHunter);
    }

    private void ClearReward(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
            Debug.Log("ClearReward");

        CUserChallengeInfo info = Single.User.GetCompleteChallengeInfo();
    }

    /// <summary>
    /// Claims all rewards only if some Complete challenge still has bRewarded false; otherwise a
    /// notice is shown. When the board claim limit is partly used, a yes/no window comes first:
    /// remaining 2 of 5 prompts, while remaining 5 of 5 or remaining 0 sends at once. Serving is
    /// stopped and the loading panel opened before the request.
    /// </summary>
    private void onAllReceive(BaseEvent _event)
    {
        isAllReceive = true;

        List<CUserChallengeInfo> list = Single.User.GetChallengeInfoList();

        bool bNorewardhunter = false;

        int index = 0;
        for (; index < list.Count; ++index)
        {
            CUserChallengeInfo info = list[index];
            if (info.State == Cook2Network.ChallengeState.Complete)
            {
                if (list[index].bRewarded == false)
                {
                    bNorewardhunter = true;
                    break;
                }
            }
        }

        if (true == bNorewardhunter)
        {
            if (0 < Single.SinglePlay.RemainRewardCount &&
                0 < Single.SinglePlay.BoardRewardCount &&
                Single.SinglePlay.RemainRewardCount < Single.SinglePlay.BoardRewardCount)
            {
                Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(7010052), delegate
                {
                    Single.GameScene.RequestServing(false);
                    Single.UIGlobal.OpenLoadingPanel();
                    Single.Coroutine.StartCoroutine(CheckRequestAllRewardChallenge());
                });
            }
            else
            {
                Single.GameScene.RequestServing(false);
                Single.UIGlobal.OpenLoadingPanel();
                Single.Coroutine.StartCoroutine(CheckRequestAllRewardChallenge());
            }
        }
        else
        {
            string message = Single.Table.GetString(7010044);
            Single.UIPanel.Get<WarningPanel>().SetMessage(message);
            Single.UIPanel.Get<WarningPanel>().IsUsingOk(true);
            Single.UIPanel.OpenPopup<WarningPanel>();
        }
    }

    /// <summary>
    /// Empties the scroll by passing a null list; the tab argument is always HUNTER_LIST, whatever
    /// tab is active.
    /// </summary>
    public void ClearChallengeItemInfo()
    {
        ScrollRect_Challenge.SetChallengeItemInfo((List<Cook2.CUserChallengeInfo>)null, Cook2.CChallengePanelToggleKind.HUNTER_LIST);
    }

    /// <summary>
    /// Refetches the list for the active tab; COMPLETE_HUNTER is not handled here and is refreshed
    /// only through onChangeCategory.
    /// </summary>
    public void SetHunterList()
    {
        if (m_ToggleKind == Cook2.CChallengePanelToggleKind.HUNTER_LIST)
        {
            Single.UIGlobal.OpenLoadingPanel();
            Single.Coroutine.StartCoroutine(CheckRequestGetChallengeList());
        }
        else if (m_ToggleKind == Cook2.CChallengePanelToggleKind.FRIEND_HELP)
        {
            Single.UIGlobal.OpenLoadingPanel();
            Single.Coroutine.StartCoroutine(CheckRequestGetHelpFriendChallengeList());
        }
    }

    /// <summary>
    /// Handles a tab change from the toggle group: hides the empty-list balloon, resets the scroll
    /// and the complete-tab widgets, then starts the request for the new tab.
    /// </summary>
    private void onChangeCategory(BaseEvent _event)
    {
        DispatcherObject target = _event.GetTarget() as DispatcherObject;

        if (null != m_ObjectBaloon)
            m_ObjectBaloon.SetActive(false);
        
        // m_ToggleKind still holds the previous tab at this point, so SetHunterBtns(false) hides
        // the hunter buttons and shows the scroll only when the previous tab was HUNTER_LIST.
        var selectindex = ToggleGroup.GetSelectedIndex();
        ToggleGroup.SetSelectedOn(selectindex);
        SetHunterBtns(false);

        // The tab switch happens only when the event carries a dispatcher target.
        if (null != target)
        {
            // The toggle index is cast straight to the enum, so the order of toggles in the group
            // must match the enum order; index 0 is HUNTER_LIST, which InitializeBringList relies
            // on.
            m_ToggleKind = (Cook2.CChallengePanelToggleKind)ToggleGroup.GetSelectedIndex();

            // Clearing the scroll and hiding the All-receive button and board counter first means
            // only the new tab's response decides what reappears.
            ScrollRect_Challenge.SetChallengeItemInfo((List<CUserChallengeInfo>)null, m_ToggleKind);
            ScrollRect_Challenge.m_ToggleKind = m_ToggleKind;

            SetActiveGameObject(Button_AllReceive.gameObject, false);
            rewardBoardObject.SetActive(false);

            // The hunter tab shows its three group buttons instead of a list; the friend tab shows
            // the drink button and hides the left-time image before fetching.
            if (m_ToggleKind == Cook2.CChallengePanelToggleKind.HUNTER_LIST)
            {
                SetHunterBtns();
                SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
            }
            else if (m_ToggleKind == Cook2.CChallengePanelToggleKind.FRIEND_HELP)
            {
                SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, true);
                SetActiveGameObject(Panel_ChallengeHunter.Image_LeftTime.gameObject, false);
                SetHunterList();
            }
            else if (m_ToggleKind == Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
            {
                Single.UIGlobal.OpenLoadingPanel();
                Single.Coroutine.StartCoroutine(CheckGetCompleteChallengeList());
            }
        }
    }

    /// <summary>
    /// Only the toggle listener is removed here; the other listeners belong to objects that are
    /// destroyed with or after this panel.
    /// </summary>
    public override void OnDestroy()
    {
        ToggleGroup.RemoveEventListener("change", onChangeCategory);

        base.OnDestroy();
    }

    /// <summary>
    /// The toggle group follows the panel state, so tabs cannot change while a popup or request has
    /// the panel disabled.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
        ToggleGroup.SetEnable(_enable);
    }
    public void SetEnablePanel(bool _enable)
    {
        SetEnable(_enable);
    }


    /// <summary>
    /// Single entry point for scroll and hunter-panel button events, told apart by event type. The
    /// panel is disabled first; each case either re-enables it at once or leaves that to the popup
    /// it opens, whose answer goes through onEventWarningPanel, which calls SetEnable(true).
    /// </summary>
    public void onSelectedItems(BaseEvent _event)
    {
        SetEnable(false);
        if (SelectServerSetting.m_ShowLog) Debug.Log("onSelectedItems");

        string eventtype = _event.GetEventType();
        switch (eventtype)
        {
            case "recipe desc":
                {
                    SetEnable(false);
                    BringInChallengeHunterPanel();
                }
                break;
            case "selected":
                {
                    if (SelectServerSetting.m_ShowLog) Debug.Log("selected");

                    {
                        // m_ChallengeInfo is taken as the tapped item's record; the scroll item
                        // itself is used for its lock icon and New badge.
                        CUserChallengeInfo challengeinfo = m_ChallengeInfo;
                        ChallengePanelItemButton itembutton = ScrollRect_Challenge.GetSelectedButton();
                        ScrollRect_Challenge.m_ToggleKind = m_ToggleKind;

                        if (Cook2.CChallengePanelToggleKind.HUNTER_LIST == m_ToggleKind)
                        {
                            // A Running challenge skips the question: raising "confirm" on the
                            // warning panel at once lets onEventWarningPanel, with the panel in
                            // its CHALLENGE state, fetch the challenge details.
                            if (Cook2Network.ChallengeState.Running == challengeinfo.State)
                            {
                                Panel_ChallengeWarning.AddEventListener("confirm", onEventWarningPanel);
                                Panel_ChallengeWarning.DispatchEvent(new BaseEvent("confirm", Panel_ChallengeWarning.gameObject));
                            }
                            else if (null != itembutton)
                            {
                                // A visible lock icon on the item leads to the level-limit warning
                                // instead of the start popup, and nothing is requested.
                                if (itembutton.Image_Lock.gameObject.activeSelf)
                                {
                                    if (SelectServerSetting.m_ShowLog) Debug.Log("lock is active");
                                    SetEnable(true);
                                    Single.UIRestaurant.m_WarningMessage = WarningMessageText.LIMIT_LEVEL_CHALLENGE;
                                    Single.UIPanel.OpenCommonMessagePanel(Single.UIRestaurant.m_WarningMessage, true, false, string.Empty, true, false, string.Empty);
                                }
                                else
                                {
                                    // All three answers of the popup go to onEventWarningPanel,
                                    // which removes these listeners again, so repeated taps never
                                    // stack handlers.
                                    Panel_ChallengeWarning.AddEventListener("confirm", onEventWarningPanel);
                                    Panel_ChallengeWarning.AddEventListener("close", onEventWarningPanel);
                                    Panel_ChallengeWarning.AddEventListener("cancel", onEventWarningPanel);
                                    Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;
                                    Panel_ChallengeWarning.ScrollRect_Challenge = ScrollRect_Challenge;
                                    Single.UIPanel.OpenPopup<ChallengeWarningPanel>();
                                }
                            }
                        }
                        else if (Cook2.CChallengePanelToggleKind.FRIEND_HELP == m_ToggleKind)
                        {
                            SetEnable(true);
                            if (Cook2Network.ChallengeState.Running == challengeinfo.State)
                            {
                                List<int> DeletedFriendId = new List<int>();

                                // Marks the friend's request as seen: the key is the player ID
                                // text followed by the challenge ID text, and the value is the
                                // challenge ID cast to int, so player 42 and challenge 1234 give
                                // key "421234" holding 1234.
                                PlayerPrefs.SetInt(Single.User.ID.ToString() + challengeinfo.ChallengeUniqueID.ToString(), (int)challengeinfo.ChallengeUniqueID);
                                SetActiveGameObject(ScrollRect_Challenge.GetSelectedButton().Image_New.gameObject, false);

                                // Walks the pending help list from the end and collects every ID
                                // whose seen-key holds that same ID; they are removed after the
                                // loop so the list is not changed while it is scanned.
                                for (int i = Single.User.m_FriendHelpList.Count - 1; i >= 0; --i)
                                {
                                    int FriendId = PlayerPrefs.GetInt(Single.User.ID.ToString() + Single.User.m_FriendHelpList[i].ToString());
                                    if (FriendId == Single.User.m_FriendHelpList[i])
                                        DeletedFriendId.Add(FriendId);
                                }

                                for (int i = 0; i < DeletedFriendId.Count; i++)
                                {
                                    Single.User.m_FriendHelpList.Remove(DeletedFriendId[i]);
                                }

                                // With nothing left unseen, the New badges on the main menu and on
                                // this panel stop; menu animation 0 also stops only when there is
                                // no new quest either.
                                if (Single.User.m_FriendHelpList.Count > 0)
                                {
                                    Single.User.IsHelpFriend = true;
                                }
                                else
                                {
                                    Single.User.IsHelpFriend = false;
                                    Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(1);
                                    StopAnimation();

                                    if (!Single.User.IsHelpFriend && !Single.User.IsNewQuest)
                                    {
                                        Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(0);
                                    }
                                }
                                Single.UIGlobal.OpenLoadingPanel();


                                // The friend's challenge is opened with the owner's user ID, which
                                // the detail request needs alongside the challenge ID.
                                Single.Coroutine.StartCoroutine(CheckRequestGetDetailChallenge(challengeinfo.ChallengeUniqueID, (uint)challengeinfo.UserId));
                            }
                            else
                            {
                                if (SelectServerSetting.m_ShowLog) Debug.Log("waiting");
                            }

                        }
                        else if (Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER == m_ToggleKind)
                        {
                            // The complete tab hides the drink button and shows the left-time
                            // image before fetching, since a finished hunter cannot be served.
                            SetEnable(true);
                            SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
                            SetActiveGameObject(Panel_ChallengeHunter.Image_LeftTime.gameObject, true);
                            Single.UIGlobal.OpenLoadingPanel();
                            Single.Coroutine.StartCoroutine(CheckRequestGetDetailChallenge(challengeinfo.ChallengeUniqueID, (uint)challengeinfo.UserId));
                        }
                    }
                    break;
                }
            case "challenge ranking":
                {
                    // Passing true makes the rank-only response open the ranking popup instead of
                    // updating the gauge.
                    CUserChallengeInfo info = GetChallengeInfo();
                    ReqestGetDetailOnlyRank(info.ChallengeUniqueID, (uint)info.UserId, true);
                }
                break;
            case "challenge drink":
                {
                    // With cook points full, a player with no drinks is offered the buy popup and
                    // one with drinks only gets a plain warning; below full, a player with drinks
                    // is asked to use one and anyone else is sent to the buy popup.
                    if (Single.User.CookPoint >= Single.User.MaxCookPoint)
                    {
                        if (Single.User.CPDrink <= 0)
                        {
                            Panel_ChallengeWarning.AddEventListener("confirm", onEventWarningPanel);
                            Panel_ChallengeWarning.AddEventListener("close", onEventWarningPanel);
                            Panel_ChallengeWarning.AddEventListener("cancel", onEventWarningPanel);
                            Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.NO_DRINK_AND_BUY;
                            Single.UIPanel.OpenPopup<ChallengeWarningPanel>();
                        }
                        else
                        {
                            SetEnable(true);
                            Single.UIPanel.Get<WarningPanel>().IsUsingOk(true);
                            Single.UIPanel.Get<WarningPanel>().SetMessage(Single.Table.GetString(7010043));
                            Single.UIPanel.OpenPopup<WarningPanel>();
                        }
                    }
                    else if (Single.User.CPDrink > 0)
                    {
                        Panel_ChallengeWarning.AddEventListener("confirm", onEventWarningPanel);
                        Panel_ChallengeWarning.AddEventListener("close", onEventWarningPanel);
                        Panel_ChallengeWarning.AddEventListener("cancel", onEventWarningPanel);
                        Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.USE_DRINK;
                        Single.UIPanel.OpenPopup<ChallengeWarningPanel>();
                    }
                    else
                    {
                        Panel_ChallengeWarning.AddEventListener("confirm", onEventWarningPanel);
                        Panel_ChallengeWarning.AddEventListener("close", onEventWarningPanel);
                        Panel_ChallengeWarning.AddEventListener("cancel", onEventWarningPanel);
                        Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.NO_DRINK_AND_BUY;
                        Single.UIPanel.OpenPopup<ChallengeWarningPanel>();
                    }
                }
                break;
            case "challenge help":
                {
                    Panel_ChallengeWarning.AddEventListener("confirm", onEventWarningPanel);
                    Panel_ChallengeWarning.AddEventListener("close", onEventWarningPanel);
                    Panel_ChallengeWarning.AddEventListener("cancel", onEventWarningPanel);
                    Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.I_NEED_FRIENDHELP;
                    Single.UIPanel.OpenPopup<ChallengeWarningPanel>();
                }
                break;
            case "challenge serve":
                {
                    SetEnable(true);
                    // Opens the recipe list in its hunter display mode so the player can choose a
                    // dish to serve.
                    Single.User.SetRecipeShowType(CRecipeShowType.GurumeHunter);
                    Single.UIPanel.OpenPopup<RecipePanel>();
                }
                break;
            case "challenge reward":
                {
                    SetEnable(true);
                    // Uses the static challenge and owner IDs stored by the last detail request,
                    // not m_ChallengeInfo, and stops serving before the request goes out.
                    Single.GameScene.RequestServing(false);
                    Single.UIGlobal.OpenLoadingPanel();
                    Single.Coroutine.StartCoroutine(CheckRequestRewardChallenge(_tempChallengeUniqueId, _tempUserId));
                }
                break;
            case "challenge registboard":
                {
                    SetEnable(true);
                    // Only after a yes is the challenge registered on the board; on success
                    // IsBoardHelped is set, the register button is updated and the loading panel
                    // closed.
                    Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(7010048), delegate
                    {
                        Single.UIGlobal.OpenLoadingPanel();
                        Single.SinglePlay.RegisterChallengeBoard(_tempChallengeUniqueId, () =>
                        {
                            Single.SinglePlay.IsBoardHelped = true;
                            Panel_ChallengeHunter.SetVisibleRegistBoardButton(0);
                            Single.UIGlobal.CloseLoadingPanel();
                        });
                    });
                }
                break;
            case "challenge reward confirm":
                {
                    // The reward groups come from the selected scroll item's record rather than
                    // m_ChallengeInfo and are copied into the confirmation popup before it opens.
                    CUserChallengeInfo challengeinfo = m_ChallengeInfo;

                    challengeinfo = ScrollRect_Challenge.GetSelectedButton().GetChallengeInfo();

                    Single.UIPanel.OpenPopup<ChallengeRewardConfirmPanel>(panel =>
                    {
                        panel.selectedRewardgrupIDList.Clear();
                        for (int index = 0; index < challengeinfo.RewardGroupList.Count; ++index)
                            panel.selectedRewardgrupIDList.Add(challengeinfo.RewardGroupList[index]);
                    });
                }
                // Reached only by the reward-confirm case; every other case breaks before it.
                SetEnable(true);
                break;
        }
    }

    /// <summary>
    /// Recipe chosen for the current treat, kept until the request is sent.
    /// </summary>
    private ulong _tempRecipeUniqueid = 0;
    /// <summary>
    /// Serves a recipe to the shown challenge: the request uses m_ChallengeInfo's ID, the given
    /// recipe and owner, and the FromRegistBoard flag set by the last ProcessChallengeDetail.
    /// </summary>
    public void RequestTreatHunter(ulong _challengeUniqueid,ulong _recipeuniqueid, string _resourcePath, uint _ownerUserId)
    {
        _tempRecipeUniqueid = _recipeuniqueid;
        _tempUserId = _ownerUserId;
        Single.Coroutine.StartCoroutine(CheckRequestTreatHunter(m_ChallengeInfo.ChallengeUniqueID, _tempRecipeUniqueid, _tempUserId, FromRegistBoard));
    }

    /// <summary>
    /// Asks only for ranking and gauge data; _pressRank is stored in a field because the response
    /// handler reads it later to decide whether to open the ranking popup.
    /// </summary>
    public void ReqestGetDetailOnlyRank(ulong _challengeUniqueid, uint _ownerUserId,bool _pressRank = false)
    {
        _temppressRank = _pressRank;
        Single.UIGlobal.OpenLoadingPanel();
        Single.Coroutine.StartCoroutine(CheckRequestGetDetailOnlyRank(_challengeUniqueid, _ownerUserId));
    }
    private bool _temppressRank = false;

    /// <summary>
    /// Waits a frame at a time until no other request is in flight, because every response raises
    /// the same "common web complete" event and the handler can only tell which call finished when
    /// calls do not overlap.
    /// </summary>
    private IEnumerator CheckRequestTreatHunter(ulong _challengeUniqueid, ulong _recipeuniqueid, uint _ownerUserId, bool fromRegistBoard)
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteTreatHunter);
            Single.Web.RequestTreatHunter(Single.Web.GetProtocolSeq(), _challengeUniqueid, _recipeuniqueid, _ownerUserId, fromRegistBoard);
        }
    }
    /// <summary>
    /// Handles the serve response. It stores the response, updates the reward badge and the recipe
    /// cooldown, and then either skips the animation or starts it with the recipe sprite and an
    /// attack value. Gauge, cook points and completion are applied later by SetCompleteTreatHunter
    /// when the hunter panel raises "hunter ani finish".
    /// </summary>
    private void onCompleteTreatHunter(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.TreatHunter);

        m_tempResTreatHunter = GameReceivePacket.ResponsePacketData<Res_TreatHunter>(result_data);

        // Unsubscribed before the result is checked, so a failed response leaves no listener
        // behind.
        Single.Web.RemoveEventListener("common web complete", onCompleteTreatHunter);

        if (null == m_tempResTreatHunter ||
            0 != m_tempResTreatHunter.Result ||
            true == string.IsNullOrEmpty(result_data))
        {
            m_tempResTreatHunter = null;
            return;
        }

        SetRewardCount(m_tempResTreatHunter.RewardCount);

        CUserRecipeInfo recipeinfo = Single.User.GetRecipeInfoByUniqueID(m_tempResTreatHunter.RecipeUniqueId);
        // The server's cooldown end ticks are stored and the record updated before the timer
        // restarts, so the resource path read next comes from the updated record.
        recipeinfo.m_pCoolTimeEndTick = m_tempResTreatHunter.RecipeCoolTimeTicks;
        Single.User.ChangeRecipeInfoByCookPoint(recipeinfo.m_ulRecipeUID, recipeinfo);
        recipeinfo.StartCooltime();
        string destPath = recipeinfo.GetResourcePath();

        // A local cook-point count within one of the server's value takes the skip path: server 9
        // accepts local 8, 9 or 10, while local 7 plays the full animation.
        if (Single.User.CookPoint == m_tempResTreatHunter.PlayerCookPoint ||
            Single.User.CookPoint == m_tempResTreatHunter.PlayerCookPoint + 1 ||
            Single.User.CookPoint == m_tempResTreatHunter.PlayerCookPoint - 1)
        {
            Panel_ChallengeHunter.SetSkipAnimation();
            Dictionary<string, string> eventValues = new Dictionary<string, string>();
            AppsFlyer.trackRichEvent("af_user_hunter_friend_success", eventValues);
        }
        else
        {
            Panel_ChallengeHunter.HunterPoint = m_tempResTreatHunter.RemainedHunterPoint;
            Panel_ChallengeHunter.StartChallengeAnimation(Single.Resource.GetSprite(destPath));

            // for ranking
            RecipeView_CommonCard recipeCard = Single.UIPanel.Get<RecipePanel>().GetSelectedRecipeInfo();
            // Attack points are flavor times liking, truncated: 120.5 × 1.5 = 180.75 gives 180.
            // With goal 1000 and present 900 it is capped to the 100 still missing, and any value
            // below 1, including a zero or negative gap, becomes 1.
            double lode_F = recipeCard.model.GetFlavor();
            double lode_P = recipeCard.model.m_fHunterLike;
            long lodefFp = (long)(lode_F * lode_P);
            Panel_ChallengeHunter.Attack_Point = lodefFp;

            if (Panel_ChallengeHunter.Attack_Point > tempGoalPoint - tempPresentPoint)
            {
                Panel_ChallengeHunter.Attack_Point = tempGoalPoint - tempPresentPoint;
            }

            if (Panel_ChallengeHunter.Attack_Point < 1)
            {
                Panel_ChallengeHunter.Attack_Point = 1;
            }
        }
    }

    /// <summary>
    /// Applies a successful serve after its animation: cook points and their recharge schedule, the
    /// gauge and buttons, completion effects when the goal is reached, the recipe's new cooldown
    /// and the supporter ranking. It relies on tempGoalPoint from the preceding detail response.
    /// </summary>
    private void SetCompleteTreatHunter(Res_TreatHunter resultData)
    {
        Single.User.CookPoint = resultData.PlayerCookPoint;

        #region Controll Charged Cookpoint
        // One point returns every 60 seconds and the next one arrives in nextCP seconds, so full
        // recharge takes nextCP plus 60 for each further point: 3 missing with nextCP 20 gives
        // 3*60-(60-20) = 140, the same as 20+60+60.
        int nextCP = TimeScheduler.Instance.GetNextCookPointLeftTime();
        int remainedPoint = (Single.User.MaxCookPoint - Single.User.CookPoint);
        long cpEndTime = 0;

        if (remainedPoint == 0)
        {
            cpEndTime = 0;
        }
        else if (remainedPoint == 1)
        {
            cpEndTime = nextCP;
        }
        else
        {
            cpEndTime = (remainedPoint * 60) - (60 - nextCP);
        }

        // Absolute server-clock time, in ticks, at which cook points will be full again; 0 seconds
        // when already full.
        Single.User.MaxCookPointEndTime = ServerTime.Now.AddSeconds((double)cpEndTime).Ticks;

        // if CP is remained , make local notifcation
        if (TimeScheduler.Instance.HasTimeScheduleInfoByType(Cook2.TimeScheduleType.Charge_CookPoint))
        {
            // The old recharge schedule is removed before the new one is added, so only one
            // schedule of this type exists.
            TimeScheduler.Instance.RemoveTimeScheduleInfoByType(Cook2.TimeScheduleType.Charge_CookPoint);
        }
        if (Single.User.CookPoint < Single.User.MaxCookPoint)
        {
            int sec = 0;
            if (remainedPoint == 0)
            {
                sec = 0;
            }
            else if (remainedPoint == 1)
            {
                sec = nextCP;
            }
            else
            {
                sec = (remainedPoint * 60) - (60 - nextCP);
            }

            // A nextCP of 0 is replaced by a full 60-second first interval.
            if (nextCP == 0)
            {
                TimeScheduler.Instance.AddTimeScheduleInfo(Cook2.TimeScheduleType.Charge_CookPoint, 60, sec, 0);
            }
            else
            {
                TimeScheduler.Instance.AddTimeScheduleInfo(Cook2.TimeScheduleType.Charge_CookPoint, nextCP, sec, 0);
            }

            int remainCP = Single.User.MaxCookPoint - Single.User.CookPoint;

            // The recovery push fires after 60 seconds per missing point, 180 for three, and uses
            // ID 10, the same ID that onCompleteChargeCookPointByDrink deletes after a drink.
            if (remainCP > 0 && OptionManager.m_RecoveryCookpoint)
            {
                long remainPushTime = remainCP * 60;
                string cookPointString = Single.Table.GetString(15030038);
                SelleDorManager.Instance.SetLocalPush(10, remainPushTime, cookPointString, 0, LOCAL_PUSH_TYPE.NONE);
            }
        }
        #endregion

        // The server value is capped at the goal so the gauge never shows more than full: 1200
        // against a goal of 1000 becomes 1000.
        if (resultData.RemainedHunterPoint >= tempGoalPoint)
        {
            resultData.RemainedHunterPoint = tempGoalPoint;
        }

        Panel_ChallengeHunter.Present_SatifyGage = resultData.RemainedHunterPoint;
        Panel_ChallengeHunter.Present_SatifyGageGoal = tempGoalPoint;

        // Serving stays possible only while the gauge is below the goal.
        SetActiveGameObject(Panel_ChallengeHunter.Button_Serve.gameObject, resultData.RemainedHunterPoint < tempGoalPoint);

        bool isMine = false;
        bool isMineFriend = false;


        // isMine is set when the player is among the supporters; it decides below whether the help
        // and reward buttons may appear at all.
        if (null != resultData.SupporterList)
        {
            for (int i = 0; i < resultData.SupporterList.Count; ++i)
            {
                if (resultData.SupporterList[i].supporterUserId == Single.User.ID)
                {
                    isMine = true;
                }
                else
                {
                    isMineFriend = true;
                }
            }
        }
        else
        {
            if (SelectServerSetting.m_Exception)
                throw new Exception("resultData.SupporterList is null, ChallengePanel.cs --> SetCompleteTreatHunter");
        }

        if (isMine)
        {
            // The help button shows only if the first detail response allowed asking, no friend
            // help has been used on this run, and the challenge belongs to this player.
            if (askHelpList.ContainsKey(resultData.ChallengeUniqueId))
            {
                if (askHelpList[resultData.ChallengeUniqueId])
                {
                    if (Panel_ChallengeHunter.bFriendHelpOnce == false && m_ChallengeInfo.UserId == Single.User.ID)
                        SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, true);
                    else
                        SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);
                }
                else
                    SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);
            }
            else
                SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);

            // A reward with zero count and no experience leaves the reward button as it is;
            // otherwise the button becomes interactable and is shown only once the goal is
            // reached.
            if (null != resultData.RewardCount)
            {
                if (resultData.RewardCount.RewardCount == 0 && resultData.RewardCount.IsExp == false)
                {

                }
                else
                {
                    Panel_ChallengeHunter.Button_Reward.GetComponent<UnityEngine.UI.Button>().interactable = true;
                    SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, resultData.RemainedHunterPoint >= tempGoalPoint);
                }
            }
        }
        else
        {
            SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, false);
        }

        Panel_ChallengeHunter.SetVisibleRegistBoardButton(resultData.RemainedHunterPoint);

        CUserChallengeInfo challengeinfo = Single.User.GetChallengeInfoByUniqueID(resultData.ChallengeUniqueId);

        Panel_ChallengeHunter.Text_SatifyGageSlash.text = "/";

        // Reaching the goal completes the challenge locally: tracking events, the event-completion
        // flag, the level-up animation, the closing line, state Complete stored in Single.User,
        // and a refetch of the list.
        if (resultData.RemainedHunterPoint >= tempGoalPoint)
        {
            if (challengeinfo.UserId == Single.User.ID)
            {
                Dictionary<string, string> eventValues = new Dictionary<string, string>();
                AppsFlyer.trackRichEvent("af_user_hunter_self_success", eventValues);
            }

            if (challengeinfo.UserId != Single.User.ID)
            {
                Dictionary<string, string> eventValues = new Dictionary<string, string>();
                AppsFlyer.trackRichEvent("af_user_hunter_friend_success", eventValues);
            }

            if (challengeinfo.Type == Cook2Network.ChallengeType.Event)
            {
                Single.User.bCompleteEventHunter = true;
            }

            // level up animation
            if (challengeinfo.Type == Cook2Network.ChallengeType.LevelUp)
            {
                // Level 4 with MaxLevel 5 becomes 5, plays the animation and changes the label
                // half a second later; level 5 gives 6, which is clamped to 5 with no animation.
                int newLevel = challengeinfo.HunterLevel + 1;

                if (newLevel > MaxLevel && MaxLevel > 0)
                    newLevel = MaxLevel;
                else
                {
                    Panel_ChallengeHunter.PlayAnimationLevel(); // animation
                    Invoke("LevelUpChangeLevel", 0.5f);         // set text
                }

                TempHunterLevelUp = newLevel;
            }
            else
            {
                Panel_ChallengeHunter.SpineUI_Level.gameObject.SetActive(false);
            }

            Panel_ChallengeHunter.Text_Balloon.text = Single.Table.GetString(endDestription);
            challengeinfo.State = Cook2Network.ChallengeState.Complete;
            Single.User.SetCompleteChallengeInfo(challengeinfo);
            // The same ID is passed as new and origin, so the record is updated in place.
            Single.User.ChangeChallengeInfoByUniqueIDWithOriginUniqueID(challengeinfo, challengeinfo.ChallengeUniqueID, challengeinfo.ChallengeUniqueID);
            Panel_ChallengeHunter.Button_RegistBoard.SetVisible(false);

            // The scroll is emptied before SetHunterList refetches, so stale items are not shown
            // while the request runs.
            ClearChallengeItemInfo();
            SetHunterList();

            SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);

            if (m_ToggleKind == CChallengePanelToggleKind.HUNTER_LIST)
            {
                SetHunterBtns();
                SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
            }
            if (m_ToggleKind == CChallengePanelToggleKind.FRIEND_HELP)
            {
                SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
            }

            UpdateCompleteText();
        }

        RecipeView_CommonCard tempNowRecipeInfo = Single.UIPanel.Get<RecipePanel>().GetSelectedRecipeInfo();
        // nowFoodCategory holds the cooldown boost, so the served recipe's remaining time becomes
        // 300 minus the boost, for example 240 for a boost of 60.
        int nowFoodCategory = (int)Single.User.GetBoostValueAtOptionListByBoostType(Cook2.BoostType.BoostCoolTime);
        Single.User.ChangeUserRecipeInfoByRemainedTime(tempNowRecipeInfo.model.m_ulRecipeUID, (LIMIT_TIME_CHALLENGE - nowFoodCategory));

        // Ranking is rebuilt from scratch: the panel's rows reset, the supporter list in
        // Single.User cleared, then refilled in ranking order.
        Panel_ChallengeHunter.ResetRanking();
        Single.User.ClearSupporterList();

        if (null != resultData.SupporterList)
        {
            resultData.SupporterList.Sort(new Sorter.SortChallengeSupporterByRanking());

            for (int index = 0; index < resultData.SupporterList.Count; ++index)
            {
                Single.User.AddSupporter(resultData.SupporterList[index]);
            }
            SetUserRank(resultData.SupporterList);

            if (challengeinfo.Type == Cook2Network.ChallengeType.Event)
            {
                RankingList.Clear();
                RankingList = resultData.SupporterList;
            }

        }
        else
        {
            if (SelectServerSetting.m_Exception)
                throw new Exception("resultData.SupporterList is null, ChallengePanel.cs --> SetCompleteTreatHunter 2");
        }

        // Passing null first clears the rows before the new list is set.
        Panel_ChallengeHunter.m_ScrollRect.SetItemRankingList(null);
        Panel_ChallengeHunter.m_ScrollRect.SetItemRankingList(resultData.SupporterList);

        Panel_ChallengeHunter.TextScoreAdjust();

        Panel_ChallengeHunter.UpAndDownIndex = 0;
        Panel_ChallengeHunter.UpdateRanking(challengeinfo.Type, resultData.SupporterList);
        // A time-type hunter that is complete shows only the reward button, when rewards remain,
        // and hides serve, drink, help, board, timer and ranking; its speech bubble appears unless
        // the complete tab is active.
        if (IsCompleteTimeHunter(challengeinfo))
        {
            SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, resultData.RewardCount.RewardCount > 0);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Serve.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Button_RegistBoard.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Image_LeftTime.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Ranking.gameObject, false);
            ChallengeHunterPanel.IsCompleteTimeHunter = true;

            if (true == IsValidSpeechBubble() && m_ToggleKind != Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
            {
                Panel_ChallengeHunter.Image_Balloon.sprite = Single.Resource.GetSprite(GetSpeechBubble());
                SetActiveGameObject(Panel_ChallengeHunter.Button_Balloon.gameObject, true);
            }
            else
            {
                SetActiveGameObject(Panel_ChallengeHunter.Button_Balloon.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Called by name through Invoke half a second after the level animation starts, so renaming it
    /// breaks that call.
    /// </summary>
    private void LevelUpChangeLevel()
    {
        Panel_ChallengeHunter.Text_HunterLevel.text = TempHunterLevelUp.ToString();
    }

    private void UpdateCompleteText()
    {
        Panel_ChallengeHunter.UpdateCompleteText();
    }
    private void UpdateCompleteFailText()
    {
        // Writes a fixed end label into the time-limit text for failed or missed challenges.
        Panel_ChallengeHunter.Text_TimeLimit.text = "終了";
    }


    /// <summary>
    /// Handles the warning popup's confirm, cancel and close. Confirm acts on the popup's current
    /// state: start or open a challenge, ask friends for help, use a drink, or go to the shop.
    /// Cancel and close only dismiss the popup and set it back to the CHALLENGE state.
    /// </summary>
    private void onEventWarningPanel(BaseEvent _event)
    {
        // The cached field is tested, not the property, so this returns when the warning panel was
        // never fetched rather than fetching it now.
        if (null == m_Panel_ChallengeWarning)
            return;

        // Removing all three listeners first makes each answer handled once; every caller adds
        // them again before opening the popup.
        Panel_ChallengeWarning.RemoveEventListener("confirm", onEventWarningPanel);
        Panel_ChallengeWarning.RemoveEventListener("close", onEventWarningPanel);
        Panel_ChallengeWarning.RemoveEventListener("cancel", onEventWarningPanel);

        SetEnable(true);

        ChallengePanelItemButton itembutton = ScrollRect_Challenge.GetSelectedButton();

        string eventtype = _event.GetEventType();
        switch (eventtype)
        {
            case "confirm":
                {
                    switch (Panel_ChallengeWarning.GetWaringState())
                    {
                        case ChallengeWarningPanel.ChallengeWarningState.CHALLENGE:
                            // Only a Waiting challenge is started, after a balance check in its
                            // currency; a shortfall dismisses the popup, shows a message and
                            // returns. Money types not listed in the switch skip the check.
                            if (Cook2Network.ChallengeState.Waiting == m_ChallengeInfo.State)
                            {
                                Cook2Network.GoodsType MoneyType = (Cook2Network.GoodsType)m_ChallengeInfo.MoneyType;

                                switch (MoneyType)
                                {
                                    case Cook2Network.GoodsType.Coin:
                                        if (m_ChallengeInfo.Price > Single.User.Coin)
                                        {
                                            Panel_ChallengeWarning.Dismiss();
                                            Single.UIRestaurant.m_WarningMessage = WarningMessageText.LackOfCoin;
                                            Single.UIPanel.OpenCommonMessagePanel(WarningMessageText.LackOfCoin, false, false, string.Empty, true, false, string.Empty);
                                            return;
                                        }
                                        break;
                                    case Cook2Network.GoodsType.Ruby:
                                        if (m_ChallengeInfo.Price > Single.User.Ruby)
                                        {
                                            Panel_ChallengeWarning.Dismiss();
                                            Single.UIRestaurant.m_WarningMessage = WarningMessageText.LackOfRuby;
                                            Single.UIPanel.OpenCommonMessagePanel(WarningMessageText.LackOfRuby, false, false, string.Empty, true, false, string.Empty);
                                            return;
                                        }
                                        break;
                                    case Cook2Network.GoodsType.GachaPoint:
                                        if (m_ChallengeInfo.Price > Single.User.GachaPoint)
                                        {
                                            Panel_ChallengeWarning.Dismiss();
                                            Single.UIPanel.OpenOkWindow(Single.Table.GetString(8010004), null, 18);
                                            return;
                                        }
                                        break;
                                    case Cook2Network.GoodsType.PiyoStamp:
                                        {
                                            if (m_ChallengeInfo.Price > Single.User.PiyoStamp)
                                            {
                                                Panel_ChallengeWarning.Dismiss();
                                                string message = StringUtility.ReplaceByParameter(Single.Table.GetString(1010010), new string[] { Single.Table.GetString(9070004) });
                                                Single.UIPanel.OpenOkWindow(message, null, 18);
                                                return;
                                            }
                                            break;
                                        }
                                    case Cook2Network.GoodsType.PekoriMedal:
                                        {
                                            if (m_ChallengeInfo.Price > Single.User.PecoriMedal)
                                            {
                                                Panel_ChallengeWarning.Dismiss();
                                                string message = StringUtility.ReplaceByParameter(Single.Table.GetString(1010010), new string[] { Single.Table.GetString(9070005) });
                                                Single.UIPanel.OpenOkWindow(message, null, 18);
                                                return;
                                            }
                                            break;
                                        }
                                    default:
                                        break;
                                }

                                // Saved so that onCompleteStartChallenge can find the record after
                                // the server has given it a new ID.
                                m_OriginChallengeUniqueID = m_ChallengeInfo.ChallengeUniqueID;

                                if (m_ChallengeInfo.Type == Cook2Network.ChallengeType.Event)
                                {
                                    // Makes the detail response close this panel instead of
                                    // opening the hunter panel for an event hunter.
                                    bShowEventPecori = true;
                                }

                                Single.GameScene.RequestServing(false);
                                Single.UIGlobal.OpenLoadingPanel();
                                Single.Coroutine.StartCoroutine(CheckRequestStartChallenge(((int)m_ChallengeInfo.MoneyType), m_ChallengeInfo.HunterID, m_ChallengeInfo.Price, (int)m_ChallengeInfo.Type, m_ChallengeInfo.ChallengeUniqueID));
                            }
                            // Checked after the start branch; the state turns to Running only in
                            // the start response, so one confirm never does both.
                            if (Cook2Network.ChallengeState.Running == m_ChallengeInfo.State)
                            {
                                Single.UIGlobal.OpenLoadingPanel();
                                Single.Coroutine.StartCoroutine(CheckRequestGetDetailChallenge(m_ChallengeInfo.ChallengeUniqueID, (uint)m_ChallengeInfo.UserId));
                            }
                            break;
                        case ChallengeWarningPanel.ChallengeWarningState.I_HELP_FRIEND:
                            {
                                if (SelectServerSetting.m_ShowLog) Debug.Log("I help friend");
                            }
                            break;
                        case ChallengeWarningPanel.ChallengeWarningState.I_NEED_FRIENDHELP:
                            {
                                if (SelectServerSetting.m_ShowLog) Debug.Log("i need friend help ");

                                Single.UIGlobal.OpenLoadingPanel();
                                Panel_ChallengeWarning.Dismiss();
                                // The state goes back to CHALLENGE after dismissing, so the next
                                // popup opens in its default mode.
                                Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;

                                Single.Coroutine.StartCoroutine(CheckRequestHelpFriendChallenge(m_ChallengeInfo.ChallengeUniqueID));
                            }
                            break;
                        case ChallengeWarningPanel.ChallengeWarningState.ALL_RECEIVE:
                            {
                                if (SelectServerSetting.m_ShowLog) Debug.Log("ALL_RECEIVE ");
                            }
                            break;
                        case ChallengeWarningPanel.ChallengeWarningState.USE_DRINK:
                        // Both drink states refill cook points with the same request.
                        case ChallengeWarningPanel.ChallengeWarningState.RESTORE_COOKPOINT_USE_DRING:
                            {
                                if (SelectServerSetting.m_ShowLog) Debug.Log("USE_DRINK ");

                                {
                                    Panel_ChallengeWarning.Dismiss();
                                    Single.UIGlobal.OpenLoadingPanel();
                                    Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;
                                    Single.Coroutine.StartCoroutine(CheckChargeCookPointByDrink());
                                }
                            }
                            break;
                        case ChallengeWarningPanel.ChallengeWarningState.NO_DRINK_AND_BUY:
                            {
                                if (SelectServerSetting.m_ShowLog)
                                    Debug.Log("NO_DRINK_AND_BUY ");

                                Panel_ChallengeWarning.Dismiss();
                                Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;
                                Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Item);
                            }
                            break;
                        default:
                            break;
                    }
                }
                break;

            case "cancel":
            case "close":
                {
                    // Cancelling the I_HELP_FRIEND popup brings the help button back.
                    if (Panel_ChallengeWarning.m_WarningState == ChallengeWarningPanel.ChallengeWarningState.I_HELP_FRIEND)
                        SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, true);

                    Panel_ChallengeWarning.Dismiss();
                    Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;
                }
                break;
        }
    }

    private IEnumerator CheckRequestStartChallenge(int _goodstype, uint _hunterid, int _price, int _challengetype, ulong _challengeuniqueid)
    {

        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteStartChallenge);
            Single.Web.RequestStartChallenge(Single.Web.GetProtocolSeq(), _goodstype, _hunterid, _price, _challengetype, _challengeuniqueid);
        }
    }
    /// <summary>
    /// Handles the start response: resets the hunter panel's per-run flags, turns the Waiting
    /// record into a Running one under the server's new ID, updates the paid currency, and fetches
    /// details to open the hunter panel.
    /// </summary>
    private void onCompleteStartChallenge(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.StartChallenge);
        Res_StartChallenge resultData = GameReceivePacket.ResponsePacketData<Res_StartChallenge>(result_data);

        if (null == resultData ||
            0 != resultData.Result ||
            true == string.IsNullOrEmpty(result_data))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteStartChallenge);
            return;
        }

        Panel_ChallengeHunter.bFriendHelpOnce = false;
        Panel_ChallengeHunter.Slider_SatifyGage.value = 0f;
        Panel_ChallengeHunter.bComplete = false;

        Single.Web.RemoveEventListener("common web complete", onCompleteStartChallenge);

        // The record is looked up by its pre-start ID; state, owner, name and end time are filled
        // in before it is re-keyed to the new ID below.
        CUserChallengeInfo info = Single.User.GetChallengeInfoByUniqueID(m_OriginChallengeUniqueID);
        info.State = Cook2Network.ChallengeState.Running;
        info.ChallengeUniqueID = resultData.ChallengeUniqueId;
        info.UserId = Single.User.ID;
        info.UserName = resultData.UserName;

        // The remaining seconds are derived from the end ticks and the server clock at once, so
        // the first frame already shows the correct time.
        info.EndTimeSec = resultData.ChallengeEndTimeTicks;
        TimeSpan time = TimeSpan.FromTicks(info.EndTimeSec) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
        info.RemainTimePerSec = time.TotalSeconds;

        #region Update Goods
        // The server's total for the paid currency replaces the local balance.
        switch ((Cook2Network.GoodsType)resultData.TotalGoods.GoodsType)
        {
            case Cook2Network.GoodsType.Coin:
                Single.User.Coin = resultData.TotalGoods.Resource;
                break;
            case Cook2Network.GoodsType.GachaPoint:
                Single.User.GachaPoint = resultData.TotalGoods.Resource;
                break;
            case Cook2Network.GoodsType.Ruby:
                int PrevRuby = Single.User.Ruby;
                Single.User.Ruby = resultData.TotalGoods.Resource;

                // Spending is derived from the change: 100 before and 70 after gives 30 used.
                // FreeRubyZero records whether free ruby was 0 before the subtraction, and free
                // ruby is then reduced by the amount used.
                int UsedRuby = PrevRuby - Single.User.Ruby;
                if (UsedRuby > 0)
                {
                    Dictionary<string, string> eventValues = new Dictionary<string, string>();
                    eventValues.Add("af_hunterid", info.HunterID.ToString());
                    AppsFlyer.trackRichEvent("af_ruby_type", eventValues);

                    if (Single.User.FreeRuby == 0)
                        Single.User.FreeRubyZero = true;
                    else
                        Single.User.FreeRubyZero = false;

                    Single.User.FreeRuby -= UsedRuby;

                    if (AppsFlyerManager.Instance != null)
                        AppsFlyerManager.Instance.MeasureUseNormalAndFreeRuby(UsedRuby, "af_hunterid", false, 0, false, 0);
                }
                break;
            case Cook2Network.GoodsType.PekoriMedal:
                Single.User.PecoriMedal = resultData.TotalGoods.Resource;
                break;
            case Cook2Network.GoodsType.PiyoStamp:
                Single.User.PiyoStamp = resultData.TotalGoods.Resource;
                break;
            default:
                break;
        }
        #endregion

        Single.User.ChangeChallengeInfoByUniqueIDWithOriginUniqueID(info, resultData.ChallengeUniqueId, m_OriginChallengeUniqueID);

        // Spine_UniqueId is set before the skeleton is taken from the selected item, so the
        // per-frame timers now update this challenge's slider and Serve button.
        Spine_UniqueId = resultData.ChallengeUniqueId;
        Panel_ChallengeHunter.SetSpineDataAsset(ScrollRect_Challenge.GetSelectedButton().hunterDataAsset);
        ScrollRect_Challenge.GetSelectedButton().SetRunning(m_ToggleKind);

        Single.UIGlobal.OpenLoadingPanel();
        // Details are fetched at once to open the hunter panel for the new run.
        Single.Coroutine.StartCoroutine(CheckRequestGetDetailChallenge(info.ChallengeUniqueID, (uint)info.UserId));

        if (info.UserId == Single.User.ID)
        {
            Dictionary<string, string> eventValues = new Dictionary<string, string>();
            eventValues.Add("UserId", info.UserId.ToString());
            AppsFlyer.trackRichEvent("af_user_hunter_self", eventValues);
        }

        if (info.UserId != Single.User.ID)
        {
            Dictionary<string, string> eventValues = new Dictionary<string, string>();
            eventValues.Add("UserId", info.UserId.ToString());
            AppsFlyer.trackRichEvent("af_user_hunter_friend", eventValues);
        }

        if (info.Type == Cook2Network.ChallengeType.Event)
        {
            Dictionary<string, string> eventValues = new Dictionary<string, string>();
            eventValues.Add("UserId", info.UserId.ToString());
            AppsFlyer.trackRichEvent("af_user_eventhunter", eventValues);
        }
    }
    private IEnumerator CheckRequestHelpFriendChallenge(ulong _challengeUniqueid)
    {

        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteHelpFriendChallenge);
            Single.Web.RequestHelpFriendChallenge(Single.Web.GetProtocolSeq(), _challengeUniqueid);
        }
    }
    /// <summary>
    /// Handles the ask-help response: hides the help button and reopens the hunter panel.
    /// </summary>
    private void onCompleteHelpFriendChallenge(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.HelpFriendChallenge);

        Res_HelpFriendChallenge resultData = GameReceivePacket.ResponsePacketData<Res_HelpFriendChallenge>(result_data);

        Single.Web.RemoveEventListener("common web complete", onCompleteHelpFriendChallenge);

        if (null == resultData ||
            0 != resultData.Result ||
            true == string.IsNullOrEmpty(result_data))
        {
            return;
        }

        SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);
        BringInChallengeHunterPanel();

        // Asking help is once per challenge: after success the stored flag is false, so
        // SetCompleteTreatHunter keeps the help button hidden.
        if (askHelpList.ContainsKey(resultData.ChallengeUniqueId))
            askHelpList[resultData.ChallengeUniqueId] = false;
    }

    /// <summary>
    /// Begins opening the panel: New badge, reward timer and counter, then the list request.
    /// base.onStartBringIn is not called here; the list response calls it while bStartbringIn is
    /// set, so the panel animates in only after its data has arrived.
    /// </summary>
    protected override void onStartBringIn()
    {
        if (Single.User.m_FriendHelpList.Count > 0)
        {
            Single.User.IsHelpFriend = true;
        }
        else
        {
            Single.User.IsHelpFriend = false;
        }

        if (Single.User.IsHelpFriend == true)
        {
            PlayAnimation();
        }
        else
        {
            StopAnimation();
        }

        rewardTimer.onComplete.AddListener(OnTimerComplete);
        rewardTimer.Start(Single.SinglePlay.ParticipationEndTicks);

        // Subscribing and invoking once fills the counter straight away; onEndedDismiss removes
        // the listener again.
        Single.SinglePlay.ChangeRemainRewardCount.AddListener(OnChangedRemainRewardCount);
        Single.SinglePlay.ChangeRemainRewardCount.Invoke();

        // Runs on the web object's coroutine host rather than on this panel.
        Single.Web.StartCoroutine(CoonStartBringIn());
    }

    /// <summary>
    /// The listener is removed before the board request so no second completion can fire while it
    /// runs; the callback adds it back and starts counting toward the reward reset time.
    /// </summary>
    private void OnTimerComplete(Timer timer)
    {
        rewardTimer.Stop();
        rewardTimer.onComplete.RemoveListener(OnTimerComplete);

        Single.SinglePlay.RequestChallengeBoardInfo(() =>
        {
            rewardTimer.onComplete.AddListener(OnTimerComplete);
            rewardTimer.Start(Single.SinglePlay.ResetRewardCountTicks);
        });
    }

    /// <summary>
    /// Shows used out of max: a maximum of 5 with 2 remaining reads "3 / 5".
    /// </summary>
    private void OnChangedRemainRewardCount()
    {
        int count = Single.SinglePlay.MaxRewardCount - Single.SinglePlay.RemainRewardCount;
        rewardCount.text = count.ToString() + " / " + Single.SinglePlay.MaxRewardCount.ToString();
    }

    #region bring in
    /// <summary>
    /// Waits one frame before setting bStartbringIn and another before requesting the list.
    /// </summary>
    private System.Collections.IEnumerator CoonStartBringIn()
    {
        yield return null;

        bStartbringIn = true;

        yield return null;

        if (bChangeCategoryOnceInit == true)
        {
            Single.UIGlobal.OpenLoadingPanel();
            Single.Web.StartCoroutine(CheckRequestGetChallengeList());
        }
        else
        {
            // On this path the flag is set back to true so the response repeats the first-open
            // steps.
            yield return null;
            Single.UIGlobal.OpenLoadingPanel();
            bChangeCategoryOnceInit = true;
            Single.Web.StartCoroutine(CheckRequestGetChallengeList());
        }
    }
    #endregion

    /// <summary>
    /// Switches the hunter tab between its three group buttons (bActive true) and the scroll list
    /// (false). Outside HUNTER_LIST nothing changes, which includes the call made on dismiss.
    /// </summary>
    public void SetHunterBtns(bool bActive = true)
    {
        if (m_ToggleKind != Cook2.CChallengePanelToggleKind.HUNTER_LIST)
            return;

        SetActiveGameObject(CoinHunter.gameObject, true);
        SetActiveGameObject(RandomHunter.gameObject, true);
        SetActiveGameObject(EventHunter.gameObject, true);

        SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, true);
        SetActiveGameObject(Panel_ChallengeHunter.Image_LeftTime.gameObject, false);

        // Texts, level badges and spines are blanked first; ShowHunterTimeAndName fills them again
        // from the timers for the player's running challenges.
        InitHunterText();

        if (bActive)
        {
            SetActiveGameObject(ScrollRect_Challenge.gameObject, false);

            CheckListType();

            // Listeners are removed first and added back only to buttons without a visible cover,
            // so a covered group cannot be tapped and no button ever carries two listeners.
            CoinHunter.RemoveEventListener("selected", onHunterBtnEvent);
            RandomHunter.RemoveEventListener("selected", onHunterBtnEvent);
            EventHunter.RemoveEventListener("selected", onHunterBtnEvent);

            if (CoinCover.gameObject.activeSelf == false && CoinHunter.HasEventListener("selected", onHunterBtnEvent) == false)
                CoinHunter.AddEventListener("selected", onHunterBtnEvent);
            if (RandomCover.gameObject.activeSelf == false && RandomHunter.HasEventListener("selected", onHunterBtnEvent) == false)
                RandomHunter.AddEventListener("selected", onHunterBtnEvent);
            if (EventCover.gameObject.activeSelf == false && EventHunter.HasEventListener("selected", onHunterBtnEvent) == false)
                EventHunter.AddEventListener("selected", onHunterBtnEvent);
        }
        else
        {
            SetActiveGameObject(ScrollRect_Challenge.gameObject, true);

            CoinHunter.RemoveEventListener("selected", onHunterBtnEvent);
            RandomHunter.RemoveEventListener("selected", onHunterBtnEvent);
            EventHunter.RemoveEventListener("selected", onHunterBtnEvent);

            SetActiveGameObject(CoinHunter.gameObject, false);
            SetActiveGameObject(RandomHunter.gameObject, false);
            SetActiveGameObject(EventHunter.gameObject, false);
        }
    }

    private void InitHunterText()
    {
        m_HunterTab.Text_Name_Coin.text = string.Empty;
        m_HunterTab.Text_Time_Coin.text = string.Empty;
        m_HunterTab.Text_Name_Random.text = string.Empty;
        m_HunterTab.Text_Time_Random.text = string.Empty;
        m_HunterTab.Text_Name_Event.text = string.Empty;
        m_HunterTab.Text_Time_Event.text = string.Empty;

        m_HunterTab.Image_LevelCoin.gameObject.SetActive(false);
        m_HunterTab.Image_LevelEvent.gameObject.SetActive(false);
        m_HunterTab.Image_LevelRandom.gameObject.SetActive(false);

        m_HunterTab.m_SpineUICoin.gameObject.SetActive(false);
        m_HunterTab.m_SpineUIEvent.gameObject.SetActive(false);
        m_HunterTab.m_SpineUIRandom.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets each hunter button's cover, title position and background from the stored challenges.
    /// </summary>
    private void CheckListType()
    {
        List<CUserChallengeInfo> challengeinfolist = Single.User.GetChallengeInfoList();
        // friendCoin counts Waiting coin entries only, friendRandom counts Running and Waiting,
        // and friendEvent counts Running only; a group whose counter stays 0 gets its title moved
        // back beside the cover and the cover shown.
        int friendCoin = 0;
        int friendRandom = 0;
        bool bEvent = false;
        int friendEvent = 0;
        for (int index = 0; index < challengeinfolist.Count; ++index)
        {
            // Basic, Week and LevelUp share the coin button; any entry of the group moves the
            // title onto the button and hides the cover.
            if (challengeinfolist[index].Type == Cook2Network.ChallengeType.Basic ||
                challengeinfolist[index].Type == Cook2Network.ChallengeType.Week ||
                challengeinfolist[index].Type == Cook2Network.ChallengeType.LevelUp)
            {
                Image_Coin_Title.transform.SetParent(CoinHunter.transform);
                Image_Coin_Title.transform.localScale = Vector3.one;
                Image_Coin_Title.transform.localPosition = new Vector3(0, Y_POS_TITLE_IN_HUNTER, 0);
                Image_Coin_Title.transform.SetAsLastSibling();


                CoinCover.gameObject.SetActive(false);
                if (challengeinfolist[index].State == Cook2Network.ChallengeState.Running)
                {
                    m_HunterTab.Image_BGCoin.gameObject.SetActive(false);
                }
                else if (challengeinfolist[index].State == Cook2Network.ChallengeState.Waiting)
                {
                    ++friendCoin;
                    m_HunterTab.Image_BGCoin.gameObject.SetActive(true);
                }
            }

            if (challengeinfolist[index].Type == Cook2Network.ChallengeType.StartCooking)
            {
                Image_Random_Title.transform.SetParent(RandomHunter.transform);
                Image_Random_Title.transform.localScale = Vector3.one;
                Image_Random_Title.transform.localPosition = new Vector3(0, Y_POS_TITLE_IN_HUNTER, 0);
                Image_Random_Title.transform.SetAsLastSibling();


                RandomCover.gameObject.SetActive(false);
                if (challengeinfolist[index].State == Cook2Network.ChallengeState.Running)
                {
                    ++friendRandom;
                    m_HunterTab.Image_BGRandom.gameObject.SetActive(false);
                }
                else if (challengeinfolist[index].State == Cook2Network.ChallengeState.Waiting)
                {
                    ++friendRandom;
                    m_HunterTab.Image_BGRandom.gameObject.SetActive(true);
                }
            }

            if (challengeinfolist[index].Type == Cook2Network.ChallengeType.Event)
            {
                Image_Event_Title.transform.SetParent(EventHunter.transform);
                Image_Event_Title.transform.localScale = Vector3.one;
                Image_Event_Title.transform.localPosition = new Vector3(0, Y_POS_TITLE_IN_HUNTER, 0);
                Image_Event_Title.transform.SetAsLastSibling();

                EventCover.gameObject.SetActive(false);
                bEvent = false;
                if (challengeinfolist[index].State == Cook2Network.ChallengeState.Running)
                {
                    bEvent = true;
                    ++friendEvent;
                    m_HunterTab.Image_BGEvent.gameObject.SetActive(false);
                }
                else if (challengeinfolist[index].State == Cook2Network.ChallengeState.Waiting)
                {
                    m_HunterTab.Image_BGEvent.gameObject.SetActive(true);
                }
            }
        }

        if (friendCoin == 0)
        {
            // The title goes back under the cover's parent as its first sibling, at the cover
            // height.
            Image_Coin_Title.transform.SetParent(CoinCover.transform.parent);
            Image_Coin_Title.transform.localScale = Vector3.one;
            Image_Coin_Title.transform.localPosition = new Vector3(0, Y_POS_TITLE_IN_COVER, 0);
            Image_Coin_Title.transform.SetAsFirstSibling();
            CoinCover.gameObject.SetActive(true);
        }
        if (friendRandom == 0)
        {
            Image_Random_Title.transform.SetParent(RandomCover.transform.parent);
            Image_Random_Title.transform.localScale = Vector3.one;
            Image_Random_Title.transform.localPosition = new Vector3(0, Y_POS_TITLE_IN_COVER, 0);
            Image_Random_Title.transform.SetAsFirstSibling();
            RandomCover.gameObject.SetActive(true);

            m_HunterTab.Image_BGRandom.gameObject.SetActive(true);
        }

        if (friendEvent == 0)
        {
            Image_Event_Title.transform.SetParent(EventCover.transform.parent);
            Image_Event_Title.transform.localScale = Vector3.one;
            Image_Event_Title.transform.localPosition = new Vector3(0, Y_POS_TITLE_IN_COVER, 0);
            Image_Event_Title.transform.SetAsFirstSibling();
            EventCover.gameObject.SetActive(true);

            m_HunterTab.Image_BGEvent.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Prepares a list request for the hunter tab; bBringList makes the response show the scroll
    /// instead of re-selecting toggle 0.
    /// </summary>
    public void InitializeBringList()
    {
        bBringList = true;

        SetActiveGameObject(ScrollRect_Challenge.gameObject, false);
        SCALE_X = gameObject.transform.localScale.x;
        m_ToggleKind = Cook2.CChallengePanelToggleKind.HUNTER_LIST;

        ScrollRect_Challenge.m_ToggleKind = m_ToggleKind;

        ToggleGroup.SetSelectedIndex(0, false);
        ToggleGroup.SetSelectedOn(0);
    }

    private void BringList()
    {
        InitializeBringList();
        SetHunterList();
    }
    private bool bBringList = false;

    /// <summary>
    /// Finds the first Running challenge of the given group and stores its ID and owner in
    /// TempChallengeId and TempUserId; returns false when there is none and leaves them unchanged.
    /// </summary>
    private bool ShowHunterDetailOrList(HunterKind _kind)
    {
        bool result = false;
        List<CUserChallengeInfo> challengeinfolist = Single.User.GetChallengeInfoList();

        for (int i = 0; i < challengeinfolist.Count; i++)
        {
            if (challengeinfolist[i].Type == Cook2Network.ChallengeType.Basic ||
                challengeinfolist[i].Type == Cook2Network.ChallengeType.Week ||
                challengeinfolist[i].Type == Cook2Network.ChallengeType.LevelUp)
            {
                if (challengeinfolist[i].State == Cook2Network.ChallengeState.Running &&
                    _kind == HunterKind.COIN)
                {
                    TempChallengeId = challengeinfolist[i].ChallengeUniqueID;
                    TempUserId = challengeinfolist[i].UserId;

                    result = true;
                    break;
                }
            }

            if (challengeinfolist[i].Type == Cook2Network.ChallengeType.StartCooking)
            {
                if (challengeinfolist[i].State == Cook2Network.ChallengeState.Running &&
                    _kind == HunterKind.RANDOM)
                {
                    TempChallengeId = challengeinfolist[i].ChallengeUniqueID;
                    TempUserId = challengeinfolist[i].UserId;

                    result = true;
                    break;
                }
            }

            if (challengeinfolist[i].Type == Cook2Network.ChallengeType.Event)
            {
                if (challengeinfolist[i].State == Cook2Network.ChallengeState.Running &&
                    _kind == HunterKind.EVENT)
                {
                    TempChallengeId = challengeinfolist[i].ChallengeUniqueID;
                    TempUserId = challengeinfolist[i].UserId;

                    result = true;
                    break;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Handles a hunter group button: records the group, then opens the running challenge's details
    /// or the group's list.
    /// </summary>
    private void onHunterBtnEvent(BaseEvent _event)
    {
        BaseUIButton button = (_event.GetTarget() as UnityEngine.GameObject).GetComponent<BaseUIButton>();

        // Listeners come off at once, so a second tap cannot start a second request.
        CoinHunter.RemoveEventListener("selected", onHunterBtnEvent);
        RandomHunter.RemoveEventListener("selected", onHunterBtnEvent);
        EventHunter.RemoveEventListener("selected", onHunterBtnEvent);

        if (SelectServerSetting.m_ShowLog) Debug.Log("onHunterBtnEvent");

        SetHunterBtns(false);
        if (button == CoinHunter)
        {
            m_HunterKind = HunterKind.COIN;
        }
        else if (button == RandomHunter)
        {
            m_HunterKind = HunterKind.RANDOM;
        }
        else if (button == EventHunter)
        {
            m_HunterKind = HunterKind.EVENT;
        }

        // A running challenge of that group opens its details; otherwise the group list is
        // requested.
        if (true == ShowHunterDetailOrList(m_HunterKind))
        {
            SetActiveGameObject(ScrollRect_Challenge.gameObject, false);
            Single.UIGlobal.OpenLoadingPanel();
            Single.Coroutine.StartCoroutine(CheckRequestGetDetailChallenge(TempChallengeId, (uint)TempUserId));
        }
        else
        {
            BringList();
        }
    }

    /// <summary>
    /// Shows how many mails were sent and resets the count so the next CheckSendMail shows nothing
    /// until it rises again.
    /// </summary>
    public void onEventSendMail(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
            Debug.Log("Send Mail Count = " + m_Send_MailCount);

        RemoveEventListener("send mail", onEventSendMail);

        string message = Single.Table.GetString(STRING_SEND_MAILBOX);
        message = StringUtility.ReplaceByParameter(message, new string[] { m_Send_MailCount.ToString() });
        Single.UIPanel.Get<WarningPanel>().SetMessage(message);
        Single.UIPanel.Get<WarningPanel>().IsUsingOk(true);
        Single.UIPanel.OpenPopup<WarningPanel>();

        m_Send_MailCount = 0;
    }

    /// <summary>
    /// Finishes opening: releases the capture panel's close check, leaves the special mode, clears
    /// bStartbringIn and scrolls the list to its left edge.
    /// </summary>
    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
        pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.Challenge, false);
        Single.User.ClearModeFromPecoriMode();

        bStartbringIn = false;
        ScrollRect_Challenge.m_ScrollRect.horizontalNormalizedPosition = 0.0f;

        // Paired with PopState in onEndedDismiss.
        SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Res_ChellangePanel);
    }

    /// <summary>
    /// Finishes closing: restores the list view, closes the capture panel and its listeners, pops
    /// the state, stops the reward timer and resets the tab to HUNTER_LIST.
    /// </summary>
    protected override void onEndedDismiss()
    {
        SetHunterBtns(false);

        base.onEndedDismiss();

        Single.User.bClickMyRoomBtn = false;

        PleasureCapturePanel pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
        pleasurePanel.RemoveEventListener("confirm", onEventPleasureCapture);
        pleasurePanel.RemoveEventListener("update", onEventPleasureCapture);
        pleasurePanel.Dismiss();

        SingletonWithoutMono<Cook2StateManager>.Instance.PopState();

        rewardTimer.Stop();
        rewardTimer.onComplete.RemoveListener(OnTimerComplete);

        Single.SinglePlay.ChangeRemainRewardCount.RemoveListener(OnChangedRemainRewardCount);

        m_ToggleKind = Cook2.CChallengePanelToggleKind.HUNTER_LIST;
    }

    /// <summary>
    /// Restores the BGM that was playing before the challenge BGM; the list response saved its name
    /// with SetPreviousBGMName.
    /// </summary>
    protected override void onStartDismiss()
    {
        Single.Audio.StopBGM();
        Single.Audio.PlayBGM(Single.Audio.GetPreviousBGMName(), true, 1.0f);
        Single.Audio.SetBGMVolume();

        bOpened = false;
        SCALE_X = gameObject.transform.localScale.x;

        bPreventPanelInstantiate = true;

        bPreventPanelInstantiate = false;

        base.onStartDismiss();
    }

    private IEnumerator CheckRequestRewardChallenge(ulong _challengeUniqueid, uint _owneruserid)
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteRequestRewardChallenge);
            Single.Web.RequestRewardChallenge(Single.Web.GetProtocolSeq(), _challengeUniqueid, _owneruserid);
        }
    }

    /// <summary>
    /// Handles a single-reward response: updates the board count and goods, then shows the reward
    /// window.
    /// </summary>
    private void onCompleteRequestRewardChallenge(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.RewardChallenge);
        Res_RewardChallenge resultData = GameReceivePacket.ResponsePacketData<Res_RewardChallenge>(result_data);

        Single.Web.RemoveEventListener("common web complete", onCompleteRequestRewardChallenge);

        if (null == resultData ||
            0 != resultData.Result ||
            true == string.IsNullOrEmpty(result_data))
        {
            return;
        }

        Single.SinglePlay.RemainRewardCount = resultData.RemainedBoardRewardCount;

        bOnlyExp = true;

        m_Send_MailCount = 0;

        new CKGoodsUpdater().Update(resultData);

        CommonRewardModel model = new CommonRewardModel(resultData);

        // The second callback runs when the reward window closes; only then is the record marked
        // rewarded and the list rebuilt.
        Single.UIPanel.OpenPopup<CommonView_RewardWindow>(window =>
        {
            window.Release();
            window.Initialize(model, new Cook2.CommonReward.RewardController_Challenge());
        },
        () =>
        {
            CUserChallengeInfo info = Single.User.GetChallengeInfoByUniqueID(resultData.ChallengeUniqueId);
            info.bRewarded = true;
            Single.User.ChangeChallengeInfoListByReward(info.ChallengeUniqueID, true);

            // On the complete tab the scroll is rebuilt with Complete and Fail records only; the
            // others are collected first and removed in a second pass.
            if (m_ToggleKind == Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
            {
                ScrollRect_Challenge.SetChallengeItemInfo((List<Cook2.CUserChallengeInfo>)null, m_ToggleKind);
                List<CUserChallengeInfo> listinfo = Single.User.GetChallengeInfoList();
                List<CUserChallengeInfo> deletelist = new List<CUserChallengeInfo>();

                for (int index = listinfo.Count - 1; index >= 0; --index)
                {
                    if (listinfo[index].State != Cook2Network.ChallengeState.Complete)
                    {
                        if (listinfo[index].State != Cook2Network.ChallengeState.Fail)
                        {
                            deletelist.Add(listinfo[index]);
                        }
                    }
                }

                for (int i = 0; i < deletelist.Count; ++i)
                {
                    listinfo.Remove(deletelist[i]);
                }

                ScrollRect_Challenge.SetChallengeItemInfo(listinfo, m_ToggleKind);
            }

            if (m_ToggleKind == Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
            {
                SetActiveGameObject(Button_AllReceive.gameObject, true);
            }
            else
            {
                SetActiveGameObject(Button_AllReceive.gameObject, false);
            }

            TempSettingId = info.ChallengeSettingUniqueID;
            TempUniqueId = info.ChallengeUniqueID;

            if (Single.UIRestaurant.GetShowLevelup())
            {
                int index = this.transform.GetSiblingIndex() + 1;
                Single.UIRestaurant.OpenRestaurantLevelupPanel(index);
            }

            // The hunter panel is closed last, after the list and the level-up panel are handled.
            Single.UIPanel.Get<ChallengeHunterPanel>().Dismiss();
        });
    }

    /// <summary>
    /// Opens the capture popup unless capturing is disabled; its "opened" event moves it to the
    /// top.
    /// </summary>
    public void OpenCapture()
    {
        if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
        {
            Single.UIPanel.Get<PleasureCapturePanel>().AddEventListener("opened", openedCapture);
            Single.UIPanel.OpenPopup<PleasureCapturePanel>(w =>
            {
                w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Challenge;
                w.AddEventListener("confirm", onEventPleasureCapture);
                w.AddEventListener("update", onEventPleasureCapture);
            });
        }
    }

    private void openedCapture(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog) Debug.Log("openedCapture");
        Single.UIPanel.Get<PleasureCapturePanel>().RemoveEventListener("opened", openedCapture);
        Single.UIPanel.Get<PleasureCapturePanel>().transform.SetAsLastSibling();
    }

    /// <summary>
    /// Owner and challenge of the last detail request; static, so they survive between panel
    /// instances and feed the "challenge reward" case.
    /// </summary>
    public static ulong _tempChallengeUniqueId = 0;
    public static uint _tempUserId = 0;
    /// <summary>
    /// Whether the current detail came from the board; set by ProcessChallengeDetail and sent with
    /// each treat request.
    /// </summary>
    private bool FromRegistBoard { get; set; }
    /// <summary>
    /// The IDs are stored before waiting, so the reward case uses the latest requested challenge
    /// even while this request is still queued.
    /// </summary>
    private IEnumerator CheckRequestGetDetailChallenge(ulong _challengeUniqueid, uint _owneruserid)
    {
        _tempChallengeUniqueId = _challengeUniqueid;
        _tempUserId = _owneruserid;

        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteGetDetailChallenge);
            Single.Web.RequestGetDetailChallenge(Single.Web.GetProtocolSeq(), _challengeUniqueid, _owneruserid);
        }
    }

    /// <summary>
    /// Same server call as the full detail, but the response goes to onCompleteGetDetailOnlyRank,
    /// which updates ranking and gauge without reopening the hunter panel.
    /// </summary>
    private IEnumerator CheckRequestGetDetailOnlyRank(ulong _challengeUniqueid, uint _owneruserid)
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteGetDetailOnlyRank);
            Single.Web.RequestGetDetailChallenge(Single.Web.GetProtocolSeq(), _challengeUniqueid, _owneruserid);
        }
    }

    /// <summary>
    /// Shows the reward count and last-order marks; a null reward leaves them as they were, and a
    /// count of 0 hides the count badge.
    /// </summary>
    private void SetRewardCount(NChallengeRewardCount _reward)
    {
        if (null == _reward)
            return;

        Panel_ChallengeHunter.Text_RewardCount.text = _reward.RewardCount.ToString();

        if (_reward.RewardCount == 0)
            Panel_ChallengeHunter.Image_RewardCount.gameObject.SetActive(false);
        else
            Panel_ChallengeHunter.Image_RewardCount.gameObject.SetActive(true);

        if (_reward.IsLastOrder)
            Panel_ChallengeHunter.Image_LastOrder.gameObject.SetActive(true);
        else
            Panel_ChallengeHunter.Image_LastOrder.gameObject.SetActive(false);
    }
    /// <summary>
    /// Handles the rank-only detail: refreshes the supporter list and ranking, then either opens
    /// the ranking popup or updates the gauge and completion.
    /// </summary>
    private void onCompleteGetDetailOnlyRank(BaseEvent _event)
    {
        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetDetailChallenge);

        Res_GetDetailChallenge resultData = GameReceivePacket.ResponsePacketData<Res_GetDetailChallenge>(result_data);

        if (null == resultData ||
            0 != resultData.Result ||
            true == string.IsNullOrEmpty(result_data))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteGetDetailOnlyRank);
            Single.UIPanel.CloseLoadingPanel();
            return;
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteGetDetailOnlyRank);

        SetRewardCount(resultData.RewardCount);

        Panel_ChallengeHunter.UpAndDownIndex = 0;

        Single.User.ClearSupporterList();

        bool isMine = false;
        bool isMineFriend = false;


        if (null != resultData.SupporterList)
        {
            resultData.SupporterList.Sort(new Sorter.SortChallengeSupporterByRanking());

            for (int index = 0; index < resultData.SupporterList.Count; ++index)
            {
                if (resultData.SupporterList[index].supporterUserId == Single.User.ID)
                {
                    isMine = true;
                }
                else
                {
                    isMineFriend = true;
                }

                Single.User.AddSupporter(resultData.SupporterList[index]);
            }

            Single.User.ChangeChallengeInfoListByMaxHunterPoint(resultData.ChallengeUniqueId, resultData.MaxHunterPoint);
        }

        CUserChallengeInfo challengeinfo = Single.User.GetChallengeInfoByUniqueID(resultData.ChallengeUniqueId);

        Panel_ChallengeHunter.UpAndDownIndex = 0;
        Panel_ChallengeHunter.UpdateRanking(challengeinfo.Type, resultData.SupporterList);

        if (challengeinfo.Type == Cook2Network.ChallengeType.Event && null != resultData.SupporterList)
        {
            RankingList.Clear();
            RankingList = resultData.SupporterList;
        }

        // The popup reads RankingList, which this handler replaces only for Event hunters.
        if (_temppressRank)
        {
            SetEnable(true);
            List<GameProtocol.TRankingDetailData> _list = new List<TRankingDetailData>();
            for (int i = 0; i < RankingList.Count; i++)
            {
                GameProtocol.TRankingDetailData temp = new TRankingDetailData();
                temp.Name = RankingList[i].supporterName;
                temp.Point = RankingList[i].supporterPoint;
                temp.UserId = RankingList[i].supporterUserId;
                temp.Rank = RankingList[i].ranking;
                _list.Add(temp);
            }

            Single.UIPanel.OpenPopup<RankingUserListPanel>(w =>
            {
                w.SetRankingDetailData(null, _list);
            },
            () =>
                {
                    // Closing the popup asks again with pressRank false, so the gauge update path
                    // runs with fresh data.
                    CUserChallengeInfo temp = GetChallengeInfo();
                    ChallengePanel panel = Single.UIPanel.Get<ChallengePanel>();
                    panel.ReqestGetDetailOnlyRank(temp.ChallengeUniqueID, (uint)temp.UserId, false);
                }
            );
            Single.UIPanel.CloseLoadingPanel();
            return;
        }

        #region Show Hunter
        // The old gauge is kept to detect progress; completion runs only if the server value grew,
        // so 800 to 1000 with goal 1000 completes, while an unchanged 1000 does not run it again.
        long old_Present_SatifyGage = Panel_ChallengeHunter.Present_SatifyGage;

        Panel_ChallengeHunter.Present_SatifyGage = resultData.HunterPoint;
        Panel_ChallengeHunter.Present_SatifyGageGoal = tempGoalPoint;

        Panel_ChallengeHunter.HunterPoint = resultData.HunterPoint;
        Panel_ChallengeHunter.HunterPointGoal = tempGoalPoint;
        #endregion

        SetActiveGameObject(Panel_ChallengeHunter.Button_Serve.gameObject, resultData.HunterPoint < tempGoalPoint);

        #region Update Satisfy And Complete
        if (resultData.HunterPoint > old_Present_SatifyGage)
        {
            if (true == isMine)
            {
                if (null != resultData.RewardCount)
                {
                    if (resultData.RewardCount.RewardCount == 0 && resultData.RewardCount.IsExp == false)
                    {

                    }
                    else
                    {
                        Panel_ChallengeHunter.Button_Reward.GetComponent<UnityEngine.UI.Button>().interactable = true;
                        SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, resultData.HunterPoint >= tempGoalPoint);
                    }
                }

            }

            CUserChallengeInfo doneinfo = Single.User.GetChallengeInfoByUniqueID(resultData.ChallengeUniqueId);

            Panel_ChallengeHunter.Text_SatifyGageSlash.text = "/";

            if (resultData.HunterPoint >= tempGoalPoint)
            {
                if (doneinfo.UserId == Single.User.ID)
                {
                    Dictionary<string, string> eventValues = new Dictionary<string, string>();
                    AppsFlyer.trackRichEvent("af_user_hunter_self_success", eventValues);
                }

                if (doneinfo.UserId != Single.User.ID)
                {
                    Dictionary<string, string> eventValues = new Dictionary<string, string>();
                    AppsFlyer.trackRichEvent("af_user_hunter_friend_success", eventValues);
                }

                if (doneinfo.Type == Cook2Network.ChallengeType.Event)
                {
                    Single.User.bCompleteEventHunter = true;
                }

                // level up animation
                if (doneinfo.Type == Cook2Network.ChallengeType.LevelUp)
                {
                    int newLevel = doneinfo.HunterLevel + 1;

                    if (newLevel > MaxLevel && MaxLevel > 0)
                        newLevel = MaxLevel;
                    else
                    {
                        Panel_ChallengeHunter.PlayAnimationLevel(); // animation
                        Invoke("LevelUpChangeLevel", 0.5f);         // set text
                    }

                    TempHunterLevelUp = newLevel;
                }
                else
                {
                    Panel_ChallengeHunter.SpineUI_Level.gameObject.SetActive(false);
                }

                Panel_ChallengeHunter.Text_Balloon.text = Single.Table.GetString(endDestription);
                doneinfo.State = Cook2Network.ChallengeState.Complete;
                Single.User.SetCompleteChallengeInfo(doneinfo);
                Single.User.ChangeChallengeInfoByUniqueIDWithOriginUniqueID(doneinfo, doneinfo.ChallengeUniqueID, doneinfo.ChallengeUniqueID);
                Panel_ChallengeHunter.Button_RegistBoard.SetVisible(false);

                ClearChallengeItemInfo();
                SetHunterList();

                SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);


                if (m_ToggleKind == CChallengePanelToggleKind.HUNTER_LIST)
                {
                    SetHunterBtns();
                    SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
                }
                if (m_ToggleKind == CChallengePanelToggleKind.FRIEND_HELP)
                {
                    SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
                }

                UpdateCompleteText();
            }

            Panel_ChallengeHunter.TextScoreAdjust();
        }
        #endregion

        Single.UIPanel.CloseLoadingPanel();
    }

    /// <summary>
    /// Formats seconds as hours, minutes and seconds: 3725 gives 1, 2 and 5, shown as "01:02:05";
    /// hours are not wrapped at 24.
    /// </summary>
    public string SetLimitTime(int _time)
    {
        int hour = _time / 3600;
        int min = (_time % 3600) / 60;
        int sec = _time % 60;

        string formatTime = string.Format("{0:00}:{1:00}:{2:00}", hour, min, sec);

        return formatTime;
    }

    /// <summary>
    /// Formats seconds with a day prefix from the string table: 90061 gives day 1 and "01:01:01".
    /// </summary>
    public string SetLimitTime_Day(int _time)
    {
        int day = _time / 3600 / 24;
        int hour = (_time % 86400) / 3600;
        int min = (_time % 3600) / 60;
        int sec = _time % 60;

        string formatTime = StringUtility.ReplaceByParameter(Single.Table.GetString(1010013), new string[] { day.ToString() });
        formatTime += string.Format("{0:00}:{1:00}:{2:00}", hour, min, sec);

        return formatTime;
    }
    /// <summary>
    /// Handles the full detail response and passes valid data to ProcessChallengeDetail with
    /// fromRegistBoard false.
    /// </summary>
    private void onCompleteGetDetailChallenge(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();
        Single.Web.RemoveEventListener("common web complete", onCompleteGetDetailChallenge);

        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetDetailChallenge);

        Res_GetDetailChallenge detail = GameReceivePacket.ResponsePacketData<Res_GetDetailChallenge>(result_data);

        if (null == detail ||
            0 != detail.Result ||
            true == string.IsNullOrEmpty(result_data))
        {
            return;
        }

        ProcessChallengeDetail(detail, false);
    }

    /// <summary>
    /// Builds the hunter detail view from a detail response. It updates the record, liking lists,
    /// supporters, gauge, level, buttons and timers, runs completion when the goal is reached or a
    /// time hunter is complete, and then opens the hunter panel with flags that depend on the tab,
    /// ownership and reward. It is public so that a board opening can pass fromRegistBoard true.
    /// </summary>
    public void ProcessChallengeDetail(Res_GetDetailChallenge resultData, bool fromRegistBoard)
    {
        Panel_ChallengeHunter.SetActiveText();
        FromRegistBoard = fromRegistBoard;
        SetRewardCount(resultData.RewardCount);

        //유저정보
        CUserChallengeInfo challengeinfo = Single.User.GetChallengeInfoByUniqueID(resultData.ChallengeUniqueId);

        // Kept for the closing balloon shown when the goal is reached later in this view.
        endDestription = challengeinfo.EndDescription;

        HunterInfo hinfo = Single.Table.GetHunterInfo(challengeinfo.HunterID);
        m_SpeechBubblePath = hinfo.ResourceNameSpeechBubble;

        // Total time goes into a bucket by type: StartCooking to random, Event to event, every
        // other type to the day bucket.
        if (challengeinfo.Type == Cook2Network.ChallengeType.StartCooking)
        {
            TotalChallengeTime_Random = resultData.ChallengeTime;
        }
        else if (challengeinfo.Type == Cook2Network.ChallengeType.Event)
        {
            TotalChallengeTime_Event = resultData.ChallengeTime;
        }
        else
        {
            TotalChallengeTime_Day = resultData.ChallengeTime;
        }

        // Slider ratio: 1800 seconds left of 3600 gives 0.5; a total of 0 leaves the slider
        // unchanged.
        if (resultData.ChallengeTime > 0)
        {
            Panel_ChallengeHunter.Slider_LeftTime.value = (float)challengeinfo.RemainTimePerSec / (float)resultData.ChallengeTime;
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteGetDetailChallenge);

        // Only the first response per challenge is recorded.
        if (false == askHelpList.ContainsKey(resultData.ChallengeUniqueId))
        {
            askHelpList.Add(resultData.ChallengeUniqueId, resultData.AskHelp);
        }

        SetHunterLikenessOfRecipe(resultData);


        Panel_ChallengeHunter.UpAndDownIndex = 0;
        Single.User.ClearSupporterList();

        bool isMine = false;


        if (null != resultData.SupporterList)
        {
            resultData.SupporterList.Sort(new Sorter.SortChallengeSupporterByRanking());

            for (int index = 0; index < resultData.SupporterList.Count; ++index)
            {
                Single.User.AddSupporter(resultData.SupporterList[index]);

                if (resultData.SupporterList[index].supporterUserId == Single.User.ID)
                {
                    isMine = true;
                }
            }

            Single.User.ChangeChallengeInfoListByMaxHunterPoint(resultData.ChallengeUniqueId, resultData.MaxHunterPoint);
        }

        Single.User.SetLikeRecipeList(resultData.LikeRecipeList);

        // Friend-help records take their end time and remaining seconds from this response.
        if (m_ToggleKind == Cook2.CChallengePanelToggleKind.FRIEND_HELP)
        {
            CUserChallengeInfo info = Single.User.GetChallengeInfoByUniqueID(resultData.ChallengeUniqueId);

            TimeSpan time = TimeSpan.FromTicks(resultData.ChallengeEndTimeTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
            info.RemainTimePerSec = time.TotalSeconds;

            info.EndTimeSec = resultData.ChallengeEndTimeTicks;
            Single.User.ChangeChallengeInfoByUniqueID(info, info.ChallengeUniqueID);
        }

        // The server's state and time-type flag overwrite the local ones, and this record becomes
        // m_ChallengeInfo for later popups and serves.
        CUserChallengeInfo tempSelectInfo = Single.User.GetChallengeInfoByUniqueID(resultData.ChallengeUniqueId);
        tempSelectInfo.IsTimeType = resultData.IsTimeType;
        tempSelectInfo.State = (Cook2Network.ChallengeState)resultData.ChallengeState;
        Single.User.ChangeChallengeInfoByUniqueID(tempSelectInfo, resultData.ChallengeUniqueId);

        m_ChallengeInfo = tempSelectInfo;

        if (SelectServerSetting.m_ShowLog) Debug.Log("userchallengeinfo" + tempSelectInfo.UserId);
        HunterInfo hunterinfo = Single.Table.GetHunterInfo(tempSelectInfo.HunterID);

        #region Show Hunter
        Panel_ChallengeHunter.Present_SatifyGage = resultData.HunterPoint;
        Panel_ChallengeHunter.Text_SatifyGage.text = Panel_ChallengeHunter.Present_SatifyGage.ToString();
        Panel_ChallengeHunter.Text_SatifyGage_Goal.text = tempSelectInfo.HungryPoint.ToString();

        // These two values feed the clamping in the serve handlers.
        tempPresentPoint = Panel_ChallengeHunter.Present_SatifyGage;
        tempGoalPoint = tempSelectInfo.HungryPoint;

        // Hunter Level
        if (tempSelectInfo.Type == Cook2Network.ChallengeType.LevelUp)
        {
            MaxLevel = resultData.LevelUpMaxLevel;
            Panel_ChallengeHunter.SetHunterLevel(true, tempSelectInfo.HunterLevel);
        }
        else
        {
            Panel_ChallengeHunter.SetHunterLevel(false, tempSelectInfo.HunterLevel);
        }

        // At or above the goal, reward replaces serve; a helper viewing a friend's challenge with
        // 0 own points gets no reward and a fixed text instead.
        if (tempPresentPoint >= tempGoalPoint)
        {
            SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, true);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Serve.gameObject, false);

            if (m_ToggleKind == Cook2.CChallengePanelToggleKind.FRIEND_HELP && tempSelectInfo.UserId != Single.User.ID)
            {
                NChallengeSupporter userdata = ReturnUserInfo(resultData.SupporterList);

                if (userdata.supporterPoint == 0)
                {
                    SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, false);
                    m_Panel_ChallengeHunter.Text_TimeReward.text = Single.Table.GetString(7010018);
                    m_Panel_ChallengeHunter.Text_TimeReward.transform.localPosition = new Vector3(0, -13.2f, 0);
                    UpdateCompleteFailText();
                    UpdateCompleteText();
                }
            }
        }

        Panel_ChallengeHunter.SetSatisfySlider(tempSelectInfo.HungryPoint, true);

        bool bResetHelpList = true;

        // bResetHelpList becomes false when the gauge text reads "0", on the friend-help tab, or
        // when asking help is not allowed; it is passed on to the hunter panel.
        if (Panel_ChallengeHunter.Text_SatifyGage.text.Equals("0") || m_ToggleKind == CChallengePanelToggleKind.FRIEND_HELP || !resultData.AskHelp)
        {
            bResetHelpList = false;
        }

        // The help button hides once help was used; otherwise, in the hunter tab, it shows only
        // after some points were earned.
        if (resultData.IsHelped)
        {
            Panel_ChallengeHunter.bFriendHelpOnce = true;
            SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);
        }
        else
        {
            Panel_ChallengeHunter.bFriendHelpOnce = false;

            if (m_ToggleKind == CChallengePanelToggleKind.HUNTER_LIST)
            {
                if (resultData.HunterPoint > 0)
                    SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, true);
                else
                    SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);
            }
        }

        Single.SinglePlay.IsRegisterBoard = resultData.IsRegisterBoard;
        Single.SinglePlay.IsBoardHelped = resultData.IsBoardHelped;

        Panel_ChallengeHunter.SetVisibleRegistBoardButton(resultData.HunterPoint);

        // The gauge is set to the sum of supporter points, replacing the HunterPoint set above:
        // 300 and 200 give 500, and a null list gives 0.
        long sum = 0;


        Panel_ChallengeHunter.ResetRanking();

        if (null != resultData.SupporterList)
        {
            for (int index = 0; index < resultData.SupporterList.Count; ++index)
            {
                sum += resultData.SupporterList[index].supporterPoint;
            }

            SetUserRank(resultData.SupporterList);
        }

        Panel_ChallengeHunter.Present_SatifyGage = sum;

        SkeletonDataAsset skel = Single.Resource.GetSkeleton(hunterinfo.ResourcePathOfStart);
        Spine_UniqueId = resultData.ChallengeUniqueId;
        Panel_ChallengeHunter.SetSpineDataAsset(skel);

        Panel_ChallengeHunter.Text_TimeLimit.text = SetLimitTime((int)tempSelectInfo.RemainTimePerSec);
        Panel_ChallengeHunter.Text_HunterName.text = Single.Table.GetString(hunterinfo.NameIndex);


        bool bComplete = false;

        Panel_ChallengeHunter.Text_SatifyGageSlash.text = "/";

        // Completes the challenge when the goal is reached or a time hunter is already complete;
        // the level-up animation is skipped on the complete tab.
        if (resultData.HunterPoint >= tempGoalPoint || IsCompleteTimeHunter(tempSelectInfo))
        {
            // level up animation
            CUserChallengeInfo doneinfo = Single.User.GetChallengeInfoByUniqueID(resultData.ChallengeUniqueId);
            if (doneinfo.Type == Cook2Network.ChallengeType.LevelUp && m_ToggleKind != Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
            {
                int newLevel = doneinfo.HunterLevel + 1;

                if (newLevel > MaxLevel && MaxLevel > 0)
                    newLevel = MaxLevel;
                else
                {
                    Panel_ChallengeHunter.PlayAnimationLevel(); // animation
                    Invoke("LevelUpChangeLevel", 0.5f);         // set text
                }

                TempHunterLevelUp = newLevel;
            }
            else
            {
                Panel_ChallengeHunter.SpineUI_Level.gameObject.SetActive(false);
            }

            doneinfo.State = Cook2Network.ChallengeState.Complete;
            Single.User.SetCompleteChallengeInfo(doneinfo);

            Panel_ChallengeHunter.Text_Balloon.text = Single.Table.GetString(endDestription);

            Panel_ChallengeHunter.Button_RegistBoard.SetVisible(false);

            Single.User.ChangeChallengeInfoByUniqueIDWithOriginUniqueID(doneinfo, doneinfo.ChallengeUniqueID, doneinfo.ChallengeUniqueID);

            // The complete tab keeps its items; other tabs are emptied before the refetch.
            if (m_ToggleKind != Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
            {
                ClearChallengeItemInfo();
            }
            SetHunterList();



            SetActiveGameObject(Panel_ChallengeHunter.Button_Serve.gameObject, resultData.HunterPoint < tempGoalPoint);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, resultData.HunterPoint >= tempGoalPoint);
            bComplete = true;

            UpdateCompleteText();
            if (m_ToggleKind == CChallengePanelToggleKind.HUNTER_LIST)
            {
                SetHunterBtns();

                // In the hunter tab, a finished run past its end time with a completion date
                // counts down to that date.
                TimeSpan endLeftTime = new DateTime(resultData.ChallengeEndTimeTicks) - ServerTime.Now;
                if (resultData.CompleteDateTicks > 0 && endLeftTime.TotalSeconds <= 0)
                {
                    DateTime completeTime = new DateTime(resultData.CompleteDateTicks);
                    SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
                    SetActiveGameObject(Panel_ChallengeHunter.Image_LeftTime.gameObject, true);

                    var rewardTimeCoon = CheckRemainedRewardTime(completeTime, resultData.ChallengeUniqueId);
                    Single.Coroutine.StopCoroutine(rewardTimeCoon);

                    // Older countdowns end on their own once TempChallengeId no longer matches
                    // their ID or their time runs out.
                    Single.Coroutine.StartCoroutine(CheckRemainedRewardTime(completeTime, resultData.ChallengeUniqueId));
                }
            }
            if (m_ToggleKind == Cook2.CChallengePanelToggleKind.FRIEND_HELP && tempSelectInfo.UserId != Single.User.ID)
            {
                NChallengeSupporter userdata = ReturnUserInfo(resultData.SupporterList);

                if (userdata.supporterPoint == 0)
                {
                    SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, false);
                    m_Panel_ChallengeHunter.Text_TimeReward.text = Single.Table.GetString(7010018);
                    m_Panel_ChallengeHunter.Text_TimeReward.transform.localPosition = new Vector3(0, -13.2f, 0);
                    UpdateCompleteFailText();
                    UpdateCompleteText();
                }
            }
        }

        if (null != m_Panel_ChallengeWarning)
            Panel_ChallengeWarning.Dismiss();

        bool bErrorSound = false;

        if (m_ToggleKind == Cook2.CChallengePanelToggleKind.FRIEND_HELP)
        {
            bErrorSound = false;
            bResetHelpList = false;
        }

        SetActiveGameObject(Panel_ChallengeHunter.Button_Ranking.gameObject, false);
        // On the complete tab the panel opens in view mode; reward, timer text and ranking depend
        // on the stored state and reward flag.
        if (m_ToggleKind == Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
        {
            if (resultData.HunterPoint < tempGoalPoint)
            {
                OpenChallengeHunterPanel(resultData.ChallengeUniqueId, fromRegistBoard, true, true, false, false);
            }
            else
            {
                if (isMine == true)
                {
                    bool showteamText_UpRuby = false;

                    // showteamText_UpRuby is true when the reward carries neither a count nor
                    // experience.
                    if (resultData.RewardCount.RewardCount == 0 && resultData.RewardCount.IsExp == false)
                    {
                        showteamText_UpRuby = true;
                    }
                    OpenChallengeHunterPanel(resultData.ChallengeUniqueId, fromRegistBoard, bComplete, showteamText_UpRuby, bErrorSound, false);
                }
                else
                    OpenChallengeHunterPanel(resultData.ChallengeUniqueId, fromRegistBoard, bComplete, true, bErrorSound, bResetHelpList);
            }

            CUserChallengeInfo info = Single.User.GetChallengeInfoByUniqueID(resultData.ChallengeUniqueId);
            if (info.State == Cook2Network.ChallengeState.Fail)
            {
                SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, false);
            }

            if (info.bRewarded)
            {
                SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, false);
            }

            m_Panel_ChallengeHunter.Text_TimeReward.transform.localPosition = new Vector3(30f, -13.2f, 0);

            // A Complete record shows the countdown to its completion date or, once rewarded, a
            // fixed text.
            if (info.State == Cook2Network.ChallengeState.Complete)
            {
                DateTime compliteTime = new DateTime(resultData.CompleteDateTicks);

                TempChallengeId = info.ChallengeUniqueID;
                SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
                SetActiveGameObject(Panel_ChallengeHunter.Image_LeftTime.gameObject, true);
                Panel_ChallengeHunter.Button_RegistBoard.SetVisible(false);

                if (info.bRewarded)
                {
                    m_Panel_ChallengeHunter.Text_TimeReward.text = Single.Table.GetString(7010018);
                    m_Panel_ChallengeHunter.Text_TimeReward.transform.localPosition = new Vector3(0, -13.2f, 0);
                }
                else
                {
                    var coon = CheckRemainedRewardTime(compliteTime, TempChallengeId);
                    Single.Coroutine.StopCoroutine(coon);

                    Single.Coroutine.StartCoroutine(CheckRemainedRewardTime(compliteTime, TempChallengeId));
                }
            }

            if (info.State == Cook2Network.ChallengeState.Fail)
            {
                m_Panel_ChallengeHunter.Text_TimeReward.text = Single.Table.GetString(7010018);
                m_Panel_ChallengeHunter.Text_TimeReward.transform.localPosition = new Vector3(0, -13.2f, 0);
                Panel_ChallengeHunter.Button_RegistBoard.SetVisible(false);
            }

            if (info.Type == Cook2Network.ChallengeType.Event)
            {
                SetActiveGameObject(Panel_ChallengeHunter.Button_Ranking.gameObject, true);

                if (null != resultData.SupporterList)
                {
                    RankingList.Clear();
                    RankingList = resultData.SupporterList;
                }
            }
        }
        else if (tempSelectInfo.Type == Cook2Network.ChallengeType.Event && bShowEventPecori)
        {
            // An event hunter just started from this panel closes the panel instead of opening
            // details, after setting the daily load flag; bShowEventPecori is cleared so this
            // happens once.
            Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = true;
            bShowEventPecori = false;
            Dismiss();
        }
        else
        {
            SetActiveGameObject(Panel_ChallengeHunter.Button_Ranking.gameObject, false);
            if (tempSelectInfo.Type == Cook2Network.ChallengeType.Event)
            {
                bErrorSound = false;
                bResetHelpList = false;

                SetActiveGameObject(Panel_ChallengeHunter.Button_Ranking.gameObject, true);

                if (null != resultData.SupporterList)
                {
                    RankingList.Clear();
                    RankingList = resultData.SupporterList;
                }
            }

            // The player's own supporter entry decides the reward flag; others always open with it
            // true.
            if (isMine)
            {
                bool showteamText_UpRuby = false;

                if (resultData.RewardCount.RewardCount == 0 && resultData.RewardCount.IsExp == false)
                {
                    showteamText_UpRuby = true;
                }

                OpenChallengeHunterPanel(resultData.ChallengeUniqueId, fromRegistBoard, bComplete, showteamText_UpRuby, bErrorSound, bResetHelpList);
            }
            else
            {
                OpenChallengeHunterPanel(resultData.ChallengeUniqueId, fromRegistBoard, bComplete, true, bErrorSound, bResetHelpList);
            }
        }

        // The ranking rows are cleared and rebuilt from this response for every tab.
        Panel_ChallengeHunter.m_ScrollRect.SetItemRankingList(null);
        Panel_ChallengeHunter.UpAndDownIndex = 0;
        Panel_ChallengeHunter.UpdateRanking(tempSelectInfo.Type, resultData.SupporterList);

        if (tempSelectInfo.State == Cook2Network.ChallengeState.Fail)
        {
            UpdateCompleteFailText();
        }
        #endregion

        // If completeTimeType hunter is true, Show Reward and Hide AskReward, ServerButton, SendButton
        if (IsCompleteTimeHunter(tempSelectInfo))
        {
            // A time-type hunter that is complete overrides everything above: gauge texts visible,
            // only the reward button when rewards remain, and the speech bubble unless the
            // complete tab is active.
            SetHunterBtns();
            Panel_ChallengeHunter.Text_SatifyGage.text = Panel_ChallengeHunter.Present_SatifyGage.ToString();
            Panel_ChallengeHunter.Text_SatifyGage.gameObject.SetActive(true);
            Panel_ChallengeHunter.Text_SatifyGageSlash.text = "/";
            Panel_ChallengeHunter.Text_SatifyGageSlash.gameObject.SetActive(true);
            Panel_ChallengeHunter.Text_SatifyGage_Goal.text = tempSelectInfo.HungryPoint.ToString();
            Panel_ChallengeHunter.Text_SatifyGage_Goal.gameObject.SetActive(true);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, resultData.RewardCount.RewardCount > 0);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Serve.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Button_RegistBoard.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Image_LeftTime.gameObject, false);
            SetActiveGameObject(Panel_ChallengeHunter.Button_Ranking.gameObject, false);
            ChallengeHunterPanel.IsCompleteTimeHunter = true;

            if (true == IsValidSpeechBubble() && m_ToggleKind != Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
            {
                Panel_ChallengeHunter.Image_Balloon.sprite = Single.Resource.GetSprite(GetSpeechBubble());
                SetActiveGameObject(Panel_ChallengeHunter.Button_Balloon.gameObject, true);
            }
            else
            {
                SetActiveGameObject(Panel_ChallengeHunter.Button_Balloon.gameObject, false);
            }
        }
    }

    /// <summary>
    /// True only for a time-type challenge whose state is Complete.
    /// </summary>
    private bool IsCompleteTimeHunter(CUserChallengeInfo challengeinfo)
    {
        if (true == challengeinfo.IsTimeType && Cook2Network.ChallengeState.Complete == challengeinfo.State)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Updates the reward countdown once per second while the hunter panel is open. It waits 0.3
    /// seconds first, stops when the panel was never fetched, when the time is up, or when
    /// TempChallengeId no longer matches, which is how a newer countdown replaces this one.
    /// </summary>
    private IEnumerator CheckRemainedRewardTime(DateTime _endtime, ulong _id)
    {
        yield return new WaitForSeconds(0.3f);

        if (null == m_Panel_ChallengeHunter)
            yield break;

        while (Panel_ChallengeHunter.IsOpened())
        {
            TimeSpan Leftime = _endtime - ServerTime.Now;
            if (Leftime.TotalSeconds <= 0 || TempChallengeId != _id)
            {
                if (SelectServerSetting.m_ShowLog) Debug.Log("RewardTime Break");
                break;
            }

            Panel_ChallengeHunter.Text_TimeReward.text = SetLimitTime_Day((int)Leftime.TotalSeconds);
            yield return new WaitForSeconds(1.0f);
        }
    }

    // 도전 요리에서 호감도 산출하여 저장
    private void SetHunterLikenessOfRecipe(Res_GetDetailChallenge _detail)
    {
        // Replaces the four liking lists in Single.User with the response values; the theme list
        // may be null or empty, and the recipe list must be present.
        CUserChallengeInfo challengeinfo = Single.User.GetChallengeInfoByUniqueID(_detail.ChallengeUniqueId);

        Single.User.ClearHunterLikeRecipeList();
        Single.User.ClearHunterLikeThemetList();
        Single.User.ClearHunterLikeFoodCategoryList();
        Single.User.ClearHunterLikeMainCategoryList();

        // 선호 요리 리스트
        for (int i = 0; i < _detail.LikeRecipeList.Count; i++)
        {
            Single.User.AddHunterLikeRecipeList(_detail.LikeRecipeList[i].LikeRecipeId, (float)_detail.LikeRecipeList[i].Point);
        }

        if (null != _detail.LikeThemeList && 0 < _detail.LikeThemeList.Count)
        {
            for (int i = 0; i < _detail.LikeThemeList.Count; i++)
            {
                Single.User.AddHunterLikeThemeList((ulong)_detail.LikeThemeList[i].LikeThemeId, (float)_detail.LikeThemeList[i].Point);
            }
        }

        Single.User.AddHunterLikeFoodCategoryList(_detail.LikeRecipeFoodCategoryList);
        Single.User.AddHunterLikeMainCategoryList(_detail.LikeRecipeCategoryList);
    }

    /// <summary>
    /// Later checks overwrite earlier ones, so the last matching key wins, in the order Soup,
    /// Main_2, Main_1, Empty, Dessert, Beverage, Appetizer; with no matching key the result is
    /// Appetizer.
    /// </summary>
    private CRecipeFoodCategory ReturnFoodCategory(Dictionary<ulong, float> _list)
    {
        var Kind = CRecipeFoodCategory.Appetizer;
        if (_list.ContainsKey((ulong)CRecipeFoodCategory.Appetizer))
        {
            Kind = CRecipeFoodCategory.Appetizer;
        }
        if (_list.ContainsKey((ulong)CRecipeFoodCategory.Beverage))
        {
            Kind = CRecipeFoodCategory.Beverage;
        }
        if (_list.ContainsKey((ulong)CRecipeFoodCategory.Dessert))
        {
            Kind = CRecipeFoodCategory.Dessert;
        }
        if (_list.ContainsKey((ulong)CRecipeFoodCategory.Empty))
        {
            Kind = CRecipeFoodCategory.Empty;
        }
        if (_list.ContainsKey((ulong)CRecipeFoodCategory.Main_1))
        {
            Kind = CRecipeFoodCategory.Main_1;
        }
        if (_list.ContainsKey((ulong)CRecipeFoodCategory.Main_2))
        {
            Kind = CRecipeFoodCategory.Main_2;
        }
        if (_list.ContainsKey((ulong)CRecipeFoodCategory.Soup))
        {
            Kind = CRecipeFoodCategory.Soup;
        }
        return Kind;
    }

    /// <summary>
    /// Returns every category present as a key, in the fixed order All, Blue, BookMark, Empty,
    /// Green, Red; an empty dictionary gives an empty list.
    /// </summary>
    private List<CRecipeCategory> ReturnCategory(Dictionary<ulong, float> _list)
    {
        List<CRecipeCategory> temp = new List<CRecipeCategory>();

        if (_list.ContainsKey((ulong)CRecipeCategory.All))
        {
            temp.Add(CRecipeCategory.All);
        }
        if (_list.ContainsKey((ulong)CRecipeCategory.Blue))
        {
            temp.Add(CRecipeCategory.Blue);
        }
        if (_list.ContainsKey((ulong)CRecipeCategory.BookMark))
        {
            temp.Add(CRecipeCategory.BookMark);
        }
        if (_list.ContainsKey((ulong)CRecipeCategory.Empty))
        {
            temp.Add(CRecipeCategory.Empty);
        }
        if (_list.ContainsKey((ulong)CRecipeCategory.Green))
        {
            temp.Add(CRecipeCategory.Green);
        }
        if (_list.ContainsKey((ulong)CRecipeCategory.Red))
        {
            temp.Add(CRecipeCategory.Red);
        }

        return temp;
    }
    /// <summary>
    /// Shows the player's own supporter entry, or a default entry with zero points when the player
    /// is not listed.
    /// </summary>
    public void SetUserRank(List<NChallengeSupporter> _support)
    {
        SetUserRanking(ReturnUserInfo(_support));
    }

    public void SetUserRanking(NChallengeSupporter _challengesupport)
    {

        Panel_ChallengeHunter.Indicator_UserRanking.Text_PointAmount.text = _challengesupport.supporterPoint.ToString();
        Panel_ChallengeHunter.Indicator_UserRanking.Text_UserName.text = _challengesupport.supporterName;
        Panel_ChallengeHunter.Indicator_UserRanking.Text_Ranking.text = _challengesupport.ranking.ToString();

        // A ranking of 0 means unranked and shows "-".
        if (_challengesupport.ranking == 0)
        {
            Panel_ChallengeHunter.Indicator_UserRanking.Text_Ranking.text = "-";
        }
    }

    /// <summary>
    /// Returns the player's entry from the list, or a new default entry when the list is null or
    /// has none, so callers never get null.
    /// </summary>
    public NChallengeSupporter ReturnUserInfo(List<NChallengeSupporter> _list)
    {
        NChallengeSupporter Userinfo = new NChallengeSupporter();
        if (null != _list)
        {
            for (int index = 0; index < _list.Count; ++index)
            {
                if (_list[index].supporterUserId == Single.User.ID)
                {
                    Userinfo = _list[index];
                    break;
                }
            }
        }

        return Userinfo;
    }

    /// <summary>
    /// Writes one challenge's remaining time into the detail panel and its hunter tab. The detail
    /// text changes only when the selected group matches and the complete tab is not active. The
    /// tab name, spine and level change only for the player's own challenge or a board view, and
    /// the slider only for the challenge in Spine_UniqueId with a known total. For the friend tab
    /// the time text is written first, whatever the group.
    /// </summary>
    public void ShowHunterTimeAndName(string _time, string _name, Cook2Network.ChallengeType _type, Cook2.CUserChallengeInfo _info, bool _friendhelp, int _remainedtime,bool fromBoard)
    {
        if (_friendhelp)
            Panel_ChallengeHunter.Text_TimeLimit.text = _time;

        if (_type == Cook2Network.ChallengeType.Basic || _type == Cook2Network.ChallengeType.Week || _type == Cook2Network.ChallengeType.LevelUp)
        {
            if (m_HunterKind == HunterKind.COIN && m_ToggleKind != CChallengePanelToggleKind.COMPLETE_HUNTER)
                Panel_ChallengeHunter.Text_TimeLimit.text = _time;

            if (_info.UserId == Single.User.ID || fromBoard)
            {
                m_HunterTab.Text_Time_Coin.text = _time;

                HunterInfo tempinfo = Single.Table.GetHunterInfo(_info.HunterID);

                m_HunterTab.Text_Name_Coin.text = Single.Table.GetString(tempinfo.NameIndex);

                SkeletonDataAsset skel = Single.Resource.GetSkeleton(tempinfo.ResourcePathOfStart);
                SkeletonGraphic graphic = m_HunterTab.m_SpineUICoin.GetSkeletonGraphic();
                graphic.skeletonDataAsset = skel;
                m_HunterTab.m_SpineUICoin.gameObject.SetActive(true);


                if (_type == Cook2Network.ChallengeType.LevelUp)
                {
                    m_HunterTab.Image_LevelCoin.gameObject.SetActive(true);
                }
                else
                {
                    m_HunterTab.Image_LevelCoin.gameObject.SetActive(false);
                }

                m_HunterTab.Text_LevelCoin.text = _info.HunterLevel.ToString();
                m_HunterTab.Image_BGCoin.gameObject.SetActive(false);

                if (TotalChallengeTime_Day != 0)
                {
                    if (m_ToggleKind != CChallengePanelToggleKind.COMPLETE_HUNTER && Spine_UniqueId == _info.ChallengeUniqueID)
                    {
                        Panel_ChallengeHunter.Slider_LeftTime.value = (float)_remainedtime / (float)TotalChallengeTime_Day;
                    }
                }
            }
        }

        if (_type == Cook2Network.ChallengeType.StartCooking)
        {
            if (m_HunterKind == HunterKind.RANDOM && m_ToggleKind != CChallengePanelToggleKind.COMPLETE_HUNTER)
                Panel_ChallengeHunter.Text_TimeLimit.text = _time;

            if (_info.UserId == Single.User.ID || fromBoard)
            {
                m_HunterTab.Text_Time_Random.text = _time;

                HunterInfo tempinfo = Single.Table.GetHunterInfo(_info.HunterID);

                m_HunterTab.Text_Name_Random.text = Single.Table.GetString(tempinfo.NameIndex);

                SkeletonDataAsset skel = Single.Resource.GetSkeleton(tempinfo.ResourcePathOfStart);
                SkeletonGraphic graphic = m_HunterTab.m_SpineUIRandom.GetSkeletonGraphic();
                graphic.skeletonDataAsset = skel;
                m_HunterTab.m_SpineUIRandom.gameObject.SetActive(true);

                m_HunterTab.Text_LevelRandom.text = _info.HunterLevel.ToString();
                m_HunterTab.Image_BGRandom.gameObject.SetActive(false);

                if (TotalChallengeTime_Random != 0)
                {
                    if (m_ToggleKind != CChallengePanelToggleKind.COMPLETE_HUNTER && Spine_UniqueId == _info.ChallengeUniqueID)
                    {
                        Panel_ChallengeHunter.Slider_LeftTime.value = (float)_remainedtime / (float)TotalChallengeTime_Random;
                    }
                }
            }
        }

        if (_type == Cook2Network.ChallengeType.Event)
        {
            if (m_HunterKind == HunterKind.EVENT && m_ToggleKind != CChallengePanelToggleKind.COMPLETE_HUNTER)
                Panel_ChallengeHunter.Text_TimeLimit.text = _time;

            if (_info.UserId == Single.User.ID || fromBoard)
            {
                m_HunterTab.Text_Time_Event.text = _time;

                HunterInfo tempinfo = Single.Table.GetHunterInfo(_info.HunterID);

                m_HunterTab.Text_Name_Event.text = Single.Table.GetString(tempinfo.NameIndex);

                SkeletonDataAsset skel = Single.Resource.GetSkeleton(tempinfo.ResourcePathOfStart);
                SkeletonGraphic graphic = m_HunterTab.m_SpineUIEvent.GetSkeletonGraphic();
                graphic.skeletonDataAsset = skel;
                m_HunterTab.m_SpineUIEvent.gameObject.SetActive(true);

                m_HunterTab.Image_BGEvent.gameObject.SetActive(false);

                m_HunterTab.Text_LevelEvent.text = _info.HunterLevel.ToString();

                if (TotalChallengeTime_Event != 0)
                {
                    if (m_ToggleKind != CChallengePanelToggleKind.COMPLETE_HUNTER && Spine_UniqueId == _info.ChallengeUniqueID)
                    {
                        Panel_ChallengeHunter.Slider_LeftTime.value = (float)_remainedtime / (float)TotalChallengeTime_Event;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Formats the remaining time and, for a Running record, pushes it to the views and handles
    /// expiry. Returns false when it has handled expiry and already stored the record itself;
    /// returns true otherwise, including for records that are not Running, so the caller stores
    /// them.
    /// </summary>
    public bool ShowLimitTime(ulong _uniqueid, CUserChallengeInfo _info, TimeSpan _timespan, bool _friendhelp, bool fromBoard)
    {
        // Above one day the label is the table's day text with the day count followed by
        // "HH:MM:SS" of the rest: 1 day 2 h 3 m 4 s gives the day text plus "02:03:04"; otherwise
        // only "HH:MM:SS".
        string timestring = StringUtility.ReplaceByParameter(Single.Table.GetString(1010013), new string[] { _timespan.Days.ToString() });
        if (_timespan.TotalSeconds > 86400)
        {
            timestring += string.Format("{0:00}:{1:00}:{2:00}", _timespan.Hours, _timespan.Minutes, _timespan.Seconds);
        }
        else
        {


            timestring = string.Format("{0:00}:{1:00}:{2:00}", _timespan.Hours, _timespan.Minutes, _timespan.Seconds);
        }

        if (_info.State == Cook2Network.ChallengeState.Running)
        {
            ShowHunterTimeAndName(timestring, Single.Table.GetString(_info.HunterID), _info.Type, _info, _friendhelp, (int)_timespan.TotalSeconds, fromBoard);

            // The Serve button is turned back on only for the challenge whose details are shown.
            if (Spine_UniqueId == _info.ChallengeUniqueID)
            {
                if (!Panel_ChallengeHunter.Button_Serve.gameObject.activeSelf)
                {
                    Panel_ChallengeHunter.Button_Serve.gameObject.SetActive(true);
                }
            }

            // A time-type challenge ends as Complete and its details are refetched; any other
            // expired Running challenge becomes Fail, the detail buttons and tab backgrounds are
            // reset, and the list is refetched.
            if (_timespan.TotalSeconds <= 0)
            {
                if (_info.State != Cook2Network.ChallengeState.Fail)
                {
                    if (_info.IsTimeType)
                    {
                        _info.State = Cook2Network.ChallengeState.Complete;

                        Single.User.AddChallengeInfo(_info);
                        Single.User.ChangeChallengeInfoByUniqueID(_info, _info.ChallengeUniqueID);

                        Single.UIGlobal.OpenLoadingPanel();
                        Single.Coroutine.StartCoroutine(CheckRequestGetDetailChallenge(_info.ChallengeUniqueID, (uint)_info.UserId));

                        return false;
                    }

                    _info.State = Cook2Network.ChallengeState.Fail;

                    Single.User.AddChallengeInfo(_info);
                    Single.User.ChangeChallengeInfoByUniqueID(_info, _info.ChallengeUniqueID);

                    SetHunterBtns();
                    if (Spine_UniqueId == _info.ChallengeUniqueID)
                    {
                        SetActiveGameObject(Panel_ChallengeHunter.Button_Reward.gameObject, false);
                        SetActiveGameObject(Panel_ChallengeHunter.Button_Serve.gameObject, false);
                        SetActiveGameObject(Panel_ChallengeHunter.Button_Drink.gameObject, false);
                        SetActiveGameObject(Panel_ChallengeHunter.Button_Help.gameObject, false);
                        SetActiveGameObject(Panel_ChallengeHunter.Button_RegistBoard.gameObject, false);
                        SetActiveGameObject(Panel_ChallengeHunter.Image_LeftTime.gameObject, true);

                        m_Panel_ChallengeHunter.Text_TimeReward.text = Single.Table.GetString(7010018);
                        m_Panel_ChallengeHunter.Text_TimeReward.transform.localPosition = new Vector3(0, -13.2f, 0);

                        UpdateCompleteFailText();
                    }

                    if (_info.Type == Cook2Network.ChallengeType.LevelUp ||
                        _info.Type == Cook2Network.ChallengeType.Basic ||
                        _info.Type == Cook2Network.ChallengeType.Week)
                    {
                        m_HunterTab.Image_BGCoin.gameObject.SetActive(true);
                    }

                    if (_info.Type == Cook2Network.ChallengeType.StartCooking)
                    {
                        m_HunterTab.Image_BGRandom.gameObject.SetActive(true);
                    }

                    if (_info.Type == Cook2Network.ChallengeType.Event)
                    {
                        m_HunterTab.Image_BGEvent.gameObject.SetActive(true);
                    }

                    if (m_ToggleKind != Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
                    {
                        ClearChallengeItemInfo();
                    }
                    SetHunterList();
                }

                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Hides the time label of each scroll item whose challenge ID is absent from the given list;
    /// items whose ID is listed keep their label.
    /// </summary>
    public void HideLimitTime(List<ulong> _uniqueidlist)
    {
        for (int index = 0; index < ScrollRect_Challenge.List_ChallengeContents.Length; ++index)
        {
            bool bFind = true;
            for (int uniqueidcount = 0; uniqueidcount < _uniqueidlist.Count; ++uniqueidcount)
            {
                if (ScrollRect_Challenge.List_ChallengeContents[index].GetChallengeInfo().ChallengeUniqueID == _uniqueidlist[uniqueidcount])
                {
                    bFind = false;
                    break;
                }
            }

            if (bFind)
            {
                ScrollRect_Challenge.List_ChallengeContents[index].Text_LimitTime.gameObject.SetActive(false);
            }
        }
    }

    private IEnumerator CheckRequestGetHelpFriendChallengeList()
    {

        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteRequestGetHelpFriendChallengeList);
            Single.Web.RequestGetHelpFriendChallengeList(Single.Web.GetProtocolSeq());
        }
    }

    /// <summary>
    /// Handles the friend-help list: drops friend records missing from the response, adds or
    /// updates the rest with their sort ranking, and shows them in the scroll.
    /// </summary>
    private void onCompleteRequestGetHelpFriendChallengeList(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetHelpFriendChallengeList);

        Res_GetHelpFriendChallengeList resultData = GameReceivePacket.ResponsePacketData<Res_GetHelpFriendChallengeList>(result_data);

        if (null == resultData ||
            0 != resultData.Result ||
            true == string.IsNullOrEmpty(result_data))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetHelpFriendChallengeList);
            return;
        }

        // An empty response clears the pending help list and stops the New badges; menu animation
        // 0 stops only when there is no new quest either.
        if (null != resultData.ChallengeDataList && 0 >= resultData.ChallengeDataList.Count)
        {
            Single.User.m_FriendHelpList.Clear();

            if (Single.UIRestaurant != null && Single.UIRestaurant.Indicator_MainUI != null)
                Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(1);

            Single.UIPanel.Get<ChallengePanel>().StopAnimation();
            if (Single.User.IsHelpFriend == false && Single.User.IsNewQuest == false)
            {
                Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.StopAnimation(0);
            }
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetHelpFriendChallengeList);

        // Local friend records missing from the response are removed first.
        CheckFriendHelpFinishUpdate(resultData.ChallengeDataList);

        if (null != resultData.ChallengeDataList)
        {
            // The balloon object shows only when the response list is empty.
            if (0 < resultData.ChallengeDataList.Count)
            {
                if (null != m_ObjectBaloon)
                    m_ObjectBaloon.SetActive(false);
            }
            else
            {
                if (null != m_ObjectBaloon)
                    m_ObjectBaloon.SetActive(true);
            }

            for (int index = 0; index < resultData.ChallengeDataList.Count; ++index)
            {
                NChallengeData onedata = resultData.ChallengeDataList[index];
                Cook2.CUserChallengeInfo userchallengeinfo = new Cook2.CUserChallengeInfo();

                userchallengeinfo.ChallengeUniqueID = onedata.ChallengeUniqueId;
                userchallengeinfo.ChallengeSettingUniqueID = onedata.ChallengeSettingUniqueId;

                BasicChallengeInfo basicchallengeinfo = Single.Table.GetBasicChallengeInfo((uint)userchallengeinfo.ChallengeSettingUniqueID);

                // The level range from the table is used only when the table row's ID matches this
                // setting ID.
                if (basicchallengeinfo.ID == userchallengeinfo.ChallengeSettingUniqueID)
                {
                    userchallengeinfo.EnableStartLevel = basicchallengeinfo.StartLevel;
                    userchallengeinfo.EnableEndLevel = basicchallengeinfo.EndLevel;
                }

                userchallengeinfo.HunterID = onedata.HunterId;
                userchallengeinfo.HunterLevel = onedata.HunterLevel;
                userchallengeinfo.MoneyType = (Cook2.CGoodsType)onedata.GoodsType;
                userchallengeinfo.Price = (int)onedata.Price;

                TimeSpan time = TimeSpan.FromTicks(onedata.ChallengeEndTimeTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
                userchallengeinfo.RemainTimePerSec = time.TotalSeconds;

                userchallengeinfo.EndTimeSec = onedata.ChallengeEndTimeTicks;

                userchallengeinfo.RewardGroupList = onedata.RewardGroupIdList;
                userchallengeinfo.State = (Cook2Network.ChallengeState)onedata.ChallengeState;
                userchallengeinfo.Type = (Cook2Network.ChallengeType)onedata.ChallengeType;
                // Sort ranking: Week 0 running, 1 otherwise; StartCooking 2 or 3; LevelUp 4 or 5;
                // Basic 6 running, else 7 when the player's level is within the hunter's range and
                // 8 when not (level 12 with range 10–20 gives 7, level 25 gives 8). Event records
                // keep their default.
                switch (userchallengeinfo.Type)
                {
                    case Cook2Network.ChallengeType.Week:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 0;
                        }
                        else
                        {
                            userchallengeinfo.SortRanking = 1;
                        }
                        break;
                    case Cook2Network.ChallengeType.StartCooking:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 2;
                        }
                        else
                        {
                            userchallengeinfo.SortRanking = 3;
                        }
                        break;
                    case Cook2Network.ChallengeType.LevelUp:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 4;
                        }
                        else
                        {
                            userchallengeinfo.SortRanking = 5;
                        }
                        break;
                    case Cook2Network.ChallengeType.Basic:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 6;
                        }
                        else
                        {
                            int userlevel = Single.User.Level;

                            int hunterstartlevel = userchallengeinfo.EnableStartLevel;
                            int hunterendlevel = userchallengeinfo.EnableEndLevel;
                            if (userlevel >= hunterstartlevel && userlevel <= hunterendlevel)
                            {
                                userchallengeinfo.SortRanking = 7;
                            }
                            else
                            {
                                userchallengeinfo.SortRanking = 8;
                            }
                        }
                        break;
                }

                userchallengeinfo.UserId = onedata.userId;
                userchallengeinfo.StartDescription = onedata.StartScript;
                userchallengeinfo.EndDescription = onedata.EndScript;
                userchallengeinfo.OpenType = (Cook2Network.ChallengeOpenType)onedata.OpenType;
                userchallengeinfo.bClearCountShow = onedata.IsClearCountReward;
                userchallengeinfo.UserName = onedata.userName;
                userchallengeinfo.HunterTitle = onedata.HunterTitleId;

                // AddChallengeInfo returns false for an ID already stored; that record is then
                // updated instead.
                bool badd = Single.User.AddChallengeInfo(userchallengeinfo);
                if (false == badd)
                {
                    Single.User.ChangeChallengeInfoByUniqueID(userchallengeinfo, userchallengeinfo.ChallengeUniqueID);
                }
            }
        }

        ScrollRect_Challenge.SetChallengeItemInfo(Single.User.GetFriendChallengeInfoList(), m_ToggleKind);
    }

    /// <summary>
    /// Removes each stored friend challenge whose ID is absent from the response; a null or empty
    /// response removes all of them.
    /// </summary>
    private void CheckFriendHelpFinishUpdate(List<NChallengeData> _list)
    {
        List<CUserChallengeInfo> list = Single.User.GetFriendChallengeInfoList();

        if (null != list &&
            0 < list.Count)
        {
            for (int index = list.Count - 1; index >= 0; --index)
            {
                bool bFind = false;
                if (null != _list && 0 < _list.Count)
                {
                    for (int i = 0; i < _list.Count; i++)
                    {
                        CUserChallengeInfo c = list[index];
                        if (c.ChallengeUniqueID == _list[i].ChallengeUniqueId)
                        {
                            bFind = true;
                            break;
                        }
                    }
                }

                if (true == bFind)
                    continue;

                Single.User.RemoveChallengeInfoByUniqueID(list[index].ChallengeUniqueID);
            }
        }
    }

    /// <summary>
    /// Returns the highest TotalPlayerExp in the list; at least one entry is required, since index
    /// 0 is read after sorting in descending order.
    /// </summary>
    public ulong ReturnHigherExpFromRewardList(List<NChallengeRewardData> _datalist)
    {
        List<ulong> templist = new List<ulong>();

        for (int index = 0; index < _datalist.Count; ++index)
        {
            templist.Add((ulong)_datalist[index].TotalPlayerExp);
        }
        templist.Sort();
        templist.Reverse();
        return templist[0];
    }

    private IEnumerator CheckRequestAllRewardChallenge()
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteRequestAllRewardChallenge);
            Single.Web.RequestAllRewardChallenge(Single.Web.GetProtocolSeq());
        }
    }
    /// <summary>
    /// Handles the all-reward response: updates board count and goods, shows the combined reward
    /// popup, and on close marks each claimed challenge rewarded.
    /// </summary>
    private void onCompleteRequestAllRewardChallenge(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.AllRewardChallenge);
        Res_AllRewardChallenge resultData = GameReceivePacket.ResponsePacketData<Res_AllRewardChallenge>(result_data);

        Single.Web.RemoveEventListener("common web complete", onCompleteRequestAllRewardChallenge);

        if (null == resultData || 0 != resultData.Result ||
            true == string.IsNullOrEmpty(result_data))
            return;

        // An empty reward list ends here without changing counts or showing a popup.
        if (0 >= resultData.ChallengeRewardDataList.Count)
            return;

        Single.SinglePlay.RemainRewardCount = resultData.RemainedBoardRewardCount;

        bOnlyExp = true;

        m_Send_MailCount = 0;

        new CKGoodsUpdater().Update(resultData);

        Single.UIPanel.OpenPopup<AllReceivePanel>(w => w.SetAllReceive(new CommonRewardModel(resultData), TwitterPostPanel.PLEASURE_SCREEN_TYPE.Mailbox),
            () =>
            {
                // Null entries in the reward list are skipped.
                for (int i = 0; i < resultData.ChallengeRewardDataList.Count; ++i)
                {
                    NChallengeRewardData data = resultData.ChallengeRewardDataList[i];

                    if (null == data)
                        continue;

                    CUserChallengeInfo info = Single.User.GetChallengeInfoByUniqueID(data.ChallengeUniqueId);
                    info.bRewarded = true;
                    Single.User.ChangeChallengeInfoListByReward(info.ChallengeUniqueID, true);
                }

                // On the complete tab the scroll is rebuilt with Complete and Fail records only.
                if (m_ToggleKind == Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
                {
                    ScrollRect_Challenge.SetChallengeItemInfo((List<Cook2.CUserChallengeInfo>)null, m_ToggleKind);
                    List<CUserChallengeInfo> listinfo = Single.User.GetChallengeInfoList();
                    List<CUserChallengeInfo> deletelist = new List<CUserChallengeInfo>();
                    for (int index = listinfo.Count - 1; index >= 0; --index)
                    {
                        if (listinfo[index].State != Cook2Network.ChallengeState.Complete)
                        {
                            if (listinfo[index].State != Cook2Network.ChallengeState.Fail)
                            {
                                deletelist.Add(listinfo[index]);
                            }
                        }
                    }


                    for (int i = 0; i < deletelist.Count; ++i)
                    {
                        listinfo.Remove(deletelist[i]);
                    }

                    ScrollRect_Challenge.SetChallengeItemInfo(listinfo, m_ToggleKind);
                }

                if (m_ToggleKind == Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
                {
                    SetActiveGameObject(Button_AllReceive.gameObject, true);
                }
                else
                {
                    SetActiveGameObject(Button_AllReceive.gameObject, false);
                }
            }
            );
    }

    /// <summary>
    /// Removes the listener for the event just received from its sender; on "update" with a
    /// captured image, the capture panel is disabled and the posting panel opened.
    /// </summary>
    private void onEventPleasureCapture(BaseEvent _event)
    {
        IEventDispatcher eventDispatcher = _event.GetTarget() as IEventDispatcher;
        if (eventDispatcher != null)
            eventDispatcher.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

        switch (_event.GetEventType())
        {
            case "update":
                {
                    if (null != ScreenCaptureTool.Instance.CapturedTexture2D)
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
    /// Re-enables the capture panel when the posting panel closes and drops this one-time listener.
    /// </summary>
    private void onCloseTwitterPostPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
    }

    private IEnumerator CheckRequestGetChallengeList()
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteGetChallengeList);
            Single.Web.RequestGetChallengeList(Single.Web.GetProtocolSeq(), false, false, null);
        }
    }
    /// <summary>
    /// Processing moves to a coroutine that yields between records, so large lists are spread over
    /// frames.
    /// </summary>
    private void onCompleteGetChallengeList(BaseEvent _event)
    {
        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetChallengeList);

        Res_GetChallengeList resultData = GameReceivePacket.ResponsePacketData<Res_GetChallengeList>(result_data);

        Single.Web.RemoveEventListener("common web complete", onCompleteGetChallengeList);

        if (null == resultData ||
            0 != resultData.Result ||
            true == string.IsNullOrEmpty(result_data))
        {
            Single.UIGlobal.CloseLoadingPanel();
            return;
        }

        Single.Coroutine.StartCoroutine(CoonCompleteGetChallengeList(resultData));
    }
    /// <summary>
    /// Rebuilds the hunter list from the server response. It deletes stale local records, adds or
    /// updates records from the response, adds table-based Waiting placeholders for active Basic
    /// settings, filters the list for the selected hunter group, runs the first-open steps, and
    /// then starts the deferred bring-in or re-selects the first tab. Event mode dismisses the
    /// panel partway through.
    /// </summary>
    private IEnumerator CoonCompleteGetChallengeList(Res_GetChallengeList resultData)
    {
        #region Delete Challenge
        List<CUserChallengeInfo> _challengeList = Single.User.GetChallengeInfoList();
        if (0 < _challengeList.Count)
        {
            for (int i = _challengeList.Count - 1; i >= 0; --i)
            {
                // An Event record is removed when the response is empty, when its ID comes back
                // with a different setting ID, or when its ID is absent.
                if (_challengeList[i].Type == Cook2Network.ChallengeType.Event)
                {
                    if (null == resultData.ChallengeDataList ||
                       ((null != resultData.ChallengeDataList) && 0 == resultData.ChallengeDataList.Count))
                    {
                        Single.User.RemoveChallengeInfoByUniqueID(_challengeList[i].ChallengeUniqueID);
                    }
                    else
                    {
                        bool bexist = false;
                        for (int j = 0; j < resultData.ChallengeDataList.Count; ++j)
                        {
                            if (_challengeList[i].ChallengeUniqueID == resultData.ChallengeDataList[j].ChallengeUniqueId)
                            {
                                if (_challengeList[i].ChallengeSettingUniqueID != resultData.ChallengeDataList[j].ChallengeSettingUniqueId)
                                {
                                    Single.User.RemoveChallengeInfoByUniqueID(_challengeList[i].ChallengeUniqueID);
                                }

                                if (_challengeList[i].ChallengeSettingUniqueID == resultData.ChallengeDataList[j].ChallengeSettingUniqueId)
                                {
                                    bexist = true;
                                }

                                j = resultData.ChallengeDataList.Count;
                            }
                        }

                        if (false == bexist)
                        {
                            Single.User.RemoveChallengeInfoByUniqueID(_challengeList[i].ChallengeUniqueID);
                        }
                    }
                }
                else
                {
                    if (null == resultData.ChallengeDataList ||
                       ((null != resultData.ChallengeDataList) && 0 == resultData.ChallengeDataList.Count))
                    {

                        Single.User.RemoveChallengeInfoByUniqueID(_challengeList[i].ChallengeUniqueID);
                    }
                    else
                    {
                        bool bexist = false;

                        // A non-event record that is not Running or Waiting skips every
                        // comparison, so with a non-empty response it is removed; a Running or
                        // Waiting one stays only if its ID is present.
                        for (int j = 0; j < resultData.ChallengeDataList.Count; ++j)
                        {
                            if (_challengeList[i].State != Cook2Network.ChallengeState.Running &&
                                _challengeList[i].State != Cook2Network.ChallengeState.Waiting)
                            {
                                continue;
                            }

                            if (_challengeList[i].ChallengeUniqueID == resultData.ChallengeDataList[j].ChallengeUniqueId)
                            {
                                bexist = true;

                                j = resultData.ChallengeDataList.Count;
                            }
                        }

                        if (false == bexist)
                        {
                            Single.User.RemoveChallengeInfoByUniqueID(_challengeList[i].ChallengeUniqueID);
                        }
                    }
                }
            }
        }
        #endregion

        #region Challenge
        #region Search DB
        // Basic records built from the response, keyed by setting ID with the first one kept; they
        // replace placeholders that cannot be added below.
        Dictionary<ulong, Cook2.CUserChallengeInfo> tempuserchallengeinfoDic = new Dictionary<ulong, Cook2.CUserChallengeInfo>();
        if (null != resultData.ChallengeDataList)
        {
            for (int index = 0; index < resultData.ChallengeDataList.Count; ++index)
            {
                NChallengeData challengedata = resultData.ChallengeDataList[index];
                Cook2.CUserChallengeInfo userchallengeinfo = new Cook2.CUserChallengeInfo();

                userchallengeinfo.ChallengeUniqueID = challengedata.ChallengeUniqueId;
                userchallengeinfo.ChallengeSettingUniqueID = challengedata.ChallengeSettingUniqueId;

                BasicChallengeInfo basicchallengeinfo = Single.Table.GetBasicChallengeInfo((uint)userchallengeinfo.ChallengeSettingUniqueID);
                userchallengeinfo.HunterTitle = challengedata.HunterTitleId;
                if (basicchallengeinfo.ID == userchallengeinfo.ChallengeSettingUniqueID)
                {
                    userchallengeinfo.EnableStartLevel = basicchallengeinfo.StartLevel;
                    userchallengeinfo.EnableEndLevel = basicchallengeinfo.EndLevel;
                    userchallengeinfo.HunterTitle = basicchallengeinfo.HunterTitle;
                }

                userchallengeinfo.HunterID = challengedata.HunterId;
                userchallengeinfo.HunterLevel = challengedata.HunterLevel;
                userchallengeinfo.MoneyType = (Cook2.CGoodsType)challengedata.GoodsType;
                userchallengeinfo.Price = (int)challengedata.Price;

                TimeSpan _timespan = TimeSpan.FromTicks(challengedata.ChallengeEndTimeTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
                userchallengeinfo.RemainTimePerSec = _timespan.TotalSeconds;

                userchallengeinfo.EndTimeSec = challengedata.ChallengeEndTimeTicks;

                userchallengeinfo.RewardGroupList = challengedata.RewardGroupIdList;
                userchallengeinfo.State = (Cook2Network.ChallengeState)challengedata.ChallengeState;
                userchallengeinfo.OpenType = (Cook2Network.ChallengeOpenType)challengedata.OpenType;
                if (userchallengeinfo.Type == Cook2Network.ChallengeType.Event)
                {
                    userchallengeinfo.bPecoriShow = resultData.IsDisplayEventHunter;
                }

                if (userchallengeinfo.State == Cook2Network.ChallengeState.Complete)
                    userchallengeinfo.CompleteDateTime = challengedata.CompleteDateTicks;

                userchallengeinfo.Type = (Cook2Network.ChallengeType)challengedata.ChallengeType;
                switch (userchallengeinfo.Type)
                {
                    case Cook2Network.ChallengeType.Week:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 0;
                        }
                        else
                        {
                            userchallengeinfo.SortRanking = 1;
                        }
                        break;
                    case Cook2Network.ChallengeType.StartCooking:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 2;
                        }
                        else
                        {
                            userchallengeinfo.SortRanking = 3;
                        }
                        break;
                    case Cook2Network.ChallengeType.LevelUp:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 4;
                        }
                        else
                        {
                            userchallengeinfo.SortRanking = 5;
                        }
                        break;
                    case Cook2Network.ChallengeType.Basic:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 6;
                        }
                        else
                        {
                            int userlevel = Single.User.Level;

                            int hunterstartlevel = userchallengeinfo.EnableStartLevel;
                            int hunterendlevel = userchallengeinfo.EnableEndLevel;
                            if (userlevel >= hunterstartlevel && userlevel <= hunterendlevel)
                            {
                                userchallengeinfo.SortRanking = 7;
                            }
                            else
                            {
                                userchallengeinfo.SortRanking = 8;
                            }
                        }
                        break;
                }

                userchallengeinfo.UserId = challengedata.userId;
                userchallengeinfo.StartDescription = challengedata.StartScript;
                userchallengeinfo.EndDescription = challengedata.EndScript;
                if (userchallengeinfo.Type == Cook2Network.ChallengeType.Event)
                {
                    userchallengeinfo.bPecoriShow = resultData.IsDisplayEventHunter;
                }
                userchallengeinfo.bClearCountShow = challengedata.IsClearCountReward;
                userchallengeinfo.UserName = challengedata.userName;

                if (userchallengeinfo.Type == Cook2Network.ChallengeType.Basic)
                {
                    if (false == tempuserchallengeinfoDic.ContainsKey(userchallengeinfo.ChallengeSettingUniqueID))
                        tempuserchallengeinfoDic.Add(userchallengeinfo.ChallengeSettingUniqueID, userchallengeinfo);
                }

                // A StartCooking entry with unique ID 0 is not stored.
                if (userchallengeinfo.Type == Cook2Network.ChallengeType.StartCooking &&
                    userchallengeinfo.ChallengeUniqueID == 0)
                {
                    if (SelectServerSetting.m_ShowLog)
                        Debug.Log("supprise hunter");
                }
                else
                {
                    bool badd = Single.User.AddChallengeInfo(userchallengeinfo);
                    if (false == badd)
                    {
                        Single.User.ChangeChallengeInfoByUniqueID(userchallengeinfo, userchallengeinfo.ChallengeUniqueID);
                    }
                }

                yield return null;
            }
        }
        #endregion

        #region Get Event Hunter And Pecori Mode
        // Event mode: the challenge BGM is switched on, the daily load flag set and the panel
        // dismissed; nothing after this runs.
        if (bEventOn)
        {
            if ("bgm_challenge_01" != Single.Audio.GetCurrentBGMName())
            {
                Single.Audio.SetPreviousBGMName(Single.Audio.GetCurrentBGMName());
                Single.Audio.StopBGM();
                Single.Audio.PlayBGM("bgm_challenge_01", true, 1.0f);
                Single.Audio.SetBGMVolume();
            }

            yield return null;

            ResetPecoriShow();
            Dismiss();
            yield break;
        }
        #endregion

        #region SearchBasicChallenge
        List<BasicChallengeInfo> originbasechallengeInfoList = Single.Table.GetBasicChallengeInfos();
        List<BasicChallengeInfo> basechallengeInfoList = new List<BasicChallengeInfo>();

        for (int index = 0; index < originbasechallengeInfoList.Count; ++index)
        {
            // Setting IDs 1 and 2 never get placeholders, and the removal pass below also drops
            // records with these unique IDs.
            if (1 == originbasechallengeInfoList[index].ID || 2 == originbasechallengeInfoList[index].ID)
                continue;

            if (true == originbasechallengeInfoList[index].IsActive)
                basechallengeInfoList.Add(originbasechallengeInfoList[index]);
        }

        for (int index = 0; index < basechallengeInfoList.Count; ++index)
        {
            yield return null;

            #region Write UserChallengeInfo
            BasicChallengeInfo basechallengeinfo = basechallengeInfoList[index];

            Cook2.CUserChallengeInfo userchallengeinfo = new Cook2.CUserChallengeInfo();

            List<RewardRankInfo> rankinfo = Single.Table.GetRewardRankInfoByRewardID(basechallengeinfo.BasicContribute.RewardRankID);

            List<uint> rewardgroupuid = new List<uint>();

            for (int rankcount = 0; rankcount < rankinfo.Count; ++rankcount)
            {
                rewardgroupuid.Add(rankinfo[rankcount].RewardGroupID);
            }

            // A placeholder uses the setting ID as its unique ID, the table's level range and
            // price, state Waiting, and the player as owner, with end time the challenge length
            // from now.
            userchallengeinfo.ChallengeUniqueID = basechallengeinfo.ID;
            userchallengeinfo.ChallengeSettingUniqueID = basechallengeinfo.ID;
            userchallengeinfo.EnableStartLevel = basechallengeinfo.StartLevel;
            userchallengeinfo.EnableEndLevel = basechallengeinfo.EndLevel;
            userchallengeinfo.EndDescription = basechallengeinfo.EndDescription;
            userchallengeinfo.HunterID = basechallengeinfo.HunterID;
            userchallengeinfo.HunterLevel = basechallengeinfo.StartLevel;
            userchallengeinfo.MoneyType = basechallengeinfo.MoneyType;
            userchallengeinfo.Price = basechallengeinfo.Price;
            userchallengeinfo.RemainTimePerSec = basechallengeinfo.ChallengeTime;
            userchallengeinfo.EndTimeSec = ServerTime.Now.AddSeconds(basechallengeinfo.ChallengeTime).Ticks;
            userchallengeinfo.RewardGroupList = rewardgroupuid;
            userchallengeinfo.State = Cook2Network.ChallengeState.Waiting;
            userchallengeinfo.Type = Cook2Network.ChallengeType.Basic;
            // The 3 set here is overwritten by the Basic case below, which gives 7 or 8 for a
            // Waiting record.
            userchallengeinfo.SortRanking = 3;
            userchallengeinfo.UserId = Single.User.ID;
            userchallengeinfo.UserName = Single.User.NickName;
            userchallengeinfo.HungryPoint = basechallengeinfo.HungryPoint;
            userchallengeinfo.HunterTitle = basechallengeinfo.HunterTitle;

            switch (userchallengeinfo.Type)
            {
                case Cook2Network.ChallengeType.Week:
                    if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                    {
                        userchallengeinfo.SortRanking = 0;
                    }
                    else
                    {
                        userchallengeinfo.SortRanking = 1;
                    }
                    break;
                case Cook2Network.ChallengeType.StartCooking:
                    if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                    {
                        userchallengeinfo.SortRanking = 2;
                    }
                    else
                    {
                        userchallengeinfo.SortRanking = 3;
                    }
                    break;
                case Cook2Network.ChallengeType.LevelUp:
                    if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                    {
                        userchallengeinfo.SortRanking = 4;
                    }
                    else
                    {
                        userchallengeinfo.SortRanking = 5;
                    }
                    break;
                case Cook2Network.ChallengeType.Basic:
                    if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                    {
                        userchallengeinfo.SortRanking = 6;
                    }
                    else
                    {
                        int userlevel = Single.User.Level;

                        int hunterstartlevel = userchallengeinfo.EnableStartLevel;
                        int hunterendlevel = userchallengeinfo.EnableEndLevel;
                        if (userlevel >= hunterstartlevel && userlevel <= hunterendlevel)
                        {
                            userchallengeinfo.SortRanking = 7;
                        }
                        else
                        {
                            userchallengeinfo.SortRanking = 8;
                        }
                    }
                    break;
            }

            // If the response already has a challenge for this setting, the placeholder takes the
            // server's unique ID.
            if (null != resultData.ChallengeDataList)
            {
                for (int i = 0; i < resultData.ChallengeDataList.Count; ++i)
                {
                    if (userchallengeinfo.ChallengeUniqueID == resultData.ChallengeDataList[i].ChallengeSettingUniqueId)
                    {
                        userchallengeinfo.ChallengeUniqueID = resultData.ChallengeDataList[i].ChallengeUniqueId;
                        break;
                    }
                }
            }
            #endregion

            yield return null;
            bool badd = Single.User.AddChallengeInfo(userchallengeinfo);
            // When the ID is already stored, a Basic record is replaced by the response-built one
            // for the same setting, if any.
            if (false == badd)
            {
                if (Cook2Network.ChallengeType.Basic == userchallengeinfo.Type)
                {
                    if (tempuserchallengeinfoDic.ContainsKey(userchallengeinfo.ChallengeSettingUniqueID))
                        Single.User.ChangeChallengeInfoByUniqueID(tempuserchallengeinfoDic[userchallengeinfo.ChallengeSettingUniqueID], userchallengeinfo.ChallengeUniqueID);
                }
                else
                    Single.User.ChangeChallengeInfoByUniqueID(userchallengeinfo, userchallengeinfo.ChallengeUniqueID);

            }

            yield return null;
        }
        #endregion
        #endregion

        yield return null;

        List<CUserChallengeInfo> challengeinfolist = Single.User.GetChallengeInfoList();

        #region Remove List
        List<CUserChallengeInfo> _removeChallegeList = new List<CUserChallengeInfo>();
        // Keeps records that are neither Complete nor Fail and not ID 1 or 2; the others are
        // collected and removed after the scan.
        for (int index = challengeinfolist.Count - 1; index >= 0; --index)
        {
            if (challengeinfolist[index].State != Cook2Network.ChallengeState.Complete)
            {
                if (challengeinfolist[index].State != Cook2Network.ChallengeState.Fail)
                {
                    if (challengeinfolist[index].ChallengeUniqueID != 1 && challengeinfolist[index].ChallengeUniqueID != 2)
                    {
                        yield return null;
                        continue;
                    }
                }
            }

            _removeChallegeList.Add(challengeinfolist[index]);
            yield return null;
        }

        for (int index = 0; index < _removeChallegeList.Count; ++index)
        {
            challengeinfolist.Remove(_removeChallegeList[index]);
        }
        #endregion

        #region Process List
        SortHunterKind(challengeinfolist);

        // First open only: switch to the challenge BGM, mark the panel opened, clear the flag and
        // raise "challenge open hunter".
        if (bChangeCategoryOnceInit == true)
        {
            yield return null;
            if ("bgm_challenge_01" != Single.Audio.GetCurrentBGMName())
            {
                Single.Audio.SetPreviousBGMName(Single.Audio.GetCurrentBGMName());
                Single.Audio.StopBGM();
                Single.Audio.PlayBGM("bgm_challenge_01", true, 1.0f);
                Single.Audio.SetBGMVolume();
            }

            yield return null;
            bOpened = true;

            bChangeCategoryOnceInit = false;

            DispatchEvent(new BaseEvent("challenge open hunter", gameObject));
        }

        yield return null;
        Single.UIGlobal.CloseLoadingPanel();

        // The base bring-in deferred by onStartBringIn runs here, wrapped in bBaseAction
        // true/false.
        if (bStartbringIn)
        {
            // Control Animation
            bBaseAction = true;
            Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = false;
            base.onStartBringIn();
            bBaseAction = false;
        }
        #endregion

        // A list opened from a hunter button just shows the scroll; otherwise the first tab is
        // selected and its change event dispatched.
        if (bBringList)
        {
            SetActiveGameObject(ScrollRect_Challenge.gameObject, true);
            bBringList = false;
        }
        else
        {
            ToggleGroup.SetSelectedOnAndDispatchEvent(0);
        }
    }

    /// <summary>
    /// Passes the records of the selected hunter group to the scroll in reverse of their order in
    /// the list, then clears the list passed in.
    /// </summary>
    private void SortHunterKind(List<CUserChallengeInfo> challengeinfolist)
    {
        List<CUserChallengeInfo> tempList = new List<CUserChallengeInfo>();

        switch (m_HunterKind)
        {
            case HunterKind.COIN:
                {
                    for (int i = challengeinfolist.Count - 1; i >= 0; i--)
                    {
                        if (challengeinfolist[i].Type == Cook2Network.ChallengeType.Basic ||
                            challengeinfolist[i].Type == Cook2Network.ChallengeType.Week ||
                            challengeinfolist[i].Type == Cook2Network.ChallengeType.LevelUp)
                        {
                            tempList.Add(challengeinfolist[i]);
                        }
                    }
                }
                break;
            case HunterKind.RANDOM:
                {
                    for (int i = challengeinfolist.Count - 1; i >= 0; i--)
                    {
                        if (challengeinfolist[i].Type == Cook2Network.ChallengeType.StartCooking)
                        {
                            tempList.Add(challengeinfolist[i]);
                        }
                    }
                }
                break;
            case HunterKind.EVENT:
                {
                    for (int i = challengeinfolist.Count - 1; i >= 0; i--)
                    {
                        if (challengeinfolist[i].Type == Cook2Network.ChallengeType.Event)
                        {
                            tempList.Add(challengeinfolist[i]);
                        }
                    }
                }
                break;
        }

        challengeinfolist.Clear();
        ScrollRect_Challenge.SetChallengeItemInfo(tempList, m_ToggleKind);
    }

    private IEnumerator CheckGetCompleteChallengeList()
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteGetCompleteChallengeList);
            Single.Web.RequestGetCompleteChallengeList(Single.Web.GetProtocolSeq());
        }
    }
    /// <summary>
    /// Handles the completed-challenge list: stores the board reward count, syncs Complete and Fail
    /// records with the response, and shows them newest first.
    /// </summary>
    private void onCompleteGetCompleteChallengeList(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetCompleteChallengeList);

        Res_GetCompleteChallengeList resultData = GameReceivePacket.ResponsePacketData<Res_GetCompleteChallengeList>(result_data);

        Single.Web.RemoveEventListener("common web complete", onCompleteGetCompleteChallengeList);

        if (null == resultData ||
            0 != resultData.Result ||
            true == string.IsNullOrEmpty(result_data))
        {
            return;
        }

        Single.SinglePlay.BoardRewardCount = resultData.BoardRewardCount;

        List<CUserChallengeInfo> _challengeList = Single.User.GetChallengeInfoList();

        if (0 < _challengeList.Count)
        {
            for (int i = _challengeList.Count - 1; i >= 0; --i)
            {
                // Only Complete and Fail records are checked; any absent from the response, or all
                // of them when it is empty, are removed.
                if (_challengeList[i].State != Cook2Network.ChallengeState.Complete &&
                    _challengeList[i].State != Cook2Network.ChallengeState.Fail)
                {
                    continue;
                }

                if (null == resultData.ChallengeDataList ||
                   ((null != resultData.ChallengeDataList) && 0 == resultData.ChallengeDataList.Count))
                {
                    Single.User.RemoveChallengeInfoByUniqueID(_challengeList[i].ChallengeUniqueID);
                }
                else
                {
                    bool bexist = false;
                    for (int j = 0; j < resultData.ChallengeDataList.Count; ++j)
                    {
                        if (_challengeList[i].ChallengeUniqueID == resultData.ChallengeDataList[j].ChallengeUniqueId)
                        {
                            bexist = true;
                        }
                    }

                    if (false == bexist)
                    {
                        Single.User.RemoveChallengeInfoByUniqueID(_challengeList[i].ChallengeUniqueID);
                    }
                }
            }
        }

        if (null != resultData.ChallengeDataList)
        {
            for (int index = 0; index < resultData.ChallengeDataList.Count; ++index)
            {
                NChallengeData challengedata = resultData.ChallengeDataList[index];
                Cook2.CUserChallengeInfo userchallengeinfo = new Cook2.CUserChallengeInfo();

                userchallengeinfo.ChallengeUniqueID = challengedata.ChallengeUniqueId;
                userchallengeinfo.ChallengeSettingUniqueID = challengedata.ChallengeSettingUniqueId;

                BasicChallengeInfo basicchallengeinfo = Single.Table.GetBasicChallengeInfo((uint)userchallengeinfo.ChallengeSettingUniqueID);

                userchallengeinfo.HunterTitle = challengedata.HunterTitleId;
                if (basicchallengeinfo.ID == userchallengeinfo.ChallengeSettingUniqueID)
                {
                    userchallengeinfo.EnableStartLevel = basicchallengeinfo.StartLevel;
                    userchallengeinfo.EnableEndLevel = basicchallengeinfo.EndLevel;
                    userchallengeinfo.HunterTitle = basicchallengeinfo.HunterTitle;
                }

                userchallengeinfo.HunterID = challengedata.HunterId;
                userchallengeinfo.HunterLevel = challengedata.HunterLevel;
                userchallengeinfo.MoneyType = (Cook2.CGoodsType)challengedata.GoodsType;
                userchallengeinfo.Price = (int)challengedata.Price;

                TimeSpan time = TimeSpan.FromTicks(challengedata.ChallengeEndTimeTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
                userchallengeinfo.RemainTimePerSec = time.TotalSeconds;

                userchallengeinfo.EndTimeSec = challengedata.ChallengeEndTimeTicks;

                userchallengeinfo.RewardGroupList = challengedata.RewardGroupIdList;
                userchallengeinfo.State = (Cook2Network.ChallengeState)challengedata.ChallengeState;
                userchallengeinfo.bRewarded = challengedata.IsReward;
                userchallengeinfo.bClearCountShow = challengedata.IsClearCountReward;
                userchallengeinfo.OpenType = (Cook2Network.ChallengeOpenType)challengedata.OpenType;
                if (userchallengeinfo.State == Cook2Network.ChallengeState.Complete)
                    userchallengeinfo.CompleteDateTime = challengedata.CompleteDateTicks;

                userchallengeinfo.Type = (Cook2Network.ChallengeType)challengedata.ChallengeType;
                switch (userchallengeinfo.Type)
                {
                    case Cook2Network.ChallengeType.Week:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 0;
                        }
                        else
                        {
                            userchallengeinfo.SortRanking = 1;
                        }
                        break;
                    case Cook2Network.ChallengeType.StartCooking:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 2;
                        }
                        else
                        {
                            userchallengeinfo.SortRanking = 3;
                        }
                        break;
                    case Cook2Network.ChallengeType.LevelUp:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 4;
                        }
                        else
                        {
                            userchallengeinfo.SortRanking = 5;
                        }
                        break;
                    case Cook2Network.ChallengeType.Basic:
                        if (userchallengeinfo.State == Cook2Network.ChallengeState.Running)
                        {
                            userchallengeinfo.SortRanking = 6;
                        }
                        else
                        {
                            int userlevel = Single.User.Level;

                            int hunterstartlevel = userchallengeinfo.EnableStartLevel;
                            int hunterendlevel = userchallengeinfo.EnableEndLevel;
                            if (userlevel >= hunterstartlevel && userlevel <= hunterendlevel)
                            {
                                userchallengeinfo.SortRanking = 7;
                            }
                            else
                            {
                                userchallengeinfo.SortRanking = 8;
                            }
                        }
                        break;
                }

                userchallengeinfo.UserId = challengedata.userId;
                userchallengeinfo.StartDescription = challengedata.StartScript;
                userchallengeinfo.EndDescription = challengedata.EndScript;
                userchallengeinfo.UserName = challengedata.userName;

                bool badd = Single.User.AddChallengeInfo(userchallengeinfo);

                if (false == badd)
                {
                    Single.User.ChangeChallengeInfoByUniqueID(userchallengeinfo, userchallengeinfo.ChallengeUniqueID);
                }
            }
        }

        List<CUserChallengeInfo> completeList = Single.User.GetChallengeInfoList();
        List<CUserChallengeInfo> deletelist = new List<CUserChallengeInfo>();

        // The All-receive button and board counter appear with this list.
        if (m_ToggleKind == Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER)
        {
            SetActiveGameObject(Button_AllReceive.gameObject, true);
        }
        else
        {
            SetActiveGameObject(Button_AllReceive.gameObject, false);
        }

        rewardBoardObject.SetActive(true);

        // The stored list is reduced to Complete and Fail records before display.
        for (int index = completeList.Count - 1; index >= 0; --index)
        {
            if (completeList[index].State != Cook2Network.ChallengeState.Complete)
            {
                if (completeList[index].State != Cook2Network.ChallengeState.Fail)
                {
                    deletelist.Add(completeList[index]);
                }
            }
        }

        for (int i = 0; i < deletelist.Count; ++i)
        {
            completeList.Remove(deletelist[i]);
        }

        if (0 < completeList.Count)
        {
            if (null != m_ObjectBaloon)
                m_ObjectBaloon.SetActive(false);
        }
        else
        {
            if (null != m_ObjectBaloon)
                m_ObjectBaloon.SetActive(true);
        }

        // Sorted by CompleteDateTime, newest first.
        completeList = UniLinq.Enumerable.ToList<CUserChallengeInfo>(UniLinq.Enumerable.OrderByDescending(completeList, v => v.CompleteDateTime));

        ScrollRect_Challenge.SetChallengeItemInfo(completeList, m_ToggleKind);
        if (bCheckCompleteInOpen)
        {
            SetHunterBtns();
            bCheckCompleteInOpen = false;
            DispatchEvent(new BaseEvent("challenge open hunter", gameObject));
        }

        // Same deferred bring-in as in the hunter list response.
        if (bStartbringIn)
        {
            // Control Animation
            bBaseAction = true;
            Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE = false;
            base.onStartBringIn();
            bBaseAction = false;
        }
    }

    /// <summary>
    /// Opens a hunter group from outside the panel; the listener is one-shot because onOpenHunter
    /// removes it.
    /// </summary>
    public void HunterOpenEvent(HunterKind _kind)
    {
        m_HunterKind = _kind;

        AddEventListener("challenge open hunter", onOpenHunter);
        DispatchEvent(new BaseEvent("challenge open hunter", gameObject));
    }

    /// <summary>
    /// Same choice as a hunter button: details for a running challenge of the group, otherwise the
    /// list.
    /// </summary>
    private void onOpenHunter(BaseEvent _event)
    {
        RemoveEventListener("challenge open hunter", onOpenHunter);

        SetHunterBtns(false);
        if (true == ShowHunterDetailOrList(m_HunterKind))
        {
            SetActiveGameObject(ScrollRect_Challenge.gameObject, false);
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestGetDetailChallenge(TempChallengeId, (uint)TempUserId));
        }
        else
        {
            BringList();
        }
    }

    private void ResetPecoriShow()
    {
        Cook2.Constants.PECORI_DAILY_CHALLENGE_LOAD_ONCE = true;
    }

    /// <summary>
    /// Refills cook points with a drink without going through the warning popup.
    /// </summary>
    public void ChargeCookPointByDrink()
    {
        Single.UIGlobal.OpenLoadingPanel();
        Single.Coroutine.StartCoroutine(CheckChargeCookPointByDrink());
    }

    private IEnumerator CheckChargeCookPointByDrink()
    {
        while (Single.Web.GetServerSendCount() > 0)
            yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteChargeCookPointByDrink);
            Single.Web.RequestChargeCookPointByDrink(Single.Web.GetProtocolSeq());
        }
    }
    /// <summary>
    /// Handles the drink response: stores the remaining drinks, fills cook points, ends the
    /// recharge schedule and every recipe cooldown, and deletes the recovery push.
    /// </summary>
    private void onCompleteChargeCookPointByDrink(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string result_data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.ChargeCookPointByDrink);

        Res_ChargeCookPointByDrink resultData = GameReceivePacket.ResponsePacketData<Res_ChargeCookPointByDrink>(result_data);

        if (null == resultData ||
            0 != resultData.Result ||
            true == string.IsNullOrEmpty(result_data))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteChargeCookPointByDrink);

            return;
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteChargeCookPointByDrink);

        // update Cookpoint
        Single.User.CPDrink = resultData.RemainedItemCount;
        TimeScheduler.Instance.RemoveTimeScheduleInfoByType(Cook2.TimeScheduleType.Charge_CookPoint);
        TimeScheduler.Instance.ClearNextCookPointLeftTime();
        Single.User.CookPoint = Single.User.MaxCookPoint;
        List<CUserRecipeInfo> tempRecipeInfo = Single.User.GetRecipeInfo();
        // Completing each recipe's timer makes all of them ready at once before their times are
        // reset.
        for (int i = 0; i < tempRecipeInfo.Count; ++i)
        {
            tempRecipeInfo[i].m_pTimer.Complete();
        }

        Single.User.ResetTimeToRecipeInfo();

        Panel_ChallengeHunter.Text_DrinkLeftCount.text = Single.User.CPDrink.ToString();

        Dictionary<string, string> eventValues = new Dictionary<string, string>();
        AppsFlyer.trackRichEvent("af_user_drink_sum", eventValues);
        AppsFlyer.trackRichEvent("af_total_drink", eventValues);

        if (null != SelleDorManager.Instance)
            SelleDorManager.Instance.DeleteLocalPushByID(10);
    }

    /// <summary>
    /// Loads a prefab, takes its T component and places it under this panel at the origin with unit
    /// scale; returns null when the prefab or component is missing.
    /// </summary>
    private T Create<T>(string strPrefabName) where T : CKMonoBehaviour
    {
        GameObject uiPrefab = Single.Resource.GetGameObject(strPrefabName);
        if (null == uiPrefab)
        {
            if (SelectServerSetting.m_ShowLog) Debug.LogError("UI Panel - Create GameObject Failed!!!! - " + strPrefabName);
            return null;
        }

        T component = CKGameObject.GetComponent<T>(uiPrefab);
        if (null == component)
        {
            if (SelectServerSetting.m_ShowLog) Debug.LogError("UI Panel - Get Component Failed!!!!");
            return null;
        }

        component.OnAwakeToExplicit();
        component.SetParent(this, false);

        component.SetActive(true);
        component.SetLocalPosition(Vector3.zero);
        component.SetLocalScale(Vector3.one);

        return component;
    }

    /// <summary>
    /// Called on every opening of the hunter panel; the HasEventListener checks keep each handler
    /// registered once.
    /// </summary>
    private void AddChallengeHunterPanelEvent()
    {
        if (false == Panel_ChallengeHunter.HasEventListener("challenge help", onSelectedItems))
        {
            Panel_ChallengeHunter.AddEventListener("challenge help", onSelectedItems);
        }
        if (false == Panel_ChallengeHunter.HasEventListener("challenge serve", onSelectedItems))
        {
            Panel_ChallengeHunter.AddEventListener("challenge serve", onSelectedItems);
        }
        if (false == Panel_ChallengeHunter.HasEventListener("challenge reward", onSelectedItems))
        {
            Panel_ChallengeHunter.AddEventListener("challenge reward", onSelectedItems);
        }
        if (false == Panel_ChallengeHunter.HasEventListener("challenge ranking", onSelectedItems))
        {
            Panel_ChallengeHunter.AddEventListener("challenge ranking", onSelectedItems);
        }
        if (false == Panel_ChallengeHunter.HasEventListener("challenge drink", onSelectedItems))
        {
            Panel_ChallengeHunter.AddEventListener("challenge drink", onSelectedItems);
        }
        if (false == Panel_ChallengeHunter.HasEventListener("challenge registboard", onSelectedItems))
        {
            Panel_ChallengeHunter.AddEventListener("challenge registboard", onSelectedItems);
        }
        if (false == Panel_ChallengeHunter.HasEventListener("hunter ani finish", onHunterAniFinish))
        {
            Panel_ChallengeHunter.AddEventListener("hunter ani finish", onHunterAniFinish);
        }
        if (false == Panel_ChallengeHunter.HasEventListener("close", onHunterClose))
        {
            Panel_ChallengeHunter.AddEventListener("close", onHunterClose);
        }
    }

    private void BringInChallengeHunterPanel()
    {
        AddChallengeHunterPanelEvent();

        Single.UIPanel.OpenPopup<ChallengeHunterPanel>();
    }

    /// <summary>
    /// Opens the hunter panel for one challenge; the flags are passed straight to its Open method.
    /// </summary>
    private void OpenChallengeHunterPanel(ulong challengeUniqueId, bool fromRegistBoard,  bool _bclear = false, bool _bRewarded = false, bool _bFriendHelp = false, bool _friendbtnOk = false)
    {
        AddChallengeHunterPanelEvent();
        Single.UIPanel.OpenPopup<ChallengeHunterPanel>(panel => panel.Open(challengeUniqueId, fromRegistBoard, _bclear, _bRewarded, _bFriendHelp, _friendbtnOk, true));
    }

    /// <summary>
    /// Shows a reward object's skeleton paused on its "pause" loop. Floor and wall objects use only
    /// the first graphic. The category range from Door to Intercom relies on the enum order; in
    /// that range doors and objects larger than one cell stop after the first graphic, and a
    /// single-cell chair also shows its "_b" skeleton on the second graphic, which is hidden when
    /// that skeleton is missing.
    /// </summary>
    public static void CreateSpineObject_RewardConfirm(ObjectInfo objectInfo, SkeletonGraphic _graphic,SkeletonGraphic _graphic2)
    {
        _graphic.gameObject.SetActive(true);
        if (objectInfo.Category == Cook2.ObjectCategory.Floor || objectInfo.Category == Cook2.ObjectCategory.Wall)
        {
            _graphic.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);

            if (null != _graphic.skeletonDataAsset)
            {
                Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(_graphic,0.01f, _graphic.transform.localPosition.x, _graphic.transform.localPosition.y));
                _graphic.Initialize(true);
                _graphic.AnimationState.SetAnimation(0, "pause", true);
            }
        }
        else if (objectInfo.Category >= Cook2.ObjectCategory.Door && objectInfo.Category <= Cook2.ObjectCategory.Intercom)
        {
            _graphic.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);

            if (null != _graphic.skeletonDataAsset)
            {
                Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(_graphic, 0.01f, _graphic.transform.localPosition.x, _graphic.transform.localPosition.y));
                _graphic.Initialize(true);
                _graphic.AnimationState.SetAnimation(0, "pause", true);
                
                // The condition is true for a door or any object wider or taller than one cell.
                if (objectInfo.Category == Cook2.ObjectCategory.Door || 
                    objectInfo.GridSize.X > 1 && objectInfo.GridSize.Y > 1 || 
                    objectInfo.GridSize.X > 1 || objectInfo.GridSize.Y > 1)
                {
                    return;
                }

                if (objectInfo.Category == Cook2.ObjectCategory.Chair)
                {
                    _graphic2.gameObject.SetActive(true);
                    _graphic2.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject + "_b");

                    if (null != _graphic2.skeletonDataAsset)
                    {
                        Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(_graphic2, 0.01f, _graphic2.transform.localPosition.x, _graphic2.transform.localPosition.y));
                        _graphic2.Initialize(true);
                        _graphic2.AnimationState.SetAnimation(0, "pause", true);
                    }
                    else
                    {
                        _graphic2.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    // Control Animation
    private float OriginLocalPosition = 51;

    /// <summary>
    /// Starts the New badge's bounce loop unless it is already tweening.
    /// </summary>
    public void PlayAnimation()
    {
        if (!LeanTween.isTweening(Image_New.gameObject))
        {
            Image_New.gameObject.SetActive(true);
            OnStartJumpAnimation();
        }
    }

    private void OnStartJumpAnimation()
    {
        // Rises 10 units above the origin (51 to 61) in 0.3 seconds after a 0.5-second delay, then
        // hands over to the landing tween.
        LeanTween.moveLocalY(Image_New.gameObject, OriginLocalPosition + 10, 0.3f).setEase(LeanTweenType.easeOutQuad)
            .setDelay(0.5f)
            .setOnComplete(OnStartLandingAnimation);
    }

    private void OnStartLandingAnimation()
    {
        // Falls to 10 below the origin (41) with a bounce in 0.55 seconds and starts the jump
        // again, so the loop runs until StopAnimation cancels it.
        LeanTween.moveLocalY(Image_New.gameObject, OriginLocalPosition - 10, 0.55f).setEase(LeanTweenType.easeOutBounce)
            .setOnComplete(OnStartJumpAnimation);
    }

    /// <summary>
    /// Hides the badge and cancels its tweens.
    /// </summary>
    public void StopAnimation()
    {
        Image_New.gameObject.SetActive(false);
        LeanTween.cancel(Image_New.gameObject);
    }

    public bool IsValidSpeechBubble()
    {
        // Empty, "null", "Null" and "-" all count as no speech bubble.
        if (string.IsNullOrEmpty(m_SpeechBubblePath) == true || m_SpeechBubblePath == "null" || m_SpeechBubblePath == "Null" || m_SpeechBubblePath == "-")
        {
            return false;
        }

        return true;
    }

    public string GetSpeechBubble()
    {
        return m_SpeechBubblePath;
    }
}
