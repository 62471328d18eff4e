/*
 * Fills one shop list entry from a shop table row and turns pointer input on it into UI events.
 * SetContent looks the row up by ID and, depending on the menu tab, runs Initialize steps that
 * first hide their widgets and then show and fill only those the row calls for, formatting numbers
 * and reading text templates from the string table. The pointer handlers share IsPointerDown,
 * TimePressStarted and the inherited m_isValid flag. A press dispatches button down, a release
 * that is still valid dispatches button up and possibly selected, and leaving the button cancels
 * the press. For rows whose ReferenceID is 100, a press also starts a hold timer that can dispatch
 * a group-selection event and cancel the normal release.
 */
using Cook2;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ShopPanelItemButton : BaseUIButton
{
    /// <summary>
    /// Keys into the string table for the count templates; InitializeItemCount picks one by menu
    /// tab.
    /// </summary>
    private const uint STRING_INDEX_ITEM_COUNT = 1010004;
    private const uint STRING_INDEX_RUBY_COUNT = 9090001;
    private const uint STRING_INDEX_COIN_COUNT = 9090002;

    private const float COIN_TO_PRICE_SPACE = 20.0f;
    private const int COUNT_POSITION_MOVE_LIMIT = 8;
    /// <summary>
    /// Seconds a press must be held, counted in fixed steps by ProcessStationary, before the hold
    /// event is dispatched.
    /// </summary>
    private const float TIME_LIMIT_STATIONARY = 0.5f;

    public Image ItemImage;
    public Text NameText;
    public Text CountText;

    public Image PriceUnitImage;
    public Text PriceText;
    
    public Text BonusText;
    public Image SaleImage;
    public Text SaleText;
    public Image BuyLimitedImage;
    public Text BuyLimitedText;
    public Image TimeLimitedImage;
    public Image NewImage;

    public Image EventPriceImage;
    public Image EventGoodsUnitImage;
    public Text EventPriceText;
    public Image m_ImageDisable;

    /// <summary>
    /// Row loaded by SetContent; it is null after a failed lookup, which also keeps OnPointerDown
    /// from starting the hold timer.
    /// </summary>
    public ShopInfo Data { get; set; }
    public Vector3 Position
    {
        get { return RectTransform.localPosition; }
        set { RectTransform.localPosition = value; }
    }
    public Vector2 Size
    {
        get { return RectTransform.sizeDelta; }
    }
    /// <summary>
    /// Time.time of the accepted press; OnPointerUp compares against it to ignore taps shorter than
    /// 0.05 s.
    /// </summary>
    private float TimePressStarted;
    /// <summary>
    /// True from an accepted press until release, exit or a completed hold; it blocks a second
    /// press and lets ProcessStationary notice the release.
    /// </summary>
    private bool IsPointerDown = false;
    private RectTransform m_RectTransform;
    /// <summary>
    /// Looked up once and cached, so Position and Size read and write this object's RectTransform
    /// without repeated GetComponent calls.
    /// </summary>
    private RectTransform RectTransform
    {
        get
        {
            if (null == m_RectTransform)
            {
                m_RectTransform = GetComponent<RectTransform>();
            }
            return m_RectTransform;
        }
    }

    /// <summary>
    /// Seconds accumulated by ProcessStationary for the current hold; reset when a press starts and
    /// after the hold fires.
    /// </summary>
    private float StationaryTime = 0.0f;

    public override void Awake()
    {
        base.Awake();
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        // Presses on a disabled button, and presses that arrive while one is already active, are
        // ignored, so events and the scale tween start once per press.
        if (false == IsEnable())
        {
            return;
        }

        if (IsPointerDown)
        {
            return;
        }

        TimePressStarted = Time.time;
        IsPointerDown = true;
        m_isTouchDown = true;
        m_isValid = true;
        DispatchEvent(new ButtonEvent("button down", gameObject));
        LeanTween.scale(gameObject, Cook2.Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);
        PlaySound();

        // Only rows with ReferenceID 100 get the hold behaviour; Data is checked because
        // SetContent may have found no row.
        if (null != Data)
        {
            if(100 == Data.ReferenceID)
            {
                StationaryTime = 0.0f;
                StartCoroutine(ProcessStationary());
            }
        }
    }

    /// <summary>
    /// Adds Time.fixedDeltaTime after each fixed step until TIME_LIMIT_STATIONARY is reached, or
    /// quits early when the press ends or becomes invalid; with a 0.02 s step the hold fires after
    /// 25 steps. The enable check is made only once, when the coroutine starts.
    /// </summary>
    private System.Collections.IEnumerator ProcessStationary()
    {
        if(true == IsEnable())
        {
            while (StationaryTime < TIME_LIMIT_STATIONARY)
            {
                if ((false == m_isValid) || (false == IsPointerDown))
                {
                    break;
                }

                yield return new WaitForFixedUpdate();
                StationaryTime += Time.fixedDeltaTime;
            }

            // 정지 상태 시간이 일정 시간을 넘어섰다.
            if (TIME_LIMIT_STATIONARY <= StationaryTime)
            {
                DispatchEvent(new BaseEvent("shop package group seleted", gameObject));

                // Clearing IsPointerDown and m_isValid after dispatching makes the following
                // OnPointerUp skip button up and selected, so a hold is not also read as a tap.
                StationaryTime = 0.0f;
                IsPointerDown = false;
                m_isValid = false;
            }
        }


        yield return null;
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        // A release always clears IsPointerDown and scales the button back to normal; events go
        // out only if the press was not cancelled by an exit or a completed hold.
        IsPointerDown = false;
        if (m_isValid)
        {
            m_isValid = false;
            DispatchEvent(new ButtonEvent("button up", gameObject));

            // Presses under 0.05 s send only button up; for example, down at 10.00 and up at 10.03
            // gives no selected, while up at 10.08 does.
            if ((Time.time - TimePressStarted) >= 0.05f)
            {
                DispatchEvent(new BaseEvent("selected", gameObject));
            }
        }
        LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        // Leaving the button cancels the press outright: both flags are cleared, so a later
        // release sends no events and a running hold timer stops at its next step.
        IsPointerDown = false;

        m_isValid = false;
        DispatchEvent(new ButtonEvent("button exit", gameObject));
        LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }

    public override void OnPointerEnter(PointerEventData _eventData)
    {
        // Revalidates a press that is still held but marked invalid; the extra scale tween runs
        // only when the button's Selectable transition is None.
        if( true == IsPointerDown )
        {
            if( false == m_isValid )
            {
                m_isValid = true;
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.Log(gameObject);
                }
                DispatchEvent(new ButtonEvent("button enter", gameObject));

                if (Selectable.Transition.None == m_button.transition)
                {
                    LeanTween.scale(gameObject, Cook2.Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);
                }
            }
        }
    }

    public void SetContent(uint id)
    {
        // On a failed lookup Data stays null and the widgets keep whatever the previous content
        // left in them.
        Data = Single.Table.GetShopInfo(id);
        if (null == Data)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("[ShopPanelItemButton - SetContent] Not Found Shop Data!!!. id = " + id);
            }
            return;
        }
        
        if (Data.MenuTab == Cook2.CShopMenuTabType.Premium)
        {
            // 프리미엄
            // 상품이름?아이콘이미지?카운트는 다 필요 없다. 
            // 오직 태그와 가격정보만 넣어라
            InitializeItemTag(Data.TagType, Data.Discount, Data.ReferenceID, Data.RestrictionCount);
            InitializePremiumItemPrice(Mathf.FloorToInt(Data.Price));
        }
        else
        {
            InitializeItemName(Data.NameIndex);
            InitializeItemImage(Data.ResourcePath);
            InitializeItemTag(Data.TagType, Data.Discount, Data.ReferenceID, Data.RestrictionCount);
            // Prices are floored before formatting, so 99.9 shows as 99.
            InitializeItemPrice(Data.MoneyType, Data.Discount, Mathf.FloorToInt(Data.Price));
            // The count shown includes the bonus, so Count 1000 with Bonus 200 displays as 1,200,
            // while InitializeItemBonus still receives the bare count.
            InitializeItemCount(Data.MenuTab, Data.Count + Data.Bonus);
            InitializeItemBonus(Data.MenuTab, Data.Bonus, Mathf.FloorToInt(Data.Count), Data.ReferenceID);
        }
    }

    private void InitializeItemName(uint nameIndex)
    {
        NameText.text = StringUtility.CheckRecipeName(Single.Table.GetString(nameIndex), 10);
    }
    private void InitializeItemImage(string resourcePath)
    {
        // Hidden first, so a path that yields no sprite leaves the image off instead of showing an
        // empty Image.
        ItemImage.gameObject.SetActive(false);
        ItemImage.sprite = Single.Resource.GetSprite(resourcePath);

        if (ItemImage.sprite == null)
        {
            return;
        }

        ItemImage.gameObject.SetActive(true);
    }
    private void InitializeItemTag(Cook2.ShopTagType type, float discount, uint referenceID, int restrictionCount)
    {
        // All four tags are hidden before the switch, so at most one is shown, and tag types not
        // listed show none.
        SaleImage.gameObject.SetActive(false);
        BuyLimitedImage.gameObject.SetActive(false);
        TimeLimitedImage.gameObject.SetActive(false);
        NewImage.gameObject.SetActive(false);

        switch (type)
        {
            case Cook2.ShopTagType.New:
                NewImage.gameObject.SetActive(true);
                break;
            case Cook2.ShopTagType.Discount:
                SaleImage.gameObject.SetActive(true);
                // Discount is a fraction: 0.25 becomes 25 and displays as 25%.
                SaleText.text = (Mathf.FloorToInt(discount * 100f)).ToString() + "%";
                break;
            case Cook2.ShopTagType.BuyLimited:
                // Remaining purchases, floored at zero: a limit of 5 with 2 bought shows 3, and
                // with 7 bought shows 0.
                int buyCount = Mathf.Max(0, restrictionCount - Single.User.GetLimitedItemCountByItemID(referenceID));

                BuyLimitedImage.gameObject.SetActive(true);
                BuyLimitedText.text = buyCount.ToString();
                break;
            case Cook2.ShopTagType.TimeLimited:
                TimeLimitedImage.gameObject.SetActive(true);
                break;
        }
    }

    private void InitializeItemPrice(Cook2.CGoodsType goodsType, float discount, int price)
    {
        if (SelectServerSetting.m_ShowLog)
        {
            Debug.LogWarningFormat("머니타입 : {0}, 가격 : {1}", goodsType, price);
        }
        // Both price displays are hidden up front, so goods types not listed in the switch leave
        // the entry without a price.
        PriceUnitImage.gameObject.SetActive(false);
        PriceText.gameObject.SetActive(false);
        EventPriceImage.gameObject.SetActive(false);
        EventPriceText.gameObject.SetActive(false);

        switch (goodsType)
        {
            case Cook2.CGoodsType.Ruby:
                PriceUnitImage.gameObject.SetActive(true);
                PriceUnitImage.sprite = Single.Resource.GetSprite("UI/Image/NewImage/icon_top4");
                PriceText.gameObject.SetActive(true);
                // Values from 100 up get group separators (12345 becomes 12,345 in a
                // comma-grouping culture); smaller values use ToString, because the 0,0 pattern
                // would pad 5 to 05.
                PriceText.text = (price >= 100) ? string.Format("{0:0,0}", price) : price.ToString();
                break;
            case Cook2.CGoodsType.Coin:
                PriceUnitImage.gameObject.SetActive(true);
                PriceUnitImage.sprite = Single.Resource.GetSprite("UI/Image/NewImage/icon_top3");
                PriceText.gameObject.SetActive(true);
                PriceText.text = (price >= 100) ? string.Format("{0:0,0}", price) : price.ToString();
                break;
            // Cash prices use the event price widgets and set no unit sprite.
            case Cook2.CGoodsType.Cash_YEN:
                EventPriceImage.gameObject.SetActive(true);
                EventPriceText.gameObject.SetActive(true);
                EventPriceText.text = (price >= 100) ? string.Format("{0:0,0}", price) : price.ToString();
                break;
        }
    }

    private void InitializePremiumItemPrice(int price)
    {
        // Premium rows show only the event price text; the other price widgets are not touched
        // here.
        EventPriceText.gameObject.SetActive(true);
        EventPriceText.text = (price >= 100) ? string.Format("{0:0,0}", price) : price.ToString();
    }

    private void InitializeItemCount(Cook2.CShopMenuTabType type, int count)
    {
        // The count stays hidden when it is zero or negative, or when the tab is Premium.
        CountText.gameObject.SetActive(false);
        if (count <= 0)
        {
            return;
        }

        if (Cook2.CShopMenuTabType.Premium == type)
        {
            return;
        }

        CountText.gameObject.SetActive(true);
        // The threshold here is 10, so values from 10 to 99 also go through the 0,0 pattern, which
        // prints them unchanged.
        CountText.text = (count >= 10) ? string.Format("{0:0,0}", count) : count.ToString();

        // The formatted number is inserted into a template chosen by tab: Ruby, Coin, or the
        // generic item template for every other tab.
        if (type == Cook2.CShopMenuTabType.Ruby)
        {
            CountText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_RUBY_COUNT), CountText.text);
        }
        else if (type == Cook2.CShopMenuTabType.Coin)
        {
            CountText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_COIN_COUNT), CountText.text);
        }
        else
        {
            CountText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_ITEM_COUNT), CountText.text);
        }
    }

    private void InitializeItemBonus(Cook2.CShopMenuTabType eMenuType, int iBonus, int iCount, uint referenceId)
    {
        // The bonus stays hidden when there is no bonus or when the tab is Coin.
        BonusText.gameObject.SetActive(false);
        if (iBonus <= 0)
        {
            return;
        }

        if (Cook2.CShopMenuTabType.Coin == eMenuType)
        {
            return;
        }

        BonusText.gameObject.SetActive(true);
        uint stringIndex = 0;
        // The Ruby tab is checked first, then the listed reference IDs; any other row gets the
        // default template.
        if (Cook2.CShopMenuTabType.Ruby == eMenuType)
        {
            stringIndex = 9010027;
        }
        else if (
            3010000 == referenceId ||
            3020000 == referenceId ||
            3030000 == referenceId ||
            3040000 == referenceId ||
            3110000 == referenceId ||
            3130000 == referenceId)
        {
            // 이미지 +1개 표시
            stringIndex = 9010032;
        }
        else
        {
            // 기본 +N 표시
            stringIndex = 9010033;
        }

        if (0 >= stringIndex)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("[ShopPanelItemButton - InitializeItemBonus] stringIndex Is Zero!!!");
            }
        }

        // The template receives two parameters, the base count and then the bonus, each grouped
        // from 100 up; for example, 1500 and 300 become 1,500 and 300.
        BonusText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(stringIndex),
            (iCount >= 100) ? string.Format("{0:0,0}", iCount) : iCount.ToString(),
            (iBonus >= 100) ? string.Format("{0:0,0}", iBonus) : iBonus.ToString());
    }
}
