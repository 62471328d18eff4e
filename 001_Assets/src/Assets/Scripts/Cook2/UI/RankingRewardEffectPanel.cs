/*
 * Plays the reveal shown after a ranking reward is received and calls back once it is dismissed.
 * BringIn hides every frame, picks a title image and prepares either a single item card or a count
 * text from the reward response, then brings the panel in, which starts the Spine animation. The
 * animation runs fl_start, then fl_action (revealing the reward), then loops fl_loop;
 * CompleteAnimation drives each step, and a screen tap can skip straight to the reveal. A tap
 * after the reveal dismisses the panel, which dispatches "close" with the reward and then runs the
 * stored callback once.
 */
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class RankingRewardEffectPanel : BasePanel
{
    /// <summary>
    /// Set by BringIn and cleared after it runs in onEndedDismiss, so each callback fires at most
    /// once.
    /// </summary>
    private RewardEffectCallBack m_CallBackRewardEffectFunction;
    public RankingRewardEffectPanel.UIBackground BackgroundFrame;
    public RankingRewardEffectPanel.UIDescription LevelDescriptionFrame;
    public RankingRewardEffectPanel.UIDescription TasteDescriptionFrame;
    public RankingRewardEffectPanel.UIRewardItem RewardItemFrame;
    public SkeletonGraphic EffectSpine;
    public Text RewardText;
    public BaseUIButton ScreenButton;
    private RankingRewardEffectPanel.AnimationState SpineAnimationState;
    private RankingRewardEffectPanel.REWARD_TYPE RewardType;
    /// <summary>
    /// None until the first tap or the end of fl_start; Already_Touch means the reward is shown and
    /// the next tap dismisses.
    /// </summary>
    private RankingRewardEffectPanel.TOUCH_STATE TouchState;
    private object RewardData;

    protected override void onStartBringIn()
    {
        TouchState = RankingRewardEffectPanel.TOUCH_STATE.None;
        ScreenButton.AddEventListener("selected", new EventListener(this.OnScreenTouch));
        SpineAnimationState = RankingRewardEffectPanel.AnimationState.fl_start;
        PlayAnimation(SpineAnimationState.ToString(), false);
        base.onStartBringIn();
    }

    protected override void onEndedDismiss()
    {
        // A new delegate for the same method and instance compares equal, so this removes the
        // listener added in onStartBringIn.
        ScreenButton.RemoveEventListener("selected", new EventListener(this.OnScreenTouch));
        DispatchEvent(new BaseEvent("close", RewardData));
        base.onEndedDismiss();
        // The callback runs after the close event and the base dismiss, and is then cleared so a
        // later dismiss does not repeat it.
        if (m_CallBackRewardEffectFunction == null)
            return;
        m_CallBackRewardEffectFunction();
        m_CallBackRewardEffectFunction = null;
    }

    public void BringIn(GameProtocol.Res_GetRankingReward reward, RewardEffectCallBack _callback = null)
    {
        m_CallBackRewardEffectFunction = _callback;
        RewardData = reward;
        InitializeObject();
        InitializeTitle(reward);
        InitializeAnimationCard(reward);
        base.BringIn(null);
    }

    private void InitializeObject()
    {
        BackgroundFrame.SetVisible(false);
        LevelDescriptionFrame.SetVisible(false);
        TasteDescriptionFrame.SetVisible(false);
        RewardItemFrame.SetVisible(false);
        RewardText.gameObject.SetActive(false);
        // Clearing the Spine tracks and resetting the card removes state left from a previous
        // showing before the new reward is set up.
        this.EffectSpine.AnimationState.ClearTracks();
        RewardItemFrame.ItemCard.Reset(true);
    }

    private void InitializeTitle(GameProtocol.Res_GetRankingReward reward)
    {
        // Any recipe, any object or more than one item uses title 0. With exactly one item and
        // nothing else, the title is chosen from its ItemId read as a ShopItemType, with unknown
        // types falling back to 0. With no items and nothing else, the title is left unchanged.
        if (reward.NewRecipeList.Count > 0 || reward.NewCobjectList.Count > 0 || reward.NewItemList.Count > 1)
        {
            BackgroundFrame.SetVisibleTitle(0);
        }
        else
        {
            if (reward.NewItemList.Count <= 0)
                return;
            switch ((Cook2Network.ShopItemType)reward.NewItemList[0].ItemId)
            {
                case Cook2Network.ShopItemType.Ruby:
                    BackgroundFrame.SetVisibleTitle(3);
                    break;
                case Cook2Network.ShopItemType.Coin:
                    BackgroundFrame.SetVisibleTitle(2);
                    break;
                case Cook2Network.ShopItemType.GachaPoint:
                    BackgroundFrame.SetVisibleTitle(5);
                    break;
                case Cook2Network.ShopItemType.Exp:
                    BackgroundFrame.SetVisibleTitle(4);
                    break;
                default:
                    BackgroundFrame.SetVisibleTitle(0);
                    break;
            }
        }
    }

    private void InitializeAnimationCard(GameProtocol.Res_GetRankingReward reward)
    {
        // Recipes are not part of rewardCount: non-zero exp counts as one reward, plus each goods,
        // object and item entry. For example, exp 50 plus one goods entry gives 2, so the count
        // text is shown and RewardType is ALL_RECEIVE.
        int expCount = 0;
        if (reward.NewPlayerExp > 0UL)
            expCount = 1;
        int rewardCount = expCount + reward.NewGoodsList.Count + reward.NewCobjectList.Count + reward.NewItemList.Count;
        if (rewardCount > 1)
        {
            RewardText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(2010007u), new string[] { rewardCount.ToString() });
            RewardType = RankingRewardEffectPanel.REWARD_TYPE.ALL_RECEIVE;
        }
        else
        {
            // With at most one counted reward, a single card is tried in order: recipe, object,
            // item, goods. The first that applies sets the card and leaves RewardType as
            // ONE_RECEIVE.
            RewardType = RankingRewardEffectPanel.REWARD_TYPE.ONE_RECEIVE;
            CGachaGetItem gachaGetItem = new CGachaGetItem(0);
            if (reward.NewRecipeList.Count > 0)
            {
                // Two or more recipes with nothing else counted show the recipe-count text instead
                // of a card.
                if (reward.NewRecipeList.Count > 1)
                {
                    RewardText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(2010008u), new string[] { reward.NewRecipeList.Count.ToString() });
                    RewardType = RankingRewardEffectPanel.REWARD_TYPE.ALL_RECEIVE;
                    return;
                }
                if (reward.NewRecipeList.Count > 0 && reward.NewRecipeList[0].RecipeId > 0u)
                {
                    gachaGetItem.recipeInfo = reward.NewRecipeList[0];
                    RewardItemFrame.ItemCard.SetCardInfo(gachaGetItem, Cook2.CGachaItemKind.RECIPE, 0);
                    return;
                }
            }
            if (reward.NewCobjectList.Count > 0 && reward.NewCobjectList[0].CobjectId > 0u)
            {
                gachaGetItem.objectInfo = Single.Table.GetObjectInfo(reward.NewCobjectList[0].CobjectId);
                RewardItemFrame.ItemCard.SetCardInfo(gachaGetItem, Cook2.CGachaItemKind.COBJECT, 0);
            }
            else
            {
                if (reward.NewItemList.Count > 0 && reward.NewItemList[0].ItemId > 0u)
                {
                    gachaGetItem.shopItemInfo = Single.Table.GetShopItemInfo(reward.NewItemList[0].ItemId);
                    RewardItemFrame.ItemCard.SetCardInfo(gachaGetItem, Cook2.CGachaItemKind.SHOPITEM, reward.NewItemList[0].Count);
                }
                else
                {
                    if (reward.NewGoodsList.Count > 0)
                    {
                        // Uses the first goods entry's GoodsType as an index into this table of
                        // shop item IDs; a zero entry gives no card and falls through to the count
                        // text below.
                        uint[] goodsShopItemIds = new uint[9] {
              0U,
              1010000U,
              1020000U,
              1030000U,
              0U,
              0U,
              0U,
              0U,
              1050000U
            };
                        uint shopItemId = goodsShopItemIds[reward.NewGoodsList[0].GoodsType];
                        if (shopItemId > 0u)
                        {
                            gachaGetItem.shopItemInfo = Single.Table.GetShopItemInfo(shopItemId);
                            RewardItemFrame.ItemCard.SetCardInfo(gachaGetItem, Cook2.CGachaItemKind.SHOPITEM, reward.NewGoodsList[0].Resource);
                            return;
                        }
                    }
                    // Reached when nothing produced a card, for example a lone recipe with
                    // RecipeId 0 or an empty reward, so the count text is shown as ALL_RECEIVE.
                    RewardText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(2010007u), new string[] { rewardCount.ToString() });
                    RewardType = RankingRewardEffectPanel.REWARD_TYPE.ALL_RECEIVE;
                }
            }
        }
    }

    public void PlayAnimation(string animationName, bool loop = false)
    {
        this.EffectSpine.gameObject.SetActive(true);
        // Initialize(true) resets the skeleton before the new animation is set. The Complete
        // handler is added on every call because CompleteAnimation removes itself each time it
        // runs.
        this.EffectSpine.Initialize(true);
        this.EffectSpine.AnimationState.SetAnimation(0, animationName, loop);
        this.EffectSpine.AnimationState.Complete += new Spine.AnimationState.CompleteDelegate(this.CompleteAnimation);
    }

    /// <summary>
    /// Both paths to the reveal come here: the end of fl_start and an early tap. It marks the panel
    /// as touched so the next tap dismisses, and shows the reward while fl_action plays.
    /// </summary>
    public void EndAnimation()
    {
        this.EffectSpine.Initialize(true);
        this.EffectSpine.AnimationState.ClearTracks();
        SpineAnimationState = RankingRewardEffectPanel.AnimationState.fl_action;
        this.EffectSpine.AnimationState.SetAnimation(0, SpineAnimationState.ToString(), false);
        this.EffectSpine.AnimationState.Complete += new Spine.AnimationState.CompleteDelegate(this.CompleteAnimation);
        TouchState = RankingRewardEffectPanel.TOUCH_STATE.Already_Touch;
        VisibleReward();
    }

    private void CompleteAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        state.Complete -= new Spine.AnimationState.CompleteDelegate(this.CompleteAnimation);
        // The handler is removed first, so when the looping fl_loop animation completes, it is
        // only unsubscribed and nothing else happens.
        switch (SpineAnimationState)
        {
            case RankingRewardEffectPanel.AnimationState.fl_start:
                EndAnimation();
                break;
            case RankingRewardEffectPanel.AnimationState.fl_action:
                SpineAnimationState = RankingRewardEffectPanel.AnimationState.fl_loop;
                PlayAnimation(this.SpineAnimationState.ToString(), true);
                break;
        }
    }

    private void VisibleReward()
    {
        BackgroundFrame.SetVisible(true);
        Single.Audio.PlayFX("ef_ui_06", false, string.Empty);
        // A single reward flips its card open; otherwise the count text slides up from 200 units
        // below to its place with an ease-out-back tween over one second.
        if (RewardType == RankingRewardEffectPanel.REWARD_TYPE.ONE_RECEIVE)
        {
            RewardItemFrame.SetVisible(true);
            RewardItemFrame.ItemCard.OpenCard(true);
        }
        else
        {
            RewardText.gameObject.SetActive(true);
            RewardText.rectTransform.localPosition = new Vector3(0.0f, -200f, 0.0f);
            LeanTween.moveLocalY(RewardText.gameObject, 0.0f, 1f).setEase(LeanTweenType.easeOutBack);
        }
    }

    private void OnScreenTouch(BaseEvent _event)
    {
        DispatcherObject _dispatch = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (_dispatch == null)
            return;
        if (TouchState == RankingRewardEffectPanel.TOUCH_STATE.Already_Touch)
        {
            Dismiss();
        }
        else
        {
            TouchState = RankingRewardEffectPanel.TOUCH_STATE.Already_Touch;
            EndAnimation();
        }
    }

    public enum REWARD_TYPE
    {
        ONE_RECEIVE,
        ALL_RECEIVE,
    }

    public enum TITLE_TYPE
    {
        ITEM,
        RECIPE,
        COIN,
        RUBY,
        EXP,
        GACHAPOINT,
    }

    private enum AnimationState
    {
        fl_start,
        fl_loop,
        fl_action,
    }

    private enum TOUCH_STATE
    {
        None,
        Already_Touch,
    }

    [System.Serializable]
    public class UIBackground
    {
        public Image BackgroundImage;
        public Image[] TitleImage;

        public void SetVisible(bool visible)
        {
            this.BackgroundImage.gameObject.SetActive(visible);
            for (int index = 0; index < this.TitleImage.Length; ++index)
                this.TitleImage[index].gameObject.SetActive(visible);
        }

        public void SetVisibleTitle(int index)
        {
            // Clamps the index to the last title image, so with four images index 5 selects index
            // 3. Moving that image to the last sibling draws it over the other titles, which
            // SetVisible turns on together.
            index = Mathf.Min(index, this.TitleImage.Length - 1);
            this.TitleImage[index].transform.SetAsLastSibling();
        }
    }

    [System.Serializable]
    public class UIDescription
    {
        public Image BackgroundImage;
        public Text DescriptionText;

        public void SetVisible(bool visible)
        {
            this.BackgroundImage.gameObject.SetActive(visible);
            this.DescriptionText.gameObject.SetActive(visible);
        }
    }

    [System.Serializable]
    public class UIRewardItem
    {
        public CardAnimation ItemCard;
        public Image NewImage;

        public void SetVisible(bool visible)
        {
            this.ItemCard.gameObject.SetActive(visible);
            this.NewImage.gameObject.SetActive(visible);
        }
    }
}
