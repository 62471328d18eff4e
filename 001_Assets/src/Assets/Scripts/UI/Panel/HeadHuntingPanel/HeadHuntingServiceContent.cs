/// <summary>
/// A selectable card in a scrolling list that shows one waiter's name, price, coin icon, genius
/// badge and Spine animation. SetContent resolves an NWaiterIntro through the table lookups, fills
/// the visuals and then passes the intro's purchase flag to SetContentEnable, which stamps the card
/// and replaces the price once it is purchased. The pointer handlers animate a press scale. Unless
/// the card is purchased, they emit "button down", "button up" and then "selected", which the
/// owning scroll rect listens for. IsPointerDown keeps a held press from re-triggering until the
/// pointer is released or leaves.
/// </summary>
public class HeadHuntingServiceContent : BaseUIButton
{
    const float COIN_TO_PRICE_SPACE = 20f;

    const uint WAITER_PURCHASE_COMPLETE_TEXT_MESSAGE = 4090025;

    public UnityEngine.UI.Text Name;

    public UnityEngine.UI.Image Coin;

    public UnityEngine.UI.Text Price;

    public UnityEngine.UI.Image Genius;

    public UnityEngine.UI.Image Image_Disable;
    public UnityEngine.UI.Image Stamp;
    public Spine.Unity.SkeletonGraphic Waiter;

    private UnityEngine.RectTransform m_RectTransform;
    private bool IsPointerDown;

    public GameProtocol.NWaiterIntro ContentData { get; set; }

    public bool IsPurchase { get; set; }

    /// <summary>
    /// Looked up once and cached, so repeated Position and Size reads skip GetComponent.
    /// </summary>
    private UnityEngine.RectTransform RectTransform
    {
        get
        {
            if (null == m_RectTransform)
            {
                m_RectTransform = gameObject.GetComponent<UnityEngine.RectTransform>();
            }

            return m_RectTransform;
        }
    }

    public UnityEngine.Vector3 Position
    {
        get { return RectTransform.localPosition; }
        set { RectTransform.localPosition = value; }
    }

    public UnityEngine.Vector2 Size
    {
        get { return RectTransform.sizeDelta; }
    }

    public override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Only the purchased case rewrites Price and hides Coin; clearing the flag leaves them as they
    /// are, so SetContent writes the price before calling this.
    /// </summary>
    public void SetContentEnable(bool enable)
    {
        IsPurchase = enable;

        if(null != Stamp)
        {
            Stamp.gameObject.SetActive(enable);
        }

        if(null != Image_Disable)
        {
            Image_Disable.gameObject.SetActive(enable);
        }

        if(true == enable)
        {
            Price.text = Single.Table.GetString(WAITER_PURCHASE_COMPLETE_TEXT_MESSAGE);
            Coin.gameObject.SetActive(false);
        }
    }

    public override void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (false == IsEnable()) return;

        // A purchased card gives no press feedback, and IsPointerDown stops a second down event
        // from replaying the sound and tween before an up or exit.
        if (true == IsPurchase || true == IsPointerDown)
        {
            return;
        }

        IsPointerDown = true;
        
        DispatchEvent(new ButtonEvent("button down", gameObject));

        LeanTween.scale(gameObject, Cook2.Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);
        PlaySound();
    }

    /// <summary>
    /// Resets the press state and scale even when the button is disabled, so the card returns to
    /// full size once the pointer leaves.
    /// </summary>
    public override void OnPointerExit(UnityEngine.EventSystems.PointerEventData eventData)
    {
        IsPointerDown = false;

        DispatchEvent(new ButtonEvent("button exit", gameObject));

        LeanTween.scale(gameObject, UnityEngine.Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
    }

    public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (false == IsEnable()) return;

        IsPointerDown = false;

        LeanTween.scale(gameObject, UnityEngine.Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);

        // A purchased card still returns to normal size but raises no events, so it cannot be
        // chosen.
        if (true == IsPurchase)
        {
            return;
        }

        DispatchEvent(new ButtonEvent("button up", gameObject));

        DispatchEvent(new BaseEvent("selected", gameObject));
    }

    public void SetContent(GameProtocol.NWaiterIntro waiterIntro)
    {
        // If either lookup fails, the card keeps everything it showed before, including its
        // previous ContentData.
        var characterInfo = Single.Table.GetCharacterInfo(waiterIntro.CharacterId);
        if(null == characterInfo)
        {
            return;
        }

        var data = Single.Table.GetWaiterData(characterInfo.abilityID);
        if (null == data)
        {
            return;
        }

        ContentData = waiterIntro;

        Name.text = Single.Table.GetString(characterInfo.NameIndex);
        Price.text = data.Price.ToString();
        Coin.gameObject.SetActive(true);

        // Estimates the text width as font size times character count. For a 30-point "1500" that
        // is 120, so with Price at x 0 the coin lands at 0 - 60 - 20 = -80.
        int space = Price.fontSize * Price.text.Length;

        UnityEngine.Vector2 pos = (UnityEngine.Vector2)Coin.transform.localPosition;
        pos.x = Price.transform.localPosition.x - space * 0.5f - COIN_TO_PRICE_SPACE;
        Coin.transform.localPosition = pos;

        ResetSpineObject(characterInfo.ResourcePath);

        Genius.gameObject.SetActive(false);
        if (true == data.Genius)
        {
            Genius.gameObject.SetActive(true);
        }

        SetContentEnable(ContentData.IsPurchase);

    }

    private void ResetSpineObject(string resourcePath)
    {
        // When the skeleton is missing, the previous animation stays on Waiter, and an error is
        // logged only if the server setting enables logging.
        global::SkeletonDataAsset skeletonData = Single.Resource.GetSkeleton(resourcePath);
        if (null == skeletonData)
        {
            if (true == SelectServerSetting.m_ShowLog)
            {
                UnityEngine.Debug.LogError("Not Found SkeletonDataAsset");
            }
            return;
        }

        // Clears the current skeleton before the data asset is swapped; Initialize(true) then
        // rebuilds the graphic from the new asset.
        Waiter.Clear();

        Waiter.skeletonDataAsset = skeletonData;
        Waiter.Initialize(true);

        Waiter.gameObject.SetActive(true);
    }
}
