/*
 * Shows one milestone of a cumulative clear-count reward track: its item icon or Spine object, a
 * marker for the player's current count, and whether the reward is locked, claimable or already
 * taken. SetItemInfoList rejects entries with no item and otherwise calls SetItemInfo, which
 * copies references to the trophy reward lists held by QuestPanel's reward pile scroll rect. It
 * then calls initializeButton to draw the row. Drawing reads the static PresentCount and
 * FinishCount on ChallengeRewardGainPanel, and Awake must have run first because it caches
 * UserObj, the marker object. OnClickRequestReward finds the matching trophy quest and asks
 * m_QuestPanel to claim it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ChallengePileItemButton : BaseUIButton
{
    /// <summary>
    /// Track length in local units; the marker's x offset is scaled across this span.
    /// </summary>
    private const float YOU_LENGTH = 250f;
    private const float YOU_ZERO = -77f;
    public Text Text_ItemCount = null;
    public Image Image_Item = null;
    public Image Image_GetReady = null;
    public Text m_TextItemName = null;
    public BaseUIButton m_ButtonGetReady = null;
    public Image Image_Blind = null;
    public Image Image_Get = null;
    public Text Text_PileCount = null;
    public Text Text_UserCount = null;
    public SkeletonGraphic m_Graphic = null;
    public Sprite m_SpriteOpenedItem = null;
    private RectTransform rectTransform = null;

    /// <summary>
    /// Clears already counted before this milestone; totalCount is this value plus the entry's
    /// ClearCount.
    /// </summary>
    public int m_PrevClearCount = 0;
    public int totalCount = 0;
    public QuestPanel m_QuestPanel = null;


    GameProtocol.NClearCountReward m_itemInfo = new GameProtocol.NClearCountReward();
    /// <summary>
    /// These two collections point at the scroll rect's own instances once SetItemInfo runs, since
    /// List and Dictionary are reference types.
    /// </summary>
    public List<int> m_TrophyRewardList = new List<int>();
    public Dictionary<uint, int> m_dicTrophyRewardList = new Dictionary<uint, int>();
    public GameObject UserObj;
    public struct CLEAR_REWARD
    {
        GameProtocol.NClearCountReward _info;
        int prevCount;
        List<int> lstTrophyRewardList;
        Dictionary<int, uint> dicTrophyRewardList;
    }
    public Dictionary<GameProtocol.NClearCountReward, CLEAR_REWARD> ClearList = new Dictionary<GameProtocol.NClearCountReward, CLEAR_REWARD>();
    #region property

    /// <summary>
    /// Looked up on first use and cached.
    /// </summary>
    public RectTransform m_rectTransform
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
    #endregion

    /// <summary>
    /// Hides the Get stamp and caches the parent of the user count text as the marker that
    /// initializeButton moves and toggles.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        this.Image_Get.gameObject.SetActive(false);
        UserObj = Text_UserCount.transform.parent.gameObject;
    }

    #region set_method
    /// <summary>
    /// m_PrevClearCount must be set before initializeButton, because it feeds totalCount and the
    /// marker position.
    /// </summary>
    public void SetItemInfo(GameProtocol.NClearCountReward _itemInfo, int prevCount = 0)
    {
        this.m_itemInfo = _itemInfo;
        this.m_PrevClearCount = prevCount;
        m_TrophyRewardList = Single.UIPanel.Get<QuestPanel>().Panel_RewardPile.ScrollRect.m_TrophyRewardList;
        m_dicTrophyRewardList = Single.UIPanel.Get<QuestPanel>().Panel_RewardPile.ScrollRect.m_dicTrophyRewardList;
        initializeButton();
    }
    #endregion

    #region event
    public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData _eventData)
    {
        base.OnPointerDown(_eventData);
    }

    /// <summary>
    /// It skips the base handler. A "selected" event is sent only when m_isValid is set, and the
    /// flag is cleared so one touch yields at most one event.
    /// </summary>
    public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData _eventData)
    {
        if (m_isTouchDown)
        {
            m_isTouchDown = false;
        }

        if (m_isValid)
        {
            m_isValid = false;
            DispatchEvent(new BaseEvent("selected", this.gameObject));
        }
    }

    #endregion

    #region get_method
    public GameProtocol.NClearCountReward GetItemInfo() { return m_itemInfo; }
    public Vector3 GetLocalPos() { return m_rectTransform.localPosition; }
    public Vector2 GetSize() { return m_rectTransform.sizeDelta; }
    #endregion

    /// <summary>
    /// Rebuilds the whole row from m_itemInfo, the previous count and the gain panel's static
    /// counters, then settles the claim state from the trophy list.
    /// </summary>
    private void initializeButton()
    {
        this.Image_Item.gameObject.SetActive(true);

        // Unit types without a case leave the icon and count text as they were.
        switch ((Cook2.UnitType)m_itemInfo.UnitType)
        {
            case Cook2.UnitType.CookObject:
                ObjectInfo objecInfo = Single.Table.GetObjectInfo(m_itemInfo.ShopItemId);

                Text_ItemCount.text = "x" + m_itemInfo.Count.ToString();
                m_TextItemName.text = objecInfo.Name;

                // Sky and Island objects use a flat sprite. Other objects hide the image and use
                // the Spine graphic instead, nudged by a short position animation.
                if (objecInfo.Category == Cook2.ObjectCategory.Sky || objecInfo.Category == Cook2.ObjectCategory.Island)
                {
                    Image_Item.sprite = Single.Resource.GetSprite(objecInfo.ResourcePathByUI);
                }
                else
                {
                    this.Image_Item.gameObject.SetActive(false);

                    Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(m_Graphic, 0.01f, 0, -15));

                    CreateSpineObject(objecInfo, m_Graphic);
                }
                break;
            case Cook2.UnitType.Exp:
                Text_ItemCount.text = "x" + m_itemInfo.Count.ToString();
                Image_Item.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_exp");
                break;
            case Cook2.UnitType.ShopItem:
                ShopItemInfo itemInfo = Single.Table.GetShopItemInfo(m_itemInfo.ShopItemId);
                Text_ItemCount.text = "x" + m_itemInfo.Count.ToString();
                Image_Item.sprite = Single.Resource.GetSprite(itemInfo.ResourcePath);
                break;
            case Cook2.UnitType.Recipe:
                RecipeData recipeData = Single.Table.GetRecipeData((int)m_itemInfo.ShopItemId);
                Text_ItemCount.text = "x" + m_itemInfo.Count.ToString();
                Image_Item.sprite = Single.Resource.GetSprite(recipeData.iconFile);
                break;
        }
        // NewCount always equals ClearCount. For example, with ClearCount 10, previous count 5 and
        // PresentCount 9: totalCount is 15, dis is 25 and yu is 25*4-250 = -150. With a previous
        // count of 0, the result is halved; PresentCount 4 gives (100-250)/2 = -75. A ClearCount
        // of 0 makes dis infinite, since float division does not throw.
        totalCount = m_itemInfo.ClearCount + m_PrevClearCount;
        int NewCount = totalCount - m_PrevClearCount;
        float dis = YOU_LENGTH / NewCount;
        float yu = dis * (ChallengeRewardGainPanel.PresentCount - m_PrevClearCount) - YOU_LENGTH;
        Vector3 trans = UserObj.transform.localPosition;
        trans.x = yu;
        if (m_PrevClearCount == 0)
            trans.x = yu / 2;
        UserObj.transform.localPosition = trans;
        {
            Text_PileCount.text = totalCount.ToString();
            Text_UserCount.text = ChallengeRewardGainPanel.PresentCount.ToString();
            // This branch applies when the player is at or below this milestone and FinishCount
            // names this entry. The marker shows, and the Get stamp replaces GetReady when
            // PresentCount equals totalCount exactly. The marker is hidden again when PresentCount
            // equals a nonzero previous count, because it sits at the end of the previous
            // milestone.
            if (ChallengeRewardGainPanel.PresentCount <= totalCount && ChallengeRewardGainPanel.FinishCount == m_itemInfo.ClearCount)
            {
                UserObj.SetActive(true);
                Image_Get.gameObject.SetActive(false);
                Image_GetReady.gameObject.SetActive(true);
                m_ButtonGetReady.SetEnable(false);
                if (ChallengeRewardGainPanel.PresentCount == totalCount)
                {
                    Image_Get.gameObject.SetActive(true);
                    Image_GetReady.gameObject.SetActive(false);
                }
                if (ChallengeRewardGainPanel.PresentCount == m_PrevClearCount && ChallengeRewardGainPanel.PresentCount != 0)
                {
                    UserObj.SetActive(false);
                }
            }
            else
            {
                // Outside that case, the marker shows only when PresentCount is at least
                // ClearCount, at most totalCount and above the previous count.
                UserObj.SetActive(false);
                Image_Get.gameObject.SetActive(false);
                Image_GetReady.gameObject.SetActive(true);
                m_ButtonGetReady.SetEnable(false);
                if (ChallengeRewardGainPanel.PresentCount >= m_itemInfo.ClearCount && ChallengeRewardGainPanel.PresentCount <= totalCount && ChallengeRewardGainPanel.PresentCount > m_PrevClearCount)
                {
                    UserObj.SetActive(true);
                }
            }
            // The blind overlay is shown by default and lifted only when totalCount equals the
            // first trophy entry, or later when the reward is already obtained.
            this.Image_Blind.gameObject.SetActive(true);

            // Each trophy entry is a quest ID. Its chance group's first unit is compared with this
            // item, and the last matching index wins; a chance group must hold at least one entry.
            int rewordkind = -1;
            if (m_TrophyRewardList != null && m_TrophyRewardList.Count > 0)
            {
                for (int i = 0; i < m_TrophyRewardList.Count; i++)
                {
                    if (totalCount == m_TrophyRewardList[0])
                    {
                        this.Image_Blind.gameObject.SetActive(false);
                    }
                    CQuestData _questReward = Single.Table.GetQuestData((uint)m_TrophyRewardList[i]);
                    List<ChanceGroupInfo> _chancelist = Single.Table.GetChanceGroupInfo(_questReward.ChanceId);
                    if (m_itemInfo.ShopItemId == _chancelist[0].UnitID)
                    {
                        rewordkind = i;
                    }
                }

            }
            // There are three end states. A matching trophy makes the row claimable, with the
            // button enabled and red text. Reaching totalCount without a match marks it obtained.
            // Anything else stays pending, with a gray count and a disabled button.
            if (m_TrophyRewardList != null && rewordkind != -1)//완료
            {
                this.m_ButtonGetReady.gameObject.SetActive(true);
                m_ButtonGetReady.SetEnable(true);
                Image_Get.gameObject.SetActive(false);
                this.Text_PileCount.color = Color.red;
            }
            else if (ChallengeRewardGainPanel.PresentCount >= totalCount)
            {
                this.m_ButtonGetReady.gameObject.SetActive(false);
                this.Image_Get.gameObject.SetActive(true);
                this.Text_PileCount.color = Color.red;
                Image_Blind.gameObject.SetActive(false);
            }
            else//미완료&&미확인
            {
                this.m_ButtonGetReady.gameObject.SetActive(true);
                m_ButtonGetReady.SetEnable(false);
                this.Image_Get.gameObject.SetActive(false);
                this.Text_PileCount.color = Color.gray;
            }
        }
    }

    /// <summary>
    /// It repeats the trophy match from initializeButton and keeps the last matching quest ID; 0
    /// means none matched. The request is sent only when m_QuestPanel was assigned. An analytics
    /// event with no values is then tracked for TrophyKind 0, 1 or 2, and other kinds send nothing.
    /// </summary>
    public void OnClickRequestReward()
    {
        uint tempdata = 0;
        if (m_TrophyRewardList != null && m_TrophyRewardList.Count > 0)
        {
            for (int i = 0; i < m_TrophyRewardList.Count; i++)
            {
                if (totalCount == m_TrophyRewardList[0])
                {
                    this.Image_Blind.gameObject.SetActive(false);
                }
                CQuestData _questReward = Single.Table.GetQuestData((uint)m_TrophyRewardList[i]);
                List<ChanceGroupInfo> _chancelist = Single.Table.GetChanceGroupInfo(_questReward.ChanceId);
                if (m_itemInfo.ShopItemId == _chancelist[0].UnitID)
                {

                    tempdata = (uint)m_TrophyRewardList[i];

                }
            }
        }
        if (m_QuestPanel != null && tempdata > 0)
        {
            m_QuestPanel.RequestQuestReward(tempdata);

            if (m_QuestPanel.TrophyKind == 0)
            {
                Dictionary<string, string> eventValue = new Dictionary<string, string>();

                AppsFlyer.trackRichEvent("af_user_todayquest_trophy", eventValue);
            }
            else if (m_QuestPanel.TrophyKind == 1)
            {
                Dictionary<string, string> eventValue = new Dictionary<string, string>();

                AppsFlyer.trackRichEvent("af_user_pekori_quest_trophy", eventValue);
            }
            else if (m_QuestPanel.TrophyKind == 2)
            {
                Dictionary<string, string> eventValue = new Dictionary<string, string>();

                AppsFlyer.trackRichEvent("af_user_perori_challenge_trophy", eventValue);
            }
        }
    }
    /// <summary>
    /// The position is assigned only when it changes.
    /// </summary>
    public void SetLocalPos(Vector3 _localPos)
    {
        if (!this.m_rectTransform.localPosition.Equals(_localPos))
        {
            this.m_rectTransform.localPosition = _localPos;
        }
    }

    /// <summary>
    /// A ShopItemId of 0 hides the row and returns before the previous count or trophy lists are
    /// set.
    /// </summary>
    public void SetItemInfoList(GameProtocol.NClearCountReward _info, int prevCount = 0)
    {
        this.m_itemInfo = _info;

        if (this.m_itemInfo.ShopItemId == 0)
        {
            if (SelectServerSetting.m_ShowLog)
                Debug.Log("RewardReferenceId zero");
            this.gameObject.SetActive(false);
            return;
        }

        {
            SetItemInfo(_info, prevCount);
            SetVisible(true);
        }
    }


    /// <summary>
    /// Floor and Wall objects, and categories whose numeric value lies from Layout through Table
    /// inclusive, get a looping "pause" animation. This happens only when their skeleton loads;
    /// other categories just activate the graphic.
    /// </summary>
    public static void CreateSpineObject(ObjectInfo objectInfo, SkeletonGraphic _spineUI)
    {
        _spineUI.gameObject.SetActive(true);

        if (objectInfo.Category == Cook2.ObjectCategory.Floor || objectInfo.Category == Cook2.ObjectCategory.Wall)
        {
            _spineUI.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);

            if (null != _spineUI.skeletonDataAsset)
            {
                _spineUI.Initialize(true);
                _spineUI.AnimationState.SetAnimation(0, "pause", true);
            }
            return;
        }
        if ((int)objectInfo.Category >= (int)Cook2.ObjectCategory.Layout && (int)objectInfo.Category <= (int)Cook2.ObjectCategory.Table)
        {
            _spineUI.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            if (null != _spineUI.skeletonDataAsset)
            {
                _spineUI.Initialize(true);
                _spineUI.AnimationState.SetAnimation(0, "pause", true);
            }
        }
    }
    /// <summary>
    /// Drops the sprite and skeleton references when the row is disabled, and clears animation
    /// tracks only if an asset was set.
    /// </summary>
    private void OnDisable()
    {
        Image_Item.sprite = null;
        if (null != m_Graphic)
        {
            if (null != m_Graphic.skeletonDataAsset)
            {
                m_Graphic.skeletonDataAsset = null;
                if (null != m_Graphic.AnimationState)
                    m_Graphic.AnimationState.ClearTracks();
            }
        }

    }
}
