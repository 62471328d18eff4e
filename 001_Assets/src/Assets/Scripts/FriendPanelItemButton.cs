/*
 * Shows one friend entry in the friend panel and turns taps and long presses on it into friend
 * actions. There are two layouts. SetItemInfoList runs initializeButton, which calls
 * SettingImageAndButton to fill the Button_/Text_/Image_ fields. SetFriendInfo fills the m_ card
 * fields and calls UpdateLastLoginTime. Holding the item starts ProcessStationary, which asks the
 * panel singleton to delete the friend or bookmark after half a second. Taps store the selected
 * friend in Single.User. m_isValid and bprocessCheck work together so a press sends at most one
 * delete or visit request from this item.
 */
using Cook2;
using Cook2Network;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// フレンドパネルに並んでいるフレンドのボタン
/// </summary>
public class FriendPanelItemButton : BaseUIButton
{
    /// <summary>
    /// 削除表示モードにするまでの時間（秒）
    /// </summary>
    private const float TIME_LIMIT_STATIONARY = 0.5f;

    /// <summary>
    /// Backing field for m_rectTransform; it stays null until the first read.
    /// </summary>
    private RectTransform rectTransform;

    // ボタンセット
    public BaseUIButton Button_GM;
    public BaseUIButton Button_Reward;
    public ToggleButton Toggle_Friend;
    public Image Image_ArrowLeftOrRight;
    public Image Image_FriendSearch;
    public Text Text_FriendName;
    public ToggleButton Toggle_FriendCheck;
    public Image Image_LogOnOrLogOff;
    public Text Text_LastConnectionDate;
    public Text Text_LastConnectionDateWords;
    public Text Text_Level;
    public Text Text_Level2;
    public Text Text_Name;
    public Image Image_RiceEat;
    public Image Image_gentle;
    public Image Image_Stat;
    public Image Image_Cook;
    public BaseUIButton Button_FriendKick;
    public Text Text_Reward;
    public Text Text_LikeCount;
    public SpineUI SpineUI_Light1;
    public SpineUI SpineUI_Light2;
    public Image Image_TextReward;
    public Sprite Sprite_LogOn;
    public Sprite Sprite_LogOff;
    public Sprite Sprite_FriendSend;
    public Sprite Sprite_FriendReceive;
    public Sprite Sprite_NewLeafSend;
    public Sprite Sprite_NewLeafReceive;
    public Image Image_LastConnection;

    // コンポーネント
    public Button m_ButtonFriendCard;
    public Button m_ButtonAcceptFriend;
    public Button m_ButtonReleaseFriend;
    public Button m_ButtonOpenUserComment;
    public Button m_ButtonCloseUserComment;
    public Text m_TextUserComment;
    public Text m_TextLastLogin;
    public Image m_ImageEatOn;
    public Image m_ImageEatOff;
    public Image m_ImageStrokeOn;
    public Image m_ImageStrokeOff;
    public Image m_ImageLastLogin;
    public Image m_ImageCooking;
    public Image m_ImageGM;
    public SkeletonGraphic m_Chef;


    /// <summary>
    /// The friend this item shows. SetItemInfoList or SetFriendInfo sets it, and every handler and
    /// layout method reads it, so one of those two must run before any input arrives.
    /// </summary>
    private CUserFriendInfo m_FriendInfo;

    /// <summary>
    /// Becomes true once this item has sent a delete or visit request. Each pointer-down clears it,
    /// and OnClickFriendCard returns early while it is true.
    /// </summary>
    private bool bprocessCheck = false;
    /// <summary>
    /// 押下時キャラパネルの位置が固定された時間
    /// </summary>
    private float StationaryTime = 0f;

    /// <summary>
    /// 押下しているかどうか
    /// </summary>
    private bool IsPointerDown = false;

    /// <summary>
    /// Looks up the RectTransform on first use and returns the cached one after that.
    /// </summary>
    private RectTransform m_rectTransform
    {
        get
        {
            if (null == rectTransform)
            {
                rectTransform = gameObject.GetComponent<RectTransform>();
            }
            return rectTransform;
        }
    }

    /// <summary>
    /// base.Awake runs first, then each card button gets its click handler.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        // The listeners are added only here, once per component, and the handlers read
        // m_FriendInfo when they fire rather than when they are added.
        m_ButtonFriendCard.onClick.AddListener(OnClickFriendCard);
        m_ButtonAcceptFriend.onClick.AddListener(OnClickAcceptFriendButton);
        m_ButtonReleaseFriend.onClick.AddListener(OnClickRefuseFriendButton);
        m_ButtonOpenUserComment.onClick.AddListener(OnClickOpenUserComment);
        m_ButtonCloseUserComment.onClick.AddListener(OnClickCloseUserComment);
    }

    /// <summary>
    /// The Handler for OnPointerDown
    /// </summary>
    public override void OnPointerDown(PointerEventData _eventData)
    {
        base.OnPointerDown(_eventData);

        // A second pointer-down during a tracked press is ignored, so one press never runs more
        // than one ProcessStationary coroutine.
        if (IsPointerDown)
        {
            return;
        }

        IsPointerDown = true;

        // Long presses are timed in every social mode except FriendWait. That mode uses the accept
        // and refuse buttons instead, so there it only clears bprocessCheck.
        if (FriendPanel.m_FriendPanel.GetSocialType() != Cook2Network.SocialType.FriendWait)
        {
            bprocessCheck = false;
            StationaryTime = 0f;
            // StationaryTime is reset before the coroutine starts, so each press is timed from
            // zero.
            StartCoroutine(ProcessStationary());
        }
        else if (FriendPanel.m_FriendPanel.GetSocialType() == Cook2Network.SocialType.FriendWait)
        {
            bprocessCheck = false;
        }
    }

    /// <summary>
    /// 削除待ち時間処理
    /// </summary>
    /// <returns></returns>
    private IEnumerator ProcessStationary()
    {
        // Adds fixedDeltaTime once per physics step. With a 0.02 s step, about 25 steps reach the
        // 0.5 s limit.
        while (StationaryTime < TIME_LIMIT_STATIONARY)
        {
            // A release or an invalidated button ends the loop early. StationaryTime then stays
            // below the limit, so the check after the loop fails and nothing is deleted.
            if (!m_isValid || !IsPointerDown)
            {
                break;
            }

            yield return new WaitForFixedUpdate();

            StationaryTime += Time.fixedDeltaTime;
        }

        // Reached only when the press lasted the full time limit.
        if (TIME_LIMIT_STATIONARY <= StationaryTime)
        {
            StationaryTime = 0f;
            IsPointerDown = false;
            // Clearing m_isValid stops OnPointerUp and OnClickFriendCard, which both require it,
            // from also selecting or visiting this friend after a long press.
            m_isValid = false;

            if (FriendPanel.m_FriendPanel.GetSocialType() == Cook2Network.SocialType.Friend)
            {
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.Log("Enter Friend");
                }

                // GM entries cannot be deleted by long press, and bprocessCheck stops a second
                // delete request from the same press cycle.
                if (!m_FriendInfo.GM && !bprocessCheck)
                {
                    FriendPanel.m_FriendPanel.ProcessDeleteFriend(m_FriendInfo);

                    bprocessCheck = true;
                }
            }
            else if (FriendPanel.m_FriendPanel.GetSocialType() == Cook2Network.SocialType.Bookmark)
            {
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.Log("Enter Bookmark");
                }

                // Bookmarks have no GM exception; any entry can send a delete request once.
                if (!bprocessCheck)
                {
                    FriendPanel.m_FriendPanel.ProcessDeleteBookmark(m_FriendInfo);

                    bprocessCheck = true;
                }
            }
        }

        yield return null;
    }

    /// <summary>
    /// The Handler for OnPointerUp
    /// </summary>
    public override void OnPointerUp(PointerEventData _eventData)
    {
        // Clearing this makes a running ProcessStationary leave its loop at its next check.
        IsPointerDown = false;

        if (m_isTouchDown == true)
        {
            m_isTouchDown = false;
        }

        // A tap only records a selection if it was not a drag and was not already used by a long
        // press. The old selection is saved as the previous friend before being replaced.
        if (m_isValid == true && _eventData.dragging == false)
        {
            CUserFriendInfo previousFriendinfo = Single.User.GetSelectedFriendInfo();
            Single.User.SetPreviousFriendInfo(previousFriendinfo);
            Single.User.SetSelectedFriendInfo(m_FriendInfo, false);
        }
    }

    /// <summary>
    /// Reads through the lazily cached RectTransform.
    /// </summary>
    public Vector3 GetLocalPos()
    {
        return m_rectTransform.localPosition;
    }

    /// <summary>
    /// Returns sizeDelta, not the rendered rect size.
    /// </summary>
    public Vector2 GetSize()
    {
        return m_rectTransform.sizeDelta;
    }

    // 初期化
    private void initializeButton(CUserFriendInfo friendinfo, CFriendToggleType _friendtoggle = CFriendToggleType.FRIEND, bool _searchOn = false)
    {
        // m_FriendInfo already holds friendinfo here because SetItemInfoList assigns it first.
        // These elements start hidden and later branches turn them back on.
        Button_Reward.gameObject.SetActive(false);
        Image_Cook.gameObject.SetActive(false);
        Image_LogOnOrLogOff.gameObject.SetActive(false);
        Text_LastConnectionDate.gameObject.SetActive(false);

        // The like count is written for every entry, whatever its type.
        Text_LikeCount.text = friendinfo.LikeCount.ToString();

        SpineUI_Light1.SetVisible(false);
        SpineUI_Light2.SetVisible(false);

        // && binds tighter than ||, so this reads as (5500 ≤ UID ≤ 5600) or UID 5200 or UID 5000.
        // For example, UID 5550 hides the name group and kick button, and 5601 falls to the else
        // branch.
        if (friendinfo.FriendUID >= 5500 && friendinfo.FriendUID <= 5600 || friendinfo.FriendUID == 5200 || friendinfo.FriendUID == 5000)
        {
            Text_Name.transform.parent.parent.gameObject.SetActive(false);
            Button_FriendKick.gameObject.SetActive(false);
        }
        else
        {
            Text_Name.transform.parent.parent.gameObject.SetActive(true);

            // While searching, the kick button stays hidden even for ordinary friends.
            if (_searchOn)
            {
                Button_FriendKick.gameObject.SetActive(false);
            }
            else
            {
                Button_FriendKick.gameObject.SetActive(true);
            }
        }

        // Button_GM is optional in the prefab. For GM entries it replaces the name group and sends
        // its clicks to onSelectedItem.
        if (Button_GM != null)
        {
            if (!m_FriendInfo.GM)
            {
                Button_GM.SetVisible(false);
            }
            else
            {
                Button_GM.SetVisible(true);
                Text_Name.transform.parent.parent.gameObject.SetActive(false);

                Button_GM.AddEventListener("selected", onSelectedItem);
            }
        }

        // The GM button is only shown in the FRIEND toggle, whatever the GM flag set above.
        if (Button_GM != null && _friendtoggle != CFriendToggleType.FRIEND)
        {
            Button_GM.SetVisible(false);
        }

        // Random-search entries, and any entry except UID 5200 once the user has
        // IsRewardNewbieGraduation, show the search icon and the check toggle instead of the name
        // group.
        if (m_FriendInfo.RandomSearch || (Single.User.IsRewardNewbieGraduation && m_FriendInfo.FriendUID != 5200))
        {
            Image_FriendSearch.gameObject.SetActive(true);
            Text_Name.transform.parent.parent.gameObject.SetActive(false);
            Toggle_FriendCheck.AddEventListener("selected", onSelectedToggle);
        }
        else
        {
            Image_FriendSearch.gameObject.SetActive(false);
        }

        // Toggle_Friend is always reset to off and hidden.
        Toggle_Friend.SetToggleOn(false);
        Toggle_Friend.gameObject.SetActive(false);

        Text_Name.text = m_FriendInfo.Name;
        Text_FriendName.text = m_FriendInfo.Name;

        // The checkbox mirrors the stored bCheckFriendToggle, so a reused item shows this friend's
        // saved state.
        if (m_FriendInfo.bCheckFriendToggle == true)
        {
            Toggle_FriendCheck.SetToggleOn(true);
        }
        else
        {
            Toggle_FriendCheck.SetToggleOn(false);
        }
        // This runs after the kick button's visibility is set because it adds the kick listener
        // only when the button is active. It also hides the button for pending requests, and the
        // reward blocks below may hide it again.
        SettingImageAndButton();
        Image_TextReward.gameObject.SetActive(false);

        // A level-15 reward swaps the kick button for the reward button and hides the name's
        // parent. The light effects and reward text only play once the friend is Accepted.
        if (friendinfo.bReward_Level15)
        {
            Button_Reward.transform.parent.gameObject.SetActive(true);
            Button_Reward.gameObject.SetActive(true);
            Button_FriendKick.gameObject.SetActive(false);
            Text_Name.transform.parent.gameObject.SetActive(false);

            if (friendinfo.AcceptType == CFriendAcceptState.Accepted)
            {
                SpineUI_Light1.SetVisible(true);
                SpineUI_Light1.PlayAnimationLoop("fl_loop", null, null);
                SpineUI_Light2.SetVisible(true);
                SpineUI_Light2.PlayAnimationLoop("fl_loop", null, null);

                Image_TextReward.gameObject.SetActive(true);
            }
        }

        // フレンド登録してる人
        if (friendinfo.bReward_Friend)
        {
            // Unlike the level-15 branch, this one also hides the log-on icon and last-connection
            // text that SettingImageAndButton may have shown.
            Button_Reward.transform.parent.gameObject.SetActive(true);
            Image_TextReward.gameObject.SetActive(true);
            Button_Reward.gameObject.SetActive(true);
            Button_FriendKick.gameObject.SetActive(false);

            Image_LogOnOrLogOff.gameObject.SetActive(false);
            Text_LastConnectionDate.gameObject.SetActive(false);

            if (friendinfo.AcceptType == CFriendAcceptState.Accepted)
            {
                SpineUI_Light1.SetVisible(true);
                SpineUI_Light1.PlayAnimationLoop("fl_loop", null, null);
                SpineUI_Light2.SetVisible(true);
                SpineUI_Light2.PlayAnimationLoop("fl_loop", null, null);

                Image_TextReward.gameObject.SetActive(true);
            }

            if (friendinfo.FriendUID >= 5500 && friendinfo.FriendUID <= 5600)
            {
                Text_Name.transform.parent.gameObject.SetActive(false);
            }
        }
        // BOOKMARK shows the search icon and WAITING hides it. Both hide the connection text, the
        // checkbox and the log-on icon, while every other toggle type shows the checkbox.
        if (_friendtoggle == CFriendToggleType.BOOKMARK || _friendtoggle == CFriendToggleType.WAITING)
        {
            Image_FriendSearch.gameObject.SetActive(true);

            if (_friendtoggle == CFriendToggleType.WAITING)
            {
                Image_FriendSearch.gameObject.SetActive(false);
            }

            Text_LastConnectionDate.gameObject.SetActive(false);
            Toggle_FriendCheck.gameObject.SetActive(false);
            Image_LogOnOrLogOff.gameObject.SetActive(false);
        }
        else
        {
            Toggle_FriendCheck.gameObject.SetActive(true);
        }

        // From here on, this decides the name parent's visibility. It overrides the hides in the
        // reward blocks, and only BOOKMARK, the 5500–5600 range or level 0 hide it again.
        Text_Name.transform.parent.gameObject.SetActive(true);
        if (_friendtoggle == CFriendToggleType.BOOKMARK)
        {
            Text_Name.transform.parent.gameObject.SetActive(false);
        }

        if (friendinfo.FriendUID >= 5500 && friendinfo.FriendUID <= 5600
            || friendinfo.Level == 0)
        {
            Text_Name.transform.parent.gameObject.SetActive(false);
            // A level 0 entry also loses the log-on icon.
            if (friendinfo.Level == 0)
            {
                Image_LogOnOrLogOff.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Fills the online state, level, eat and stroke icons and request arrows from m_FriendInfo.
    /// initializeButton calls it partway through, so its choices can still be overridden.
    /// </summary>
    private void SettingImageAndButton()
    {

        // Ten minutes or less counts as online. For example, 125 minutes shows the off sprite and
        // SetLastTime(125) writes "2" with the hour suffix.
        if (10.0f >= m_FriendInfo.LatelyActiveTimePerMinute)
        {
            Image_LogOnOrLogOff.sprite = Sprite_LogOn;
            Image_LastConnection.gameObject.SetActive(false);
        }
        else
        {
            Image_LogOnOrLogOff.sprite = Sprite_LogOff;
            Text_LastConnectionDate.gameObject.SetActive(true);
            // The cast drops any fractional minutes before conversion.
            Text_LastConnectionDate.text = SetLastTime((int)m_FriendInfo.LatelyActiveTimePerMinute);
            Image_LastConnection.gameObject.SetActive(true);
        }

        // The log-on icon is shown only for Friend, Disciple and Teacher types, whichever sprite
        // was picked above.
        if (m_FriendInfo.Type == CFriendType.Friend
            || m_FriendInfo.Type == CFriendType.Disciple
            || m_FriendInfo.Type == CFriendType.Teacher)
        {
            Image_LogOnOrLogOff.gameObject.SetActive(true);
        }
        else
        {
            Image_LogOnOrLogOff.gameObject.SetActive(false);
        }

        // The arrow and stat icons start hidden; the arrow comes back below only for pending
        // requests.
        Image_ArrowLeftOrRight.gameObject.SetActive(false);
        Image_Stat.gameObject.SetActive(false);

        Text_Level.text = m_FriendInfo.Level.ToString();
        Text_Level2.text = m_FriendInfo.Level.ToString();

        Image_RiceEat.gameObject.SetActive(false);
        Image_gentle.gameObject.SetActive(false);

        // Each icon needs at least one remaining use and the Friend type; Disciple and Teacher
        // never show them.
        if (m_FriendInfo.EatFoodRemainCount >= 1 && m_FriendInfo.Type == CFriendType.Friend)
        {
            Image_RiceEat.gameObject.SetActive(true);
        }
        if (m_FriendInfo.StrokeRemainCount >= 1 && m_FriendInfo.Type == CFriendType.Friend)
        {
            Image_gentle.gameObject.SetActive(true);
        }

        // HasEventListener stops repeated initialization of a reused item from adding the handler
        // twice. The listener is attached only if the kick button is active at this point.
        if (Button_FriendKick.gameObject.activeSelf && !Button_FriendKick.HasEventListener("selected", onSelectedItem))
        {
            Button_FriendKick.AddEventListener("selected", onSelectedItem);
        }

        // At most one of these six blocks matches. Proposing uses the send sprite and
        // WaitingAccept the receive sprite, Friend uses the friend pair and Disciple or Teacher
        // the NewLeaf pair, and each hides the kick button.
        if (m_FriendInfo.AcceptType == CFriendAcceptState.Proposing && m_FriendInfo.Type == CFriendType.Friend)
        {
            Image_ArrowLeftOrRight.gameObject.SetActive(true);
            Button_FriendKick.gameObject.SetActive(false);
            Image_ArrowLeftOrRight.sprite = Sprite_FriendSend;
        }

        if (m_FriendInfo.AcceptType == CFriendAcceptState.WaitingAccept && m_FriendInfo.Type == CFriendType.Friend)
        {
            Button_FriendKick.gameObject.SetActive(false);
            Image_ArrowLeftOrRight.gameObject.SetActive(true);
            Image_ArrowLeftOrRight.sprite = Sprite_FriendReceive;
        }

        if (m_FriendInfo.AcceptType == CFriendAcceptState.Proposing && m_FriendInfo.Type == CFriendType.Disciple)
        {
            Button_FriendKick.gameObject.SetActive(false);
            Image_ArrowLeftOrRight.gameObject.SetActive(true);
            Image_ArrowLeftOrRight.sprite = Sprite_NewLeafSend;
        }
        if (m_FriendInfo.AcceptType == CFriendAcceptState.Proposing && m_FriendInfo.Type == CFriendType.Teacher)
        {
            Button_FriendKick.gameObject.SetActive(false);
            Image_ArrowLeftOrRight.gameObject.SetActive(true);
            Image_ArrowLeftOrRight.sprite = Sprite_NewLeafSend;
        }

        if (m_FriendInfo.AcceptType == CFriendAcceptState.WaitingAccept && m_FriendInfo.Type == CFriendType.Disciple)
        {
            Button_FriendKick.gameObject.SetActive(false);
            Image_ArrowLeftOrRight.gameObject.SetActive(true);
            Image_ArrowLeftOrRight.sprite = Sprite_NewLeafReceive;
        }
        if (m_FriendInfo.AcceptType == CFriendAcceptState.WaitingAccept && m_FriendInfo.Type == CFriendType.Teacher)
        {
            Button_FriendKick.gameObject.SetActive(false);
            Image_ArrowLeftOrRight.gameObject.SetActive(true);
            Image_ArrowLeftOrRight.sprite = Sprite_NewLeafReceive;
        }
    }

    /// <summary>
    /// 最終ログに含まれる情報の接続日を算出
    /// </summary>
    /// <param name="_lasttime"></param>
    /// <returns></returns>
    private string SetLastTime(int _lasttime)
    {
        // Turns minutes into the largest whole unit: the number is returned and the unit suffix
        // goes into Text_LastConnectionDateWords. For example, 1500 gives "1" days and 59 gives
        // "59" minutes. The three branches cover every int, negatives included.
        if (1440 <= _lasttime)
        {
            int day = _lasttime / 1440;

            Text_LastConnectionDateWords.text = "日前";

            return day.ToString();
        }
        else if (60 <= _lasttime && _lasttime < 1440)
        {
            int hour = _lasttime / 60;

            Text_LastConnectionDateWords.text = "時前";

            return hour.ToString();
        }
        else if (_lasttime < 60)
        {
            int minute = _lasttime;

            Text_LastConnectionDateWords.text = "分前";

            return minute.ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Uses the same unit rules as SetLastTime but writes the number and suffix together into
    /// m_TextLastLogin, for example 90 becomes "1時前".
    /// </summary>
    private string SetLastLoginTime(int _lasttime)
    {
        if (1440 <= _lasttime)
        {
            int day = _lasttime / 1440;

            m_TextLastLogin.text = day.ToString() + "日前";

            return day.ToString();
        }
        else if (60 <= _lasttime && _lasttime < 1440)
        {
            int hour = _lasttime / 60;

            m_TextLastLogin.text = hour.ToString() + "時前";

            return hour.ToString();
        }
        else if (_lasttime < 60)
        {
            int minute = _lasttime;

            m_TextLastLogin.text = minute.ToString() + "分前";

            return minute.ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Flips the check flag, then writes this friend's info into every entry of
    /// m_pFriendAppliyChecked with the same FriendUID, so the user's list follows the toggle.
    /// </summary>
    private void onSelectedToggle(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("onSelectedToggle");
        }

        m_FriendInfo.bCheckFriendToggle = !m_FriendInfo.bCheckFriendToggle;

        for (int i = 0; i < Single.User.m_pFriendAppliyChecked.Count; ++i)
        {
            if (Single.User.m_pFriendAppliyChecked[i].FriendUID == m_FriendInfo.FriendUID)
            {
                CUserFriendInfo friendinfo = m_FriendInfo;
                friendinfo.bCheckFriendToggle = m_FriendInfo.bCheckFriendToggle;
                Single.User.m_pFriendAppliyChecked[i] = friendinfo;
            }
        }
    }

    private void onSelectedItem(BaseEvent _event)
    {
        // Removes the GM listener on the first selection while the GM button is active, so later
        // GM clicks no longer reach this handler.
        if (Button_GM != null && Button_GM.gameObject.activeSelf)
        {
            Button_GM.RemoveEventListener("selected", onSelectedItem);
        }

        // The event target is expected to be the clicked button's GameObject; the kick button is
        // found by comparing components.
        BaseUIButton targetButton = (_event.GetTarget() as GameObject).GetComponent<BaseUIButton>();

        if (targetButton != null)
        {
            if (targetButton == Button_GM)
            {
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.Log("Button_GM");
                }
            }
            else if (targetButton == Button_FriendKick)
            {
                // The selected friend is set before the "friend kick" event goes out, so listeners
                // on this item can read which friend it was from Single.User.
                Single.User.SetSelectedFriendInfo(m_FriendInfo, false);
                DispatchEvent(new BaseEvent("friend kick", gameObject));
            }
        }
    }

    /// <summary>
    /// 画面位置指定
    /// </summary>
    /// <param name="_localPos">座標</param>
    public void SetLocalPos(Vector3 _localPos, CFriendToggleType _friendtoggle = CFriendToggleType.FRIEND)
    {
        // Writes the position only when it differs from the current one.
        if (!m_rectTransform.localPosition.Equals(_localPos))
        {
            m_rectTransform.localPosition = _localPos;
        }
    }

    /// <summary>
    /// 情報取得
    /// </summary>
    /// <returns></returns>
    public CUserFriendInfo GetFriendInfo()
    {
        return m_FriendInfo;
    }

    /// <summary>
    /// 情報を格納
    /// </summary>
    /// <param name="_friendinfo">情報</param>
    public void SetItemInfoList(CUserFriendInfo _friendinfo, CFriendToggleType _friendtoggle = CFriendToggleType.FRIEND, bool _searchOn = false)
    {
        m_FriendInfo = _friendinfo;

        // A UID of 0 deactivates the object, but initialization and SetVisible still run
        // afterwards.
        if (m_FriendInfo.FriendUID == 0)
        {
            gameObject.SetActive(false);
        }

        initializeButton(_friendinfo, _friendtoggle, _searchOn);

        SetVisible(true);
    }

    /// <summary>
    /// ボタンに表示したいステータスに登録
    /// </summary>
    /// <param name="strName"></param>
    public void SetFriendName(string strName)
    {
        Text_Name.text = strName;

        // For GM entries, the table string replaces any name passed in.
        if (m_FriendInfo.GM)
        {
            Text_Name.text = Single.Table.GetString(10010078);
        }
    }

    /// <summary>
    /// Fills the card layout. It first resets every card button and icon, then re-enables them by
    /// social type, so a reused card never keeps state from the last friend.
    /// </summary>
    public void SetFriendInfo(CUserFriendInfo friendInfo)
    {
        m_FriendInfo = friendInfo;

        Text_Level.text = m_FriendInfo.Level.ToString();

        m_ButtonAcceptFriend.gameObject.SetActive(false);
        m_ButtonReleaseFriend.gameObject.SetActive(false);
        m_ButtonOpenUserComment.gameObject.SetActive(true);
        m_ButtonCloseUserComment.gameObject.SetActive(false);

        m_ImageEatOn.gameObject.SetActive(false);
        m_ImageEatOff.gameObject.SetActive(false);
        m_ImageStrokeOn.gameObject.SetActive(false);
        m_ImageStrokeOff.gameObject.SetActive(false);
        m_TextLastLogin.gameObject.SetActive(false);
        m_ImageLastLogin.gameObject.SetActive(false);
        m_ImageCooking.gameObject.SetActive(false);
        m_ImageGM.gameObject.SetActive(false);

        // The chef skeleton shows only for a nonzero CharacterID that has a table entry; the asset
        // is loaded from that entry's ResourcePath.
        if (m_FriendInfo.CharacterID != 0)
        {
            var charaInfo = Single.Table.GetCharacterInfo(m_FriendInfo.CharacterID);
            if (charaInfo != null)
            {
                m_Chef.gameObject.SetActive(true);
                m_Chef.skeletonDataAsset = Single.Resource.GetSkeleton(charaInfo.ResourcePath);
                if (m_Chef.skeletonDataAsset != null)
                {
                    // Cookシーン以外だと子供はSkeletonが設定されていなかった場合に初期化されていないため初期化処理を行う
                    m_Chef.Initialize(true);

                    // Loops "fl_idle" on track 0 once the skeleton is initialized.
                    m_Chef.AnimationState.SetAnimation(0, "fl_idle", true);
                }
            }
            else
            {
                m_Chef.gameObject.SetActive(false);
            }
        }
        else
        {
            m_Chef.gameObject.SetActive(false);
        }

        // FriendWait shows the accept and refuse buttons plus the last login. In other modes,
        // non-GM friends get the last login plus stroke and eat icons in Friend or Bookmark, and
        // GM friends get only the GM icon.
        switch (FriendPanel.m_FriendPanel.GetSocialType())
        {
            case Cook2Network.SocialType.FriendWait:
                m_ButtonAcceptFriend.gameObject.SetActive(true);
                m_ButtonReleaseFriend.gameObject.SetActive(true);
                UpdateLastLoginTime();
                break;

            default:
                if (!m_FriendInfo.GM)
                {
                    if (FriendPanel.m_FriendPanel.GetSocialType() == Cook2Network.SocialType.Friend ||
                        FriendPanel.m_FriendPanel.GetSocialType() == Cook2Network.SocialType.Bookmark)
                    {
                        // Zero remaining shows the off icon; any other count shows the on icon.
                        if (m_FriendInfo.StrokeRemainCount == 0)
                            m_ImageStrokeOff.gameObject.SetActive(true);
                        else
                            m_ImageStrokeOn.gameObject.SetActive(true);

                        if (m_FriendInfo.EatFoodRemainCount == 0)
                        {
                            m_ImageEatOff.gameObject.SetActive(true);
                        }
                        else
                        {

                            m_ImageEatOn.gameObject.SetActive(true);
                        }
                    }

                    UpdateLastLoginTime();
                }
                else
                {
                    m_ImageGM.gameObject.SetActive(true);
                }

                break;
        }
    }

    public void UpdateLastLoginTime()
    {
        // Under 10 minutes shows the cooking icon. Unlike SettingImageAndButton's "10 or less",
        // exactly 10 minutes shows "10分前" here.
        if (m_FriendInfo.LatelyActiveTimePerMinute < 10)
        {
            m_ImageCooking.gameObject.SetActive(true);
        }
        else
        {
            m_ImageLastLogin.gameObject.SetActive(true);

            // 分÷60÷24で日数
            float days = (m_FriendInfo.LatelyActiveTimePerMinute / 60) / 24;
            if (days >= 365)
            {
                m_TextLastLogin.gameObject.SetActive(true);
                m_TextLastLogin.text = "365日前";
            }
            else
            {
                m_TextLastLogin.gameObject.SetActive(true);

                // SetLastLoginTime writes the label text itself.
                string editlastLogin = SetLastLoginTime((int)m_FriendInfo.LatelyActiveTimePerMinute);
            }
        }
    }

    public void OnClickAcceptFriendButton()
    {
        // The previous selection is saved, and this friend selected, before the panel processes
        // the accept, which may read them.
        CUserFriendInfo previousFriendinfo = Single.User.GetSelectedFriendInfo();
        Single.User.SetPreviousFriendInfo(previousFriendinfo);
        Single.User.SetSelectedFriendInfo(m_FriendInfo, false);

        FriendPanel.m_FriendPanel.ProcessFriendWaiting(m_FriendInfo);
    }

    public void OnClickRefuseFriendButton()
    {
        // This follows the same selection order as accepting, then asks the panel to refuse the
        // request.
        CUserFriendInfo previousFriendinfo = Single.User.GetSelectedFriendInfo();
        Single.User.SetPreviousFriendInfo(previousFriendinfo);
        Single.User.SetSelectedFriendInfo(m_FriendInfo, false);

        FriendPanel.m_FriendPanel.ProcessRefuseFriendWaiting(m_FriendInfo);
    }

    public void OnClickFriendCard()
    {
        // Allows one visit per press cycle: bprocessCheck blocks repeats, and a completed long
        // press has already cleared m_isValid.
        if (bprocessCheck)
        {
            return;
        }

        if (m_isValid)
        {
            m_isValid = false;
            FriendPanel.m_FriendPanel.ProcessVisitSocial(m_FriendInfo);

            bprocessCheck = true;
        }
    }

    public void OnClickOpenUserComment()
    {
        // Swaps the open button for the close one, then fills the comment text.
        m_ButtonOpenUserComment.gameObject.SetActive(false);
        m_ButtonCloseUserComment.gameObject.SetActive(true);

        // An empty or null comment falls back to a table string; both are passed to
        // StringUtility.InsertNewLine with 10.
        if (!string.IsNullOrEmpty(m_FriendInfo.UserComment))
        {
            m_TextUserComment.alignment = TextAnchor.MiddleCenter;
            m_TextUserComment.text = StringUtility.InsertNewLine(m_FriendInfo.UserComment, 10);
        }
        else
        {
            m_TextUserComment.alignment = TextAnchor.MiddleCenter;
            string text = Single.Table.GetString(4070032);
            m_TextUserComment.text = StringUtility.InsertNewLine(text, 10);
        }
    }

    public void OnClickCloseUserComment()
    {
        // Only the buttons swap back; the comment text is left as it was.
        m_ButtonCloseUserComment.gameObject.SetActive(false);
        m_ButtonOpenUserComment.gameObject.SetActive(true);
    }
}
