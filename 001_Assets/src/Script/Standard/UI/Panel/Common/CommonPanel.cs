/*
 * Drives a panel for hiring waiters from a server-supplied list, plus a rotating card that shows
 * promoted waiters from the local table. Opening the panel shows the loading panel and waits until
 * no server request is pending before asking for the intro list. The response handler fills the
 * scroll list, starts a countdown to the list's end time, starts the promo rotation and only then
 * runs the base bring-in. A ruby-paid recommend resets the list, and choosing a list entry goes
 * through a confirm popup and a slot check before a purchase request. The three click flags keep
 * the manage, recommend and scroll handlers from acting together within one click window.
 */
using Cook2;
using Cook2Network;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HeadHuntingServicePanel : BasePanel
{
    #region Constants
    /// <summary>
    /// Names the button that was just handled; SetClick maps each value to exactly one of the three
    /// click flags.
    /// </summary>
    public enum CLICK_CHECK
    {
        RECOMMEND,
        SCROLL,
        MANAGE,
    }

    private const int EIGHT_TIME_SECOND = 28800;    // 08(시간) * 60(분) * 60(초) = 28800(초)
    /// <summary>
    /// These keys are passed to Single.Table.GetString to fetch display text.
    /// </summary>
    private const uint HEADHUNTING_PANEL_TITLE_TEXT_MESSAGE = 4090012;
    private const uint GO_WAITER_MANAGEMENT_TEXT_MESSAGE = 4090020;
    private const uint PROMOTE_WAITER_TEXT_MESSAGE = 4090021;
    private const uint PECORI_TEXT_MESSAGE = 4090022;
    private const uint REMAIN_TIME_TEXT_MESSAGE = 1010017;
    private const uint RECOMMEND_TEXT_MESSAGE = 4090023;
    private const uint COIN_BUY_WAITER_TEXT_MESSAGE = 4090010;
    private const uint RUBY_BUY_WAITER_TEXT_MESSAGE = 4090011;
    private const uint WAITER_RECOMMEND_TEXT_MESSAGE = 4090026;
    private const uint DO_NOT_RECOMMEND_TEXT_MESSAGE = 4090027;
    private const uint LACK_RUBY_TEXT_MESSAGE = 1010028;
    private const uint LACK_COIN_TEXT_MESSAGE = 1010007;
    #endregion Constants

    #region Labels
    public BaseUIButton WaiterManagement;
    public RectTransform PromoteWaiterCard;
    public Text PromoteWaiterName;
    public Text PromoteWaiterDescription;
    public SkeletonGraphic PromoteWaiter;
    public Text PecoriText;
    public Text Text_Message;
    public Text RemainTimeLabel;
    public Text RecommendTitle;
    public BaseUIButton Recommend;
    public Text RecommendPrice;
    public HeadHuntingServiceScrollRect ScrollRect;
    #endregion

    #region Variables
    /// <summary>
    /// This list is replaced wholesale from the table on every successful intro-list load and read
    /// by UpdatePromoteWaiterData.
    /// </summary>
    List<WaiterMarketData> PromoteWaiters = new List<WaiterMarketData>();
    Timer RemainTimer = new Timer();
    /// <summary>
    /// This is the index of the next promoted waiter to show; UpdatePromoteWaiterData clamps it
    /// into range and wraps it.
    /// </summary>
    private int CurrentPromoteWaiterIndex = 0;
    /// <summary>
    /// This is read from the table in Initialize, displayed in RecommendPrice and sent as the price
    /// of the reset request.
    /// </summary>
    private uint RECOMMEND_RUBY_PRICE = 0;
    /// <summary>
    /// This is set by OnConfirmBuyWaiterCallback and read again in OnCompletePurchaseWaiter, so it
    /// has to hold the bought waiter's id until the purchase response arrives.
    /// </summary>
    private uint CharacterId = 0;
    public bool Is_First_Main_Open = false;
    public static bool Is_Open_By_Waiter_List = false;
    /// <summary>
    /// At most one of these three flags is set at a time. Each button handler returns early while
    /// either of the other two is set.
    /// </summary>
    private bool _bclickRecommend = false;
    private bool _bclickScroll = false;
    private bool _bclickManage = false;
    #endregion

    /// <summary>
    /// Marks one click source and starts DisableBoolValue, which clears all three flags again. The
    /// coroutine is run on Single.Web rather than on this panel.
    /// </summary>
    public void SetClick(CLICK_CHECK _click)
    {
        CLICK_CHECK _check = _click;

        switch (_check)
        {
            case CLICK_CHECK.RECOMMEND :
                _bclickRecommend = true;
                _bclickScroll = false;
                _bclickManage = false;
                break;
            case CLICK_CHECK.SCROLL :
                _bclickRecommend = false;
                _bclickScroll = true;
                _bclickManage = false;
                break;
            case CLICK_CHECK.MANAGE :
                _bclickRecommend = false;
                _bclickScroll = false;
                _bclickManage = true;
                break;
        }

        Single.Web.StartCoroutine(DisableBoolValue());
    }

    /// <summary>
    /// After its single yield, this clears every click flag so all three handlers accept input
    /// again.
    /// </summary>
    private IEnumerator DisableBoolValue()
    {
        yield return 0.3f;

        _bclickRecommend = false;
        _bclickScroll = false;
        _bclickManage = false;
    }

    /// <summary>
    /// The recommend price must be read before InitailizeFixedText, because that method writes it
    /// into RecommendPrice.
    /// </summary>
    protected override void Initialize()
    {
        base.Initialize();

        RECOMMEND_RUBY_PRICE = Single.Table.GetRecommendCost();


        InitailizeFixedText();
    }

    /// <summary>
    /// base.onStartBringIn is not called here. OnCompleteWaiterIntroList calls it only after a
    /// successful intro-list response, so a failed request leaves the panel unbrought and the
    /// scroll list hidden.
    /// </summary>
    protected override void onStartBringIn()
    {     
        ScrollRect.SetVisible(false);

        Single.UIGlobal.OpenLoadingPanel();

        StartCoroutine(CheckWaiterIntroList());
    }

    /// <summary>
    /// This pushes the panel's state, and onEndedDismiss pops it, so the two overrides stay paired.
    /// </summary>
    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        SingletonWithoutMono<Cook2StateManager>.Instance.PushState(Cook2State.Res_HeadHuntingPanel);
    }

    /// <summary>
    /// When the waiter list panel requested it, the next panel is routed to the waiter list. After
    /// that, every listener, the promo rotation and the countdown are torn down so nothing fires
    /// after dismissal.
    /// </summary>
    protected override void onStartDismiss()
    {
        if(ProfileWaiterListPanel.GotoWaiterShop)
        {
            Is_Open_By_Waiter_List = true;
            Single.UIRestaurant.SetNextPanelType(MainScenePanelType.Panel_WaiterList);
        }

        Is_Open_By_Waiter_List = false;

        UnRegistEvent();

        // This stops the InvokeRepeating promo rotation started in InitializePromoteWaiters.
        CancelInvoke();

        RemainTimer.onSecondChanged.RemoveListener(OnRemainTimerSecondChanged);
        RemainTimer.onComplete.RemoveListener(OnRemainTimerComplete);
        RemainTimer.Stop();

        base.onStartDismiss();
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        SingletonWithoutMono<Cook2StateManager>.Instance.PopState();
    }

    /// <summary>
    /// Ticks the countdown every frame, but only while it is running; a stopped or completed timer
    /// is skipped.
    /// </summary>
    private void Update()
    {
        if (RemainTimer == null)
            return;

        if (RemainTimer.state == Timer.State.STOP || RemainTimer.state == Timer.State.COMPLETE)
            return;

        RemainTimer.Update(0.0f);
    }

    /// <summary>
    /// Fills the labels whose text does not depend on the server list.
    /// </summary>
    private void InitailizeFixedText()
    {
        PecoriText.text           = Single.Table.GetString(PECORI_TEXT_MESSAGE);

        RecommendTitle.text       = Single.Table.GetString(RECOMMEND_TEXT_MESSAGE);
        RecommendPrice.text       = RECOMMEND_RUBY_PRICE.ToString();
        
        Text_Message.text = Single.Table.GetString(4090049);
    }

    /// <summary>
    /// Called on each successful intro-list response. UnRegistEvent removes every listener on these
    /// three controls, not only the ones added here.
    /// </summary>
    private void RegistEvent()
    {
        ScrollRect.AddEventListener("selected", OnSelectedWaiterCallback);
        WaiterManagement.AddEventListener("selected", OnWaiterManagementCallback);
        Recommend.AddEventListener("selected", OnWaiterRecommendCallback);
    }

    private void UnRegistEvent()
    {
        ScrollRect.RemoveAllEventListener();
        WaiterManagement.RemoveAllEventListener();
        Recommend.RemoveAllEventListener();
    }



    /// <summary>
    /// Shows the first promoted waiter at once and then every 10 seconds. OnCompleteWaiterIntroList
    /// calls CancelInvoke before this, so a reload does not stack a second repetition.
    /// </summary>
    private void InitializePromoteWaiters()
    {
        PromoteWaiters.Clear();
        PromoteWaiters = Single.Table.GetWaiterMarketListToPromote();

        InvokeRepeating("InvokeRepeatingUpdataPromoteWaiter", 0.0f, 10.0f);
    }

    private void InitailizeScrollRect(List<GameProtocol.NWaiterIntro> list)
    {
        ScrollRect.SetContents(list);
    }

    /// <summary>
    /// Existing listeners are removed before being added again, so repeated loads leave one
    /// subscription per event; the timer then restarts toward endTimeTick.
    /// </summary>
    private void InitializeRemainTime(long endTimeTick)
    {
        RemainTimer.onSecondChanged.RemoveListener(OnRemainTimerSecondChanged);
        RemainTimer.onComplete.RemoveListener(OnRemainTimerComplete);
        RemainTimer.Stop();

        RemainTimer.onSecondChanged.AddListener(OnRemainTimerSecondChanged);
        RemainTimer.onComplete.AddListener(OnRemainTimerComplete);

        RemainTimer.Start(endTimeTick);
    }

    /// <summary>
    /// Hours appear only when positive, and the minute–second colon is wrapped in a rich-text
    /// colour tag. For example, 1 h 5 m 9 s shows as 01:05:09, while 0 h 5 m 9 s shows as 05:09.
    /// </summary>
    private void OnRemainTimerSecondChanged(Timer timer)
    {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

        if (0 < timer.remainedHour)
        {
            stringBuilder.Append(string.Format("{0:00}:", timer.remainedHour));
        }
        if (0 <= timer.remainedMinute)
        {
            stringBuilder.Append(string.Format("{0:00}", timer.remainedMinute));
        }        
        if (0 <= timer.remainedSecond)
        {
            stringBuilder.Append("<color=#603C22FF>:</color>");
            stringBuilder.Append(string.Format("{0:00}", timer.remainedSecond));
        }

        RemainTimeLabel.text = stringBuilder.ToString();
    }

    /// <summary>
    /// When the countdown ends, the list is fetched again through the same path used when the panel
    /// opens.
    /// </summary>
    private void OnRemainTimerComplete(Timer timer)
    {
        Single.UIGlobal.OpenLoadingPanel();

        StartCoroutine(CheckWaiterIntroList());
    }

    /// <summary>
    /// Loads the skeleton at resourcePath and loops its "fl_walk" animation on track 0. If the
    /// asset or that animation is missing, it returns before Clear, so the previous waiter stays on
    /// screen.
    /// </summary>
    private void ResetSpineObject(string resourcePath)
    {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append(resourcePath);

        SkeletonDataAsset skeletonData = Single.Resource.GetSkeleton(stringBuilder.ToString());
        if (skeletonData == null)
        {
            if (SelectServerSetting.m_ShowLog)
                Debug.LogError("Not Found SkeletonDataAsset");
            return;
        }

        Spine.Animation animation = skeletonData.GetAnimationStateData().SkeletonData.FindAnimation("fl_walk");
        if (animation == null)
        {
            return;
        }

        PromoteWaiter.Clear();
        PromoteWaiter.skeletonDataAsset = skeletonData;
        PromoteWaiter.Initialize(true);
        PromoteWaiter.AnimationState.SetAnimation(0, animation, true);
        PromoteWaiter.gameObject.SetActive(true);
    }

    private void InvokeRepeatingUpdataPromoteWaiter()
    {
        // Shrinks the card to zero over 0.3 s and swaps the data only when the tween completes.
        // UpdatePromoteWaiterData then grows it back, so the change happens while the card is
        // invisible.
        LeanTween.scale(PromoteWaiterCard, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(UpdatePromoteWaiterData);
    }

    /// <summary>
    /// Clamps the index into range, shows that entry and advances the index with wrap. For example,
    /// with 3 entries and index 2 it shows the third one and the index becomes 0. Every early
    /// return here skips the grow tween, so the card stays at zero scale.
    /// </summary>
    private void UpdatePromoteWaiterData()
    {
        if (null == PromoteWaiters || PromoteWaiters.Count <= 0)
        {
            return;
        }

        if (PromoteWaiters.Count <= CurrentPromoteWaiterIndex)
        {
            CurrentPromoteWaiterIndex = PromoteWaiters.Count - 1;
        }
        else if (CurrentPromoteWaiterIndex < 0)
        {
            CurrentPromoteWaiterIndex = 0;
        }

        WaiterMarketData data = PromoteWaiters[CurrentPromoteWaiterIndex];
        if (null == data)
        {
            return;
        }

        CCharacterInfo characterData = Single.Table.GetCharacterInfo(data.Id);
        if (null == characterData)
        {
            return;
        }

        PromoteWaiterName.text       = Single.Table.GetString(characterData.NameIndex);
        PromoteWaiterDescription.text = Single.Table.GetString(characterData.DescriptionIndex);
        ResetSpineObject(characterData.ResourcePath);

        ++CurrentPromoteWaiterIndex;
        if (PromoteWaiters.Count <= CurrentPromoteWaiterIndex)
        {
            CurrentPromoteWaiterIndex = 0;
        }

        LeanTween.scale(PromoteWaiterCard, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
    }

    /// <summary>
    /// Ignored while a recommend or scroll click is active. The manage flag is set before the
    /// target check, so it blocks the other buttons even when the check fails.
    /// </summary>
    private void OnWaiterManagementCallback(BaseEvent _event)
    {
        if (_bclickRecommend || _bclickScroll == true)
        {
            return;
        }

        SetClick(CLICK_CHECK.MANAGE);

        var dispathcerObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (null == dispathcerObject)
        {
            return;
        }

        Is_Open_By_Waiter_List = true;
        Single.UIRestaurant.SetNextPanelType(MainScenePanelType.Panel_WaiterList);

        Dismiss();
    }

    /// <summary>
    /// Message box callback: true means the player accepted, which opens the ruby tab of the shop.
    /// </summary>
    private void onSelectedShop(bool result)
    {
        if (result == true)
        {
            Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby);
        }
    }

    /// <summary>
    /// If the player's ruby is below RECOMMEND_RUBY_PRICE, this offers the ruby shop and stops.
    /// Otherwise it asks for confirmation with the price filled into the message, and
    /// OnMessageBoxCallback sends the reset.
    /// </summary>
    private void OnWaiterRecommendCallback(BaseEvent _event)
    {
        if (_bclickManage || _bclickScroll == true)
        {
            return;
        }

        SetClick(CLICK_CHECK.RECOMMEND);

        var dispathcerObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (null == dispathcerObject)
        {
            return;
        }

        Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>().RemoveAllEventListener();

        string message = string.Empty;
        MESSAGE_BOX_TYPE type = MESSAGE_BOX_TYPE.OK;

        if (RemainTimer.remainedTotalSecond <= 60)
        {
            message = Single.Table.GetString(DO_NOT_RECOMMEND_TEXT_MESSAGE);
        }

        if (Single.User.Ruby < RECOMMEND_RUBY_PRICE)
        {
            string rubyStr = CKHard.GetGoodsString(Cook2Network.GoodsType.Ruby);
            string noticeStr = StringUtility.ReplaceByParameter(Single.Table.GetString(1010009), rubyStr);
            Single.UIRestaurant.OpenMessageBox(noticeStr, MESSAGE_BOX_TYPE.OK_CANCEL, onSelectedShop);
            return;
        }

        message = StringUtility.ReplaceByParameter(Single.Table.GetString(WAITER_RECOMMEND_TEXT_MESSAGE), RECOMMEND_RUBY_PRICE.ToString());
        type = MESSAGE_BOX_TYPE.OK_CANCEL;
        Single.UIRestaurant.OpenMessageBox(message, type, OnMessageBoxCallback);
    }

    /// <summary>
    /// Only an accepted confirmation proceeds. The loading panel opens before the coroutine, and
    /// OnCompleteRecommendResetWaiterIntroList closes it.
    /// </summary>
    private void OnMessageBoxCallback(bool result)
    {
        if(result == false)
        {
            return;
        }

        Single.GameScene.RequestServing(false);

        Single.UIGlobal.OpenLoadingPanel();

        StartCoroutine(CheckRecommendResetWaiterIntroList((int)GoodsType.Ruby, (int)RECOMMEND_RUBY_PRICE));
    }

    /// <summary>
    /// Sends the same ruby reset request as OnMessageBoxCallback, but after clearing the purchase
    /// message panel's listeners.
    /// </summary>
    private void OnConfirmWaiterRecommendCallback(BaseEvent _event)
    {
        Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>().RemoveAllEventListener();

        Single.GameScene.RequestServing(false);

        Single.UIGlobal.OpenLoadingPanel();

        StartCoroutine(CheckRecommendResetWaiterIntroList((int)Cook2Network.GoodsType.Ruby, (int)RECOMMEND_RUBY_PRICE));
    }

    private void OnCancelWaiterRecommendCallback(BaseEvent _event)
    {
        Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>().RemoveAllEventListener();
    }

    /// <summary>
    /// Ignored while a recommend or manage click is active. After that it checks the event target,
    /// clears stale listeners on the purchase message panel, skips waiters already bought, and
    /// looks up the character and waiter table rows before branching on currency.
    /// </summary>
    private void OnSelectedWaiterCallback(BaseEvent _event)
    {
        if (_bclickRecommend || _bclickManage == true)
        {
            return;
        }

        if (null == _event || null == _event.GetTarget())
        {
            return;
        }

        SetClick(CLICK_CHECK.SCROLL);

        var waiterContent = (_event.GetTarget() as GameObject).GetComponent<HeadHuntingServiceContent>();
        if (null == waiterContent)
        {
            return;
        }

        HeadHuntingPurchaseMessagePanel messagePanel = Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>();
        if (null != messagePanel)
        {
            messagePanel.RemoveAllEventListener();
        }

        if (waiterContent.IsPurchase == true)
        {
            return;
        }

        CCharacterInfo characterData = Single.Table.GetCharacterInfo(waiterContent.ContentData.CharacterId);
        if (null == characterData)
        {
            return;
        }

        WaiterData characterStatusData = Single.Table.GetWaiterData(characterData.abilityID);
        if (null == characterStatusData)
        {
            return;
        }

        // Only Ruby and Coin are handled; any other money type falls through without opening
        // anything.
        switch ((Cook2Network.GoodsType)characterStatusData.MoneyType)
        {
            // Ruby
            case GoodsType.Ruby:
                {
                    // 가격보다 Ruby가 부족한 경우
                    if (Single.User.Ruby < characterStatusData.Price)
                    {
                        Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(LACK_RUBY_TEXT_MESSAGE), () =>
                        {
                            Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Ruby);
                        });

                    }
                    else
                    {
                        // The popup's Data holds the character id, and OnConfirmBuyWaiterCallback
                        // casts its event target to uint to read that id back.
                        Single.UIPanel.OpenPopup<HeadHuntingPurchaseMessagePanel>(
                            (HeadHuntingPurchaseMessagePanel w) =>
                        {
                            w.SetMessage(
                                    StringUtility.ReplaceByParameter(
                                        Single.Table.GetString(RUBY_BUY_WAITER_TEXT_MESSAGE),
                                        characterStatusData.Price.ToString(),
                                        StringUtility.ReplaceByParameter(
                                            Single.Table.GetString(characterData.NameIndex)
                                        )
                                    ),
                                    HeadHuntingPurchaseMessagePanel.ButtonType.BOTH,
                                    true,
                                    TextAnchor.MiddleCenter
                                );
                            w.Data = waiterContent.ContentData.CharacterId;
                            w.AddEventListener("confirm", OnConfirmBuyWaiterCallback);
                            w.AddEventListener("cancel", OnCancelBuyWaiterCallback);
                            w.WaiterCard.SetContent(waiterContent.ContentData);
                        });
                    }
                    break;
                }

            //Coin
            case GoodsType.Coin:
                {
                    // 가격보다 coin이 부족한 경우
                    if (Single.User.Coin < characterStatusData.Price)
                    {
                        Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(LACK_COIN_TEXT_MESSAGE), () =>
                        {
                            Single.UIPanel.OpenShopPanel(Cook2.CShopMenuTabType.Coin);
                        });
                    }
                    else
                    {
                        // Mirrors the ruby branch, using the coin text key and the same confirm
                        // and cancel handlers.
                        Single.UIPanel.OpenPopup<HeadHuntingPurchaseMessagePanel>(
                            (HeadHuntingPurchaseMessagePanel w) =>
                        {
                            w.SetMessage(
                                    StringUtility.ReplaceByParameter(
                                        Single.Table.GetString(COIN_BUY_WAITER_TEXT_MESSAGE),
                                        characterStatusData.Price.ToString(),
                                        StringUtility.ReplaceByParameter(
                                            Single.Table.GetString(characterData.NameIndex)
                                        )
                                    ),
                                    HeadHuntingPurchaseMessagePanel.ButtonType.BOTH,
                                    true, TextAnchor.MiddleCenter);
                            w.Data = waiterContent.ContentData.CharacterId;
                            w.AddEventListener("confirm", OnConfirmBuyWaiterCallback);
                            w.AddEventListener("cancel", OnCancelBuyWaiterCallback);
                            w.WaiterCard.SetContent(waiterContent.ContentData);
                        });
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// These open the matching shop tab when a yes/no result is true.
    /// </summary>
    private void OnRubyPopupCallback(bool result)
    {
        if (result)
        {
            Single.UIPanel.OpenShopPanel(CShopMenuTabType.Ruby);
        }
    }

    private void OnCoinPopupCallback(bool result)
    {
        if (result)
        {
            Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin);
        }
    }

    /// <summary>
    /// Re-reads the table rows for the chosen id and checks for a free slot before sending the
    /// purchase. For example, with 10 slots, 8 waiters and a FriendCount of 2, 10 − 8 + 2 = 4
    /// passes; with 10 waiters and no friends, 0 fails and the full-slot message is shown. If the
    /// waiter dictionary is null, no slot check is made.
    /// </summary>
    private void OnConfirmBuyWaiterCallback(BaseEvent _event)
    {
        // 웨이터를 구입하는 각 단계별 Confirm 에서 페이지 삭제 및 초기화
        CharacterId = (uint)_event.GetTarget();
        // Because CharacterId is unsigned, this only rejects 0.
        if (CharacterId <= 0)
        {
            return;
        }

        Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>().RemoveAllEventListener();
        Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>().Data = null;

        CCharacterInfo characterData = Single.Table.GetCharacterInfo(CharacterId);
        if (null == characterData)
        {
            return;
        }

        WaiterData characterStatusData = Single.Table.GetWaiterData(characterData.abilityID);
        if (null == characterStatusData)
        {
            return;
        }

        if (null != Single.User.GetWaiterDic())
        {
            // 웨이터 슬롯수가 가득 찼는가?
            if (0 < ProfileWaiterListPanel.FriendCount)
            {
                if (Single.User.WaiterSlotCount - Single.User.GetWaiterDic().Count + ProfileWaiterListPanel.FriendCount <= 0)
                {
                    Single.UIPanel.OpenOkWindow(Single.Table.GetString(4090028), null, 18);
                    return;
                }
            }
            else
            {
                if (Single.User.WaiterSlotCount - Single.User.GetWaiterDic().Count <= 0)
                {
                    Single.UIPanel.OpenOkWindow(Single.Table.GetString(4090028), null, 18);
                    return;
                }
            }
        }

        //이곳에서 서버로 구입 요청 날림.
        ScrollRect.SetEnable(false);

        Single.GameScene.RequestServing(false);

        Single.UIGlobal.OpenLoadingPanel();        
        StartCoroutine(CheckPurchaseWaiter(CharacterId, characterStatusData.MoneyType, (int)characterStatusData.Price));
    }

    private void OnCancelBuyWaiterCallback(BaseEvent _event)
    {
        Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>().RemoveAllEventListener();
        Single.UIPanel.Get<HeadHuntingPurchaseMessagePanel>().Data = null;
    }

    /// <summary>
    /// Waits frame by frame until no server request is pending, then subscribes to the shared
    /// "common web complete" event and sends the request. Because every request shares that event
    /// name, each completion handler removes itself.
    /// </summary>
    public IEnumerator CheckWaiterIntroList()
    {
        while (0 < Single.Web.GetServerSendCount())
        {
            yield return null;
        }

        if (0 == Single.Web.GetServerSendCount())
        {
            Single.Web.AddEventListener("common web complete", OnCompleteWaiterIntroList);
            Single.Web.RequestGetWaiterIntroList(Single.Web.GetProtocolSeq());
        }
    }

    /// <summary>
    /// The loading panel is closed and the listener removed before the result check, so a failed or
    /// empty response also unsubscribes and hides the spinner.
    /// </summary>
    private void OnCompleteWaiterIntroList(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();


        string resultData = Single.Web.GetStringResultData(PROTODEF.GetWaiterIntroList);
        var resultObject = GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetWaiterIntroList>(resultData);

        Single.Web.RemoveEventListener("common web complete", OnCompleteWaiterIntroList);
        if (null == resultObject || resultObject.Result != 0 || true == string.IsNullOrEmpty(resultData))
        {
            return;
        }

        // This clears any earlier promo rotation before InitializePromoteWaiters starts a new one.
        CancelInvoke();

        RegistEvent();

        InitializeRemainTime(resultObject.EndTimeTicks);
        InitializePromoteWaiters();
        InitailizeScrollRect(resultObject.CharacterList);                 

        ScrollRect.SetVisible(true);
        ScrollRect.SetEnable(true);

        base.onStartBringIn();
    }

    /// <summary>
    /// Same wait-then-send pattern as CheckWaiterIntroList, this time for the paid reset of the
    /// list.
    /// </summary>
    public IEnumerator CheckRecommendResetWaiterIntroList(int goodsType, int price)
    {
        while (0 < Single.Web.GetServerSendCount())
        {
            yield return null;
        }

        if (0 == Single.Web.GetServerSendCount())
        {
            Single.Web.AddEventListener("common web complete", OnCompleteRecommendResetWaiterIntroList);
            Single.Web.RequestResetWaiterIntroList(Single.Web.GetProtocolSeq(), goodsType, price);
        }
    }

    /// <summary>
    /// On success, this updates the player's goods totals from the response and refills the list;
    /// the countdown and promo card are left as they are.
    /// </summary>
    private void OnCompleteRecommendResetWaiterIntroList(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();


        string resultData = Single.Web.GetStringResultData(PROTODEF.ResetWaiterIntroList);
        var resultObject = GameReceivePacket.ResponsePacketData<GameProtocol.Res_ResetWaiterIntroList>(resultData);

        Single.Web.RemoveEventListener("common web complete", OnCompleteRecommendResetWaiterIntroList);
        if (null == resultObject || resultObject.Result != 0 || true == string.IsNullOrEmpty(resultData))
        {            
            return;
        }

        CKGoodsUpdater goodsUpdater = new CKGoodsUpdater();
        goodsUpdater.TotalGoods(resultObject.TotalGoods);

        InitailizeScrollRect(resultObject.CharacterList);
    }

    /// <summary>
    /// Same wait-then-send pattern, here sending the chosen character id with its money type and
    /// price.
    /// </summary>
    public IEnumerator CheckPurchaseWaiter(uint characterId, int goodsType, int price)
    {
        while (0 < Single.Web.GetServerSendCount())
        {
            yield return null;
        }

        if (0 == Single.Web.GetServerSendCount())
        {
            Single.Web.AddEventListener("common web complete", OnCompletePurchaseWaiter);
            Single.Web.RequestPurchaseWaiter(Single.Web.GetProtocolSeq(), characterId, goodsType, price);
        }
    }

    /// <summary>
    /// On success, this records a tracking event, updates goods totals, and adds the waiter under
    /// the server's unique id with the stored CharacterId.
    /// </summary>
    private void OnCompletePurchaseWaiter(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();


        string resultData = Single.Web.GetStringResultData(PROTODEF.BuyWaiter);
        var resultObject = GameReceivePacket.ResponsePacketData<GameProtocol.Res_BuyWaiter>(resultData);

        Single.Web.RemoveEventListener("common web complete", OnCompletePurchaseWaiter);
        if (null == resultObject || resultObject.Result != 0 || true == string.IsNullOrEmpty(resultData))
        {
            return;
        }

        System.Collections.Generic.Dictionary<string, string> eventValues = new System.Collections.Generic.Dictionary<string, string>();
        AppsFlyer.trackRichEvent("af_user_waiter", eventValues);

        CKGoodsUpdater goodsUpdater = new CKGoodsUpdater();
        goodsUpdater.TotalGoods(resultObject.TotalGoods);

        // 웨이터 정보 배열에 추가
        Single.User.AddWaiterInfo(resultObject.CharacterUniqueId, CharacterId, resultObject.SkillList);

        ProfileWaiterListPanel.RefreshScrollList(true);

        // The first delegate fills the popup with the bought waiter. The second one reopens the
        // loading panel and fetches the intro list again, which is how the scroll list gets
        // re-enabled.
        Single.UIPanel.OpenPopup<HeadHuntingPurchaseCompletePanel>(
            (HeadHuntingPurchaseCompletePanel w) =>
        {
            w.InitializeWaiterObject(CharacterId, resultObject.SkillList);
        }, () =>
        {
            Single.UIGlobal.OpenLoadingPanel();

            StartCoroutine(CheckWaiterIntroList());
        });
    }
}
