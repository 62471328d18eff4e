/*
 * Fills one row of a challenge list from a single user challenge record: it shows the hunter's
 * name, level, Spine figure, price icon, lock state and status sprite. It then turns on the
 * buttons that fit the chosen panel tab. SetItemInfoList stores the record and then calls
 * initializeButtonChallenge, which reads only that stored copy, so the record must be set before
 * the view is built. SetChallengeInfo replaces the record without redrawing anything. The hunter
 * graphic and RectTransform are looked up lazily and cached on first use.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class ChallengePanelItemButton : BaseUIButton
{
    /// <summary>
    /// String table index for the user title text shown in the FRIEND_HELP and COMPLETE_HUNTER
    /// views.
    /// </summary>
    private const int STRING_INDEX_SHEF = 1010062;

    public Text Text_HunterName = null;
    public Text Text_HunterLevel = null;
    public Text Text_HunterTitle = null;
    public Text Text_FriendName = null;
    public Text Text_LimitTime = null;
    public Text Text_LimitLevel = null;
    public Text Text_Amount = null;

    public Image Image_SuccessOrFail = null;
    public Image Image_RubyOrCoin = null;

    public BaseUIButton Button_RewardConfirm = null;
    public BaseUIButton Button_Receive = null;
    public BaseUIButton Button_Friend = null;
    public BaseUIButton Button_Challenge = null;
    public BaseUIButton Button_Result = null;
    public SpineUI SpineUI_Hunter = null;
    private SkeletonGraphic graphicHunter = null;
    private RectTransform rectTransform = null;
    public Image Image_Lock = null;

    public Sprite sprite_success = null;
    public Sprite sprite_fail = null;
    public Sprite sprite_running = null;

    public Sprite sprite_Coin = null;
    public Sprite Sprite_Ruby = null;
    public Sprite sprite_GachaPoint = null;
    public Sprite sprite_PiyoStamp = null;
    public Sprite sprite_PecoriMedal = null;

    public Image Image_UserInfo = null;
    public Text Text_UserTitle = null;
    public Text Text_UserName = null;
    public Image Image_New = null;

    /// <summary>
    /// Static, so one value is shared by every instance of this class rather than kept per row.
    /// </summary>
    public static bool bAlreadyClicked = false;
    public RequesterTypeIcon requesterTypeIcon = null;

    /// <summary>
    /// The record last passed to SetItemInfoList or SetChallengeInfo; every display step reads from
    /// this field.
    /// </summary>
    private Cook2.CUserChallengeInfo m_UserChallengeInfo = default(Cook2.CUserChallengeInfo);

    /// <summary>
    /// Returns null when no skeleton graphic can be found; reading it still goes through the lazy
    /// lookup, which needs SpineUI_Hunter assigned.
    /// </summary>
    public SkeletonDataAsset hunterDataAsset
    {
        get
        {
            if (null != this.m_graphicHunter)
                return this.m_graphicHunter.skeletonDataAsset;
            return null;
        }
    }

    /// <summary>
    /// Cached on first successful lookup; if GetSkeletonGraphic returns null, the lookup is
    /// repeated on every access.
    /// </summary>
    private SkeletonGraphic m_graphicHunter
    {
        get
        {
            if (null == graphicHunter)
            {
                graphicHunter = SpineUI_Hunter.GetSkeletonGraphic();
            }
            return graphicHunter;
        }
    }

    public override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Cached on first access; GetLocalPos, GetSize and SetLocalPos all go through this.
    /// </summary>
    private RectTransform m_rectTransform
    {
        get
        {
            if (null == rectTransform)
            {
                rectTransform = this.gameObject.GetComponent<RectTransform>();
            }
            return rectTransform;
        }
    }
    /// <summary>
    /// A row always counts as a single item.
    /// </summary>
    public int GetItemCount() { return 1; }
    public Vector3 GetLocalPos() { return m_rectTransform.localPosition; }
    public Vector2 GetSize() { return m_rectTransform.sizeDelta; }

    /// <summary>
    /// Resets every part of the row and rebuilds it from m_UserChallengeInfo, so calling it again
    /// with a different tab fully overwrites the earlier state. Shared parts (lock, price, status
    /// sprite) are set first, all action buttons are then hidden, and the final switch re-enables
    /// what the tab needs.
    /// </summary>
    private void initializeButtonChallenge(Cook2.CChallengePanelToggleKind _togglekind = Cook2.CChallengePanelToggleKind.HUNTER_LIST)
    {
        this.Image_New.gameObject.SetActive(false);

        HunterInfo hunterinfo = Single.Table.GetHunterInfo(m_UserChallengeInfo.HunterID);
        this.Text_HunterName.text = Single.Table.GetString(hunterinfo.NameIndex);

        this.Text_HunterLevel.text = m_UserChallengeInfo.HunterLevel.ToString();

        // The level badge's parent is hidden by default and shown only for LevelUp challenges.
        this.Text_HunterLevel.transform.parent.gameObject.SetActive(false);
        if (m_UserChallengeInfo.Type == Cook2Network.ChallengeType.LevelUp)
            this.Text_HunterLevel.transform.parent.gameObject.SetActive(true);

        this.Text_HunterTitle.gameObject.SetActive(true);
        this.Text_FriendName.gameObject.SetActive(false);

        this.Button_RewardConfirm.gameObject.SetActive(true);

        int playerLevel = Single.User.Level;
        BasicChallengeInfo _basicinfo = Single.Table.GetBasicChallengeInfo((uint)m_UserChallengeInfo.ChallengeSettingUniqueID);
        // A table ID of 0 is treated as no level restriction, so the row is unlocked. Otherwise
        // the lock and level range are shown; for example, a range of 5 to 10 gives "LV.5~10", and
        // the reward button is hidden.
        if (_basicinfo.ID == 0)
        {
            this.Image_Lock.gameObject.SetActive(false);
            SetEnable(true);
        }
        else
        {
            this.Image_Lock.gameObject.SetActive(true);
            this.Text_LimitLevel.text = "LV." + m_UserChallengeInfo.EnableStartLevel.ToString() + "~" + m_UserChallengeInfo.EnableEndLevel.ToString();
            this.Button_RewardConfirm.gameObject.SetActive(false);
        }

        // Overrides the lock above when the player's level is inside the inclusive range, or when
        // the challenge is Running or Complete. For example, a level 12 player on a 5 to 10
        // challenge in Fail state stays locked.
        if ((playerLevel >= m_UserChallengeInfo.EnableStartLevel &&
                playerLevel <= m_UserChallengeInfo.EnableEndLevel)
            || m_UserChallengeInfo.State == Cook2Network.ChallengeState.Running
            || m_UserChallengeInfo.State == Cook2Network.ChallengeState.Complete
            )
        {
            this.Button_RewardConfirm.gameObject.SetActive(true);
            this.Image_Lock.gameObject.SetActive(false);
            SetEnable(true);
        }

        // The skeleton is loaded from the hunter's start resource path and reset to its first
        // frame; the "pause" animation plays once on track 0. A null asset is only logged when
        // logging is on.
        m_graphicHunter.skeletonDataAsset = Single.Resource.GetSkeleton(hunterinfo.ResourcePathOfStart);
        if (null == m_graphicHunter.skeletonDataAsset && SelectServerSetting.m_ShowLog)
            Debug.Log("hunterinfo.ResourcePathOfStart = " + hunterinfo.ResourcePathOfStart);
        m_graphicHunter.Initialize(true);
        m_graphicHunter.AnimationState.SetAnimation(0, "pause", false);

        // The price is cast to UInt32 before formatting and starts hidden; only the five listed
        // money types show it and swap the icon. Any other type keeps the previous sprite with the
        // amount hidden.
        this.Text_Amount.text = ((UInt32)m_UserChallengeInfo.Price).ToString();
        this.Text_Amount.gameObject.SetActive(false);
        //rewardtype
        if (Cook2.CGoodsType.Ruby == m_UserChallengeInfo.MoneyType)
        {
            this.Text_Amount.gameObject.SetActive(true);
            Image_RubyOrCoin.sprite = Sprite_Ruby;
        }
        else if (Cook2.CGoodsType.Coin == m_UserChallengeInfo.MoneyType)
        {
            this.Text_Amount.gameObject.SetActive(true);
            Image_RubyOrCoin.sprite = sprite_Coin;
        }
        else if (Cook2.CGoodsType.GachaPoint == m_UserChallengeInfo.MoneyType)
        {
            this.Text_Amount.gameObject.SetActive(true);
            Image_RubyOrCoin.sprite = sprite_GachaPoint;
        }
        else if (Cook2.CGoodsType.PekoriMedal == m_UserChallengeInfo.MoneyType)
        {
            this.Text_Amount.gameObject.SetActive(true);
            Image_RubyOrCoin.sprite = sprite_PecoriMedal;
        }
        else if (Cook2.CGoodsType.PiyoStamp == m_UserChallengeInfo.MoneyType)
        {
            this.Text_Amount.gameObject.SetActive(true);
            Image_RubyOrCoin.sprite = sprite_PiyoStamp;
        }

        //pass fail 체크 이미지
        this.SetRunning(_togglekind);

        // Fail uses the fail sprite, and Complete uses success once rewarded or the running sprite
        // before that; any other state keeps the sprite already on the image.
        if (m_UserChallengeInfo.State == Cook2Network.ChallengeState.Fail)
        {
            Image_SuccessOrFail.sprite = sprite_fail;
        }
        if (m_UserChallengeInfo.State == Cook2Network.ChallengeState.Complete)
        {
            if (m_UserChallengeInfo.bRewarded)
            {
                Image_SuccessOrFail.sprite = sprite_success;
            }
            else
            {
                Image_SuccessOrFail.sprite = sprite_running;
            }
        }
        // 현재 버튼 1개 이므로
        this.Button_Receive.gameObject.SetActive(false);

        // Every action button, the user info block and all three badges are hidden here, so only
        // the tab case below decides which ones appear.
        this.Button_Friend.gameObject.SetActive(false);

        this.Button_Challenge.gameObject.SetActive(false);
        this.Button_Result.gameObject.SetActive(false);

        this.Image_UserInfo.gameObject.SetActive(false);

        UGUIExpansion.SetVisible(requesterTypeIcon.friendBadge, false);
        UGUIExpansion.SetVisible(requesterTypeIcon.gmBadge, false);
        UGUIExpansion.SetVisible(requesterTypeIcon.singleBadge, false);

        // A toggle value with no case leaves every action button hidden.
        switch (_togglekind)
        {
            // The hunter list keeps the lock result computed above. The title is blank when
            // HunterTitle is 0 or less, and only the challenge button is offered.
            case Cook2.CChallengePanelToggleKind.HUNTER_LIST:
                if (0 < m_UserChallengeInfo.HunterTitle)
                {
                    this.Text_HunterTitle.text = Single.Table.GetString(m_UserChallengeInfo.HunterTitle);
                }
                else
                {

                    this.Text_HunterTitle.text = string.Empty;
                }

                this.Image_SuccessOrFail.gameObject.SetActive(false);
                this.Button_Receive.gameObject.SetActive(false);
                this.Button_Challenge.gameObject.SetActive(true);

                break;

            // Friend help rows are always unlocked, regardless of the level check, and hide both
            // the price and the status sprite.
            case Cook2.CChallengePanelToggleKind.FRIEND_HELP:
                this.Image_Lock.gameObject.SetActive(false);
                SetEnable(true);
                this.Image_SuccessOrFail.gameObject.SetActive(false);
                this.Text_Amount.gameObject.SetActive(false);
                if (0 < m_UserChallengeInfo.HunterTitle)
                    this.Text_HunterTitle.text = Single.Table.GetString(m_UserChallengeInfo.HunterTitle);
                else
                    this.Text_HunterTitle.text = string.Empty;

                this.Button_Friend.gameObject.SetActive(true);
                this.Image_UserInfo.gameObject.SetActive(true);
                this.Text_UserName.text = m_UserChallengeInfo.UserName;
                this.Text_UserTitle.text = Single.Table.GetString(STRING_INDEX_SHEF);	//level 품계

                // The PlayerPrefs key is the user ID text followed by the challenge ID text, and a
                // missing key reads as 0. The New mark is hidden only when the stored value equals
                // this challenge's ID.
                int _nChallengeNew = PlayerPrefs.GetInt(Single.User.ID.ToString() + m_UserChallengeInfo.ChallengeUniqueID.ToString());
                if (_nChallengeNew == (int)m_UserChallengeInfo.ChallengeUniqueID)
                    Image_New.gameObject.SetActive(false);
                else
                    Image_New.gameObject.SetActive(true);

                // Board-opened challenges get the single badge and friend-opened ones the friend
                // badge; other open types show no badge.
                if (m_UserChallengeInfo.OpenType == Cook2Network.ChallengeOpenType.Board)
                    UGUIExpansion.SetVisible(requesterTypeIcon.singleBadge, true);
                else if (m_UserChallengeInfo.OpenType == Cook2Network.ChallengeOpenType.Friend)
                    UGUIExpansion.SetVisible(requesterTypeIcon.friendBadge, true);
                break;

            // Completed list rows are unlocked and show the status sprite. Complete and rewarded
            // gives the Result button, Complete and not yet rewarded gives Receive, and Fail gives
            // Result. Any other state shows no action button.
            case Cook2.CChallengePanelToggleKind.COMPLETE_HUNTER:
                this.Image_Lock.gameObject.SetActive(false);
                SetEnable(true);
                this.Image_SuccessOrFail.gameObject.SetActive(true);
                this.Text_Amount.gameObject.SetActive(false);

                if (0 < m_UserChallengeInfo.HunterTitle)
                    this.Text_HunterTitle.text = Single.Table.GetString(m_UserChallengeInfo.HunterTitle);
                else
                    this.Text_HunterTitle.text = string.Empty;

                //complete
                if (m_UserChallengeInfo.State == Cook2Network.ChallengeState.Complete)
                {
                    if (m_UserChallengeInfo.bRewarded)
                    {
                        this.Button_Result.gameObject.SetActive(true);
                    }
                    else
                    {
                        this.Button_Receive.gameObject.SetActive(true);
                    }
                }

                if (m_UserChallengeInfo.State == Cook2Network.ChallengeState.Fail)
                {
                    this.Button_Result.gameObject.SetActive(true);
                }
                this.Image_UserInfo.gameObject.SetActive(true);
                this.Text_UserName.text = m_UserChallengeInfo.UserName;
                this.Text_UserTitle.text = Single.Table.GetString(STRING_INDEX_SHEF);	//level 품계

                if (m_UserChallengeInfo.OpenType == Cook2Network.ChallengeOpenType.Board)
                    UGUIExpansion.SetVisible(requesterTypeIcon.singleBadge, true);
                else if (m_UserChallengeInfo.OpenType == Cook2Network.ChallengeOpenType.Friend)
                    UGUIExpansion.SetVisible(requesterTypeIcon.friendBadge, true);
                break;
        }
    }

    /// <summary>
    /// It runs after the price was possibly shown: a Running challenge hides the price, and every
    /// other state hides the time limit instead.
    /// </summary>
    public void SetRunning(Cook2.CChallengePanelToggleKind _togglekind)
    {
        if (Cook2Network.ChallengeState.Running == m_UserChallengeInfo.State)
        {
            this.Text_Amount.gameObject.SetActive(false);
        }
        else
        {
            this.Text_LimitTime.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The position is written only when it differs, so an unchanged layout pass leaves the
    /// transform alone.
    /// </summary>
    public void SetLocalPos(Vector3 _localPos)
    {
        if (!this.m_rectTransform.localPosition.Equals(_localPos))
        {
            this.m_rectTransform.localPosition = _localPos;
        }
    }

    public Cook2.CUserChallengeInfo GetChallengeInfo()
    {
        return m_UserChallengeInfo;
    }

    /// <summary>
    /// Stores the record without refreshing; call SetItemInfoList to redraw.
    /// </summary>
    public void SetChallengeInfo(Cook2.CUserChallengeInfo _info)
    {
        this.m_UserChallengeInfo = _info;
    }

    /// <summary>
    /// A UserId of -1 deactivates the GameObject, yet the fields are still filled and
    /// SetVisible(true) still runs afterwards.
    /// </summary>
    public void SetItemInfoList(Cook2.CUserChallengeInfo _userchallengeinfo, Cook2.CChallengePanelToggleKind _togglekind = Cook2.CChallengePanelToggleKind.HUNTER_LIST)
    {
        this.m_UserChallengeInfo = _userchallengeinfo;

        if (_userchallengeinfo.UserId == -1)
        {
            this.gameObject.SetActive(false);
        }
        initializeButtonChallenge(_togglekind);
        SetVisible(true);
    }

}
