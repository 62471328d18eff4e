/*
 * Draws one layout card from a LayoutItemInfo. SetItemInfo stores the info, and
 * initializeButtonLayout first hides every badge, blind and option icon, then rebuilds the card.
 * Floor-expansion items read floor data from the table, decide whether they can be selected from
 * the user's level, the price type and the grid size, and show a coin or ruby price. Other items
 * load the object sprite, show store tags on the Buy tab, show unexpired option boosts, and show
 * either the owned count or the store price. The chosen IsPossibleSelect is written into the
 * stored info that GetItemInfo returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2.MVC;

public class LayoutView_Card : IViewComponent<LayoutItemInfo>
{
    /// <summary>
    /// Placeholder info used until SetItemInfo supplies one; redraws read only m_itemInfo.
    /// </summary>
    private LayoutItemInfo m_itemInfo = new LayoutItemInfo(0, 0, LayoutCategory.Cooking_All, 0, true, ExpandType.None, Cook2Network.CobjectLocation.Floor1);

    public Image Image_Item;
    public Image Image_Item2;
    public Image Image_StateIcon;

    public Image Image_Limited;
    public Image Image_Max;

    public Image Image_Sale1;
    public Image Image_Sale2;
    public Image Image_Sale2Icon;

    public Image Image_TagIcon;

    /// <summary>
    /// Parallel arrays indexed by boost kind: 0 flavor, 1 cooltime, 2 speed, 3 reputation, 4 vital,
    /// 5 cook. Both need at least six entries or the option section throws.
    /// </summary>
    public Image[] List_Image_OptionIcon;
    public Text[] List_Text_OptionIcon;

    public Image Image_Blind;
    public Image Image_Blind2;

    public Text Text_OptionETC;
    public Text Text_OptionValue;

    // UI
    public Text Text_Amount;
    public Text Text_Name;
    public Text Text_SalePrice;

    public LayoutPanel m_LayoutPanel;

    private float m_stationaryTime = 0f;
    private const float TIME_LIMIT_STATIONARY = 0.5f;

    private const string PATH_FRAME_PURCHASE            = "UI/Image/Frame_Purchase";
    private const string PATH_FRAME_STORAGE             = "UI/Image/Frame_Storage";

    private const float SCALE_PUSH = 0.85f;
    private RectTransform rectTransform = null;
    /// <summary>
    /// Looks up the RectTransform on first use and caches it for later redraws.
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

    public SkeletonGraphic m_SkeletonGraphic;
    public SkeletonGraphic m_SkeletonGraphic2;
    public Sprite m_SpriteStorage;
    public Sprite m_SpriteRed;
    public Sprite m_SpriteGreen;
    public Sprite m_SpriteBlue;
    public Sprite m_SpriteAll;
    /// <summary>
    /// Indexed by the target food category's enum value minus one, clamped to the array bounds.
    /// </summary>
    public Sprite[] m_SpriteFood;

    public Text m_TextLimitLevel;
    private bool m_IsPackage;

    /// <summary>
    /// Hides the limited, max and sale badges before the first redraw.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        m_stationaryTime = 0.0f;

        Image_Limited.gameObject.SetActive(false);
        Image_Max.gameObject.SetActive(false);
        Image_Sale1.gameObject.SetActive(false);
        Image_Sale2.gameObject.SetActive(false);
    }

    public override void Start()
    {
        base.Start();
        initialize();
    }

    /// <summary>
    /// Runs from Start, after Awake, and hides the option icons and the two extra option texts; the
    /// per-slot option texts are left alone here.
    /// </summary>
    void initialize()
    {
        for (int i = 0; i < List_Image_OptionIcon.Length; i++)
        {
            List_Image_OptionIcon[i].gameObject.SetActive(false);
        }

        Text_OptionETC.gameObject.SetActive(false);
        Text_OptionValue.gameObject.SetActive(false);
    }

    /// <summary>
    /// Called by the card controller on notify; every call redraws the whole card at once.
    /// </summary>
    public void SetItemInfo(LayoutItemInfo _itemInfo)
    {
        m_itemInfo = _itemInfo;
        initializeButtonLayout();
    }

    public LayoutItemInfo GetItemInfo()
    {
        return m_itemInfo;
    }  

    /// <summary>
    /// Rebuilds the card from m_itemInfo. The method resets every overlay first so a reused card
    /// never keeps badges from its previous item, then draws either an expansion card or an object
    /// card. The layout panel supplies the currency sprites and the current tab.
    /// </summary>
    public void initializeButtonLayout()
    {
        if (m_LayoutPanel == null)
        { 
            // A scene search runs only while no panel is assigned; the result is kept for later
            // redraws.
            m_LayoutPanel = GameObject.FindObjectOfType<LayoutPanel>();
        }

        // Restores normal scale on every redraw.
        m_rectTransform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

        m_SkeletonGraphic.gameObject.SetActive(false);
        m_SkeletonGraphic2.gameObject.SetActive(false);

        Image_Limited.gameObject.SetActive(false);
        Image_Max.gameObject.SetActive(false);
        Image_Sale1.gameObject.SetActive(false);
        Image_Sale2.gameObject.SetActive(false);
        Image_TagIcon.gameObject.SetActive(false);

        m_TextLimitLevel.text = string.Empty;

        Image_Blind.gameObject.SetActive(false);
        Image_Blind2.gameObject.SetActive(false);

        // Hides every option icon and value so that only boosts the new item has become visible
        // below.
        for (int i = 0; i < List_Image_OptionIcon.Length; i++)
        {
            List_Image_OptionIcon[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < List_Text_OptionIcon.Length; i++)
        {
            List_Text_OptionIcon[i].gameObject.SetActive(false);
        }

        // For an ObjectID of 0 or less only the reset above happens, so the name, amount and item
        // images keep what they last showed.
        if (0 < m_itemInfo.ObjectID)
        {
            // Sprite Icon
            if (m_itemInfo.LayoutCategory == LayoutCategory.Floor_Expansion)
            {
                Image_Item2.gameObject.SetActive(false);
                m_SkeletonGraphic.gameObject.SetActive(false);

                #region SpriteIcon
                // For expansion items ObjectID is the key into the floor table.
                MapExpansionData expansionInfo = Single.Table.GetFloorInfo(m_itemInfo.ObjectID);
                string itemNameFormat = Single.Table.GetString(6110000);

                // The alternative name format is used for a Floor expansion or while the user is
                // on BFloor1.
                if (m_itemInfo.ExpandType == ExpandType.Floor || Single.User.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1)
                {
                    itemNameFormat = Single.Table.GetString(6110001);
                }

                // Both parameters get Size, so Size 12 fills both placeholders with 12.
                itemNameFormat = StringUtility.ReplaceByParameter(itemNameFormat, new string[] { expansionInfo.Size.ToString(), expansionInfo.Size.ToString() });
                Text_Name.text = itemNameFormat;
                
                // Selection rules: a level at or above LevelLimit is always selectable. Below it,
                // a PriceType 2 item is blinded and shows "LV. n". Any other price type is still
                // selectable when it is exactly one step past the current grid or is a Floor
                // expansion. With grid X 10 and Size 11 it is selectable; with Size 12 it is
                // blinded.
                if (expansionInfo.LevelLimit <= Single.User.Level)
                {
                    Image_Blind.gameObject.SetActive(false);
                    m_itemInfo.IsPossibleSelect = true;
                }
                else
                {
                    if (m_itemInfo.PriceType == 2)
                    {
                        Image_Blind.gameObject.SetActive(true);
                        m_itemInfo.IsPossibleSelect = false;
                        m_TextLimitLevel.text = string.Format("LV. {0}", expansionInfo.LevelLimit);
                    }
                    else
                    {
                        if ((expansionInfo.Size - Single.User.MapGridSize.X) == 1 || m_itemInfo.ExpandType == ExpandType.Floor)
                        {
                            Image_Blind.gameObject.SetActive(false);
                            m_itemInfo.IsPossibleSelect = true;
                        }
                        else
                        {
                            Image_Blind.gameObject.SetActive(true);

                            m_itemInfo.IsPossibleSelect = false;
                            m_TextLimitLevel.text = string.Format("LV. {0}", expansionInfo.LevelLimit);
                        }
                    }
                }

                Image_Item.gameObject.SetActive(true);
                Image_Item.sprite = m_LayoutPanel.m_SpriteExtendArea;
                // Expansion cards use the panel's shared expand-area sprite at a fixed 150 x 150.
                Image_Item.rectTransform.sizeDelta = new Vector2(150f, 150f);

                string splitPath = string.Empty;
                Sprite splitImage = null;

                // PriceType 2 uses coin and 1 uses ruby. Any other value leaves Text_Amount and
                // the state icon as they were.
                if (m_itemInfo.PriceType == 2)
                {
                    splitPath = "UI/Icon/Icon_Coin";

                    // Values under 10 skip the "0,0" format because it would pad them to two
                    // digits (5 would print as 05); 1234 prints as 1,234.
                    if (expansionInfo.PriceCoin < 10)
                    {
                        Text_Amount.text = expansionInfo.PriceCoin.ToString();
                    }
                    else
                    {
                        Text_Amount.text = string.Format("{0:0,0}", expansionInfo.PriceCoin);
                    }

                    splitImage = m_LayoutPanel.m_SpriteCoin;
                }
                else if (m_itemInfo.PriceType == 1)
                {
                    splitPath = "UI/Icon/Icon_Ruby";

                    if (expansionInfo.PriceRuby < 10)
                    {
                        Text_Amount.text = expansionInfo.PriceRuby.ToString();
                    }
                    else
                    {
                        Text_Amount.text = string.Format("{0:0,0}", expansionInfo.PriceRuby);
                    }

                    splitImage = m_LayoutPanel.m_SpriteRuby;
                }

                // The state icon changes only when it already holds a different sprite; an icon
                // with no sprite stays empty.
                if (splitImage != null && Image_StateIcon.sprite != null && !Image_StateIcon.sprite.Equals(splitImage))
                {
                    Image_StateIcon.sprite = null;
                    Image_StateIcon.sprite = splitImage;
                }

                Image_Limited.gameObject.SetActive(false);
                Image_TagIcon.gameObject.SetActive(false);
                #endregion
            }
            else
            {
                // Non-expansion items are always selectable and never blinded here.
                Image_Blind.gameObject.SetActive(false);
                m_itemInfo.IsPossibleSelect = true;

                #region SpriteIcon
                ObjectInfo objectInfo = Single.Table.GetObjectInfo(m_itemInfo.ObjectID);
                // LayoutStoreIndex selects the store row used for the tag and the price.
                LayoutStoreInfo layoutStoreInfo = Single.Table.GetLayoutStoreInfo(m_itemInfo.LayoutStoreIndex);

                // Sky and Island objects use Image_Item at a fixed offset and size; other objects
                // use Image_Item2 at its authored size.
                if (objectInfo.Category == ObjectCategory.Sky || objectInfo.Category == ObjectCategory.Island)
                {
                    Sprite splitImage = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);

                    // The sprite is replaced when it loaded, and also when loading failed while a
                    // different sprite was shown, because Equals(null) is false. So a missing
                    // resource clears the image.
                    if (splitImage != null || (Image_Item.sprite != null && !Image_Item.sprite.Equals(splitImage)))
                    {
                        Image_Item2.gameObject.SetActive(false);
                        Image_Item.gameObject.SetActive(true);

                        Image_Item.sprite = null;
                        Image_Item.sprite = splitImage;
                        Image_Item.rectTransform.anchoredPosition = new Vector3(0f, -18f);
                        Image_Item.rectTransform.sizeDelta = new Vector2(150f, 150f);
                    }
                }
                else
                {
                    string splitPath = objectInfo.ResourcePathByUI;
                    Sprite splitImage = Single.Resource.GetSprite(splitPath);

                    if (splitImage != null || (Image_Item2.sprite != null && !Image_Item2.sprite.Equals(splitImage)))
                    {
                        Image_Item.gameObject.SetActive(false);
                        Image_Item2.gameObject.SetActive(true);

                        Image_Item2.sprite = null;
                        Image_Item2.sprite = splitImage;
                    }
                }
                #endregion

                #region SpriteIcon_Tag
                // Tags show only on the Buy tab: 1 shows the tag icon, 2 limited, 3 the sale pair
                // with a currency icon, 4 max, and other IDs nothing.
                if (m_LayoutPanel.GetLayoutTabCategory() == LayoutTabCategory.Buy)
                {
                    switch (layoutStoreInfo.TagID)
                    {
                        case 1:
                            Image_TagIcon.gameObject.SetActive(true);
                            break;
                        case 2:
                            Image_Limited.gameObject.SetActive(true);
                            break;
                        case 3:
                            Image_Sale1.gameObject.SetActive(true);
                            Image_Sale2.gameObject.SetActive(true);
                            
                            string splitPath = string.Empty;

                            // A goods type not listed here keeps whatever sale icon sprite was set
                            // before.
                            if (layoutStoreInfo.Type == CGoodsType.Coin)
                            {
                                splitPath = "UI/Icon/Icon_Coin";
                                Image_Sale2Icon.sprite = m_LayoutPanel.m_SpriteCoin;
                            }
                            else if (layoutStoreInfo.Type == CGoodsType.Ruby)
                            {
                                Image_Sale2Icon.sprite = m_LayoutPanel.m_SpriteRuby;
                            }
                            else if (layoutStoreInfo.Type == CGoodsType.GachaPoint)
                            {
                                Image_Sale2Icon.sprite = m_LayoutPanel.m_SpriteGachaPoint;
                            }
                            else if (layoutStoreInfo.Type == CGoodsType.PekoriMedal)
                            {
                                Image_Sale2Icon.sprite = m_LayoutPanel.m_SpritePecoriMedal;
                            }
                            else if (layoutStoreInfo.Type == CGoodsType.PiyoStamp)
                            {
                                Image_Sale2Icon.sprite = m_LayoutPanel.m_SpritePiyoStamp;
                            }
                            break;
                        case 4:
                            Image_Max.gameObject.SetActive(true);
                            break;
                        default:
                            break;
                    }
                }
                #endregion

                #region Option
                List<int> myOptionIcon = new List<int>();
                float myBoostFlavor = 0.0f;

                // Items without an option row skip this section, so all boost slots stay hidden.
                if (Single.Table.IsContainObjectOptionInfo(m_itemInfo.ObjectID))
                {
                    ObjectOptionInfo objectOptionInfo = Single.Table.GetObjectOptionInfo(m_itemInfo.ObjectID);

                    // Every boost is shown only while the option row has not expired, so a past
                    // ExpiryDate hides all of them.
                    if (0 < objectOptionInfo.BoostCook && !IsObjectOptionInfoExpireTimeIsOver(objectOptionInfo))
                    {
                        List_Image_OptionIcon[5].gameObject.SetActive(true);
                        List_Text_OptionIcon[5].gameObject.SetActive(true);
                        List_Text_OptionIcon[5].text = string.Format("+{0}", objectOptionInfo.BoostCook);
                    }

                    if (0 < objectOptionInfo.BoostCooltime && !IsObjectOptionInfoExpireTimeIsOver(objectOptionInfo))
                    {
                        List_Image_OptionIcon[1].gameObject.SetActive(true);
                        List_Text_OptionIcon[1].gameObject.SetActive(true);
                        // Cooltime is shown with a minus sign, e.g. 3 prints as "-3".
                        List_Text_OptionIcon[1].text = string.Format("-{0}", objectOptionInfo.BoostCooltime);
                    }

                    if (0 < objectOptionInfo.BoostFlavor)
                    {
                        if (myOptionIcon.Count.Equals(0))
                        {
                            myBoostFlavor = objectOptionInfo.BoostFlavor;
                        }

                        // Only one flavor target is shown, checked in order: theme, then food
                        // category, then recipe category.
                        if (0 < objectOptionInfo.TargetThemeID)
                        {
                            if (!IsObjectOptionInfoExpireTimeIsOver(objectOptionInfo))
                            {
                                List_Image_OptionIcon[0].gameObject.SetActive(true);
                                List_Text_OptionIcon[0].gameObject.SetActive(true);

                                // BoostFlavor is a fraction, so 0.15 shows as "+15%".
                                float boostPercent = objectOptionInfo.BoostFlavor * 100f;
                                List_Text_OptionIcon[0].text = string.Format("+{0}%", boostPercent);

                                int splitThemeID = objectOptionInfo.TargetThemeID;

                                if (splitThemeID == 0)
                                {
                                    splitThemeID = 10;
                                }

                                // The theme icon is loaded by a path built from the theme ID and
                                // forced to 30 x 30.
                                List_Image_OptionIcon[0].sprite = Single.Resource.GetSprite(string.Format("UI/Icon/Theme/Icon_theme_{0}", splitThemeID));
                                List_Image_OptionIcon[0].rectTransform.sizeDelta = new Vector2(30f, 30f);
                            }
                        }   
                        else if (!objectOptionInfo.TargetFoodCategory.Equals(CRecipeFoodCategory.Empty))
                        {
                            if (!IsObjectOptionInfoExpireTimeIsOver(objectOptionInfo))
                            {
                                List_Image_OptionIcon[0].gameObject.SetActive(true);
                                List_Text_OptionIcon[0].gameObject.SetActive(true);

                                float boostPercent = objectOptionInfo.BoostFlavor * 100f;
                                List_Text_OptionIcon[0].text = string.Format("+{0}%", boostPercent);

                                // Enum value 3 maps to index 2. Values below 1 clamp to 0, and
                                // values past the array end clamp to its last sprite.
                                int splitIndex = ((int)objectOptionInfo.TargetFoodCategory) - 1;

                                if (splitIndex < 0)
                                {
                                    splitIndex = 0;
                                }
                                else if (splitIndex > m_SpriteFood.Length - 1)
                                {
                                    splitIndex = m_SpriteFood.Length - 1;
                                }

                                List_Image_OptionIcon[0].sprite = m_SpriteFood[splitIndex];
                                List_Image_OptionIcon[0].rectTransform.sizeDelta = new Vector2(30f, 30f);
                            }
                        }
                        else if (!objectOptionInfo.TargetCategory.Equals(CRecipeCategory.Empty))
                        {
                            if (!IsObjectOptionInfoExpireTimeIsOver(objectOptionInfo))
                            {
                                // Only Red, Green, Blue and All show an icon; any other category
                                // leaves slot 0 hidden. The icon size is not set in this branch.
                                switch (objectOptionInfo.TargetCategory)
                                {
                                    case CRecipeCategory.Red:
                                        List_Image_OptionIcon[0].gameObject.SetActive(true);
                                        List_Text_OptionIcon[0].gameObject.SetActive(true);

                                        float boostPercentRed = objectOptionInfo.BoostFlavor * 100f;
                                        List_Text_OptionIcon[0].text = string.Format("+{0}%", boostPercentRed);
                                        List_Image_OptionIcon[0].sprite = m_SpriteRed;
                                        break;

                                    case CRecipeCategory.Green:
                                        List_Image_OptionIcon[0].gameObject.SetActive(true);
                                        List_Text_OptionIcon[0].gameObject.SetActive(true);

                                        float boostPercentGreen = objectOptionInfo.BoostFlavor * 100f;
                                        List_Text_OptionIcon[0].text = string.Format("+{0}%", boostPercentGreen);
                                        List_Image_OptionIcon[0].sprite = m_SpriteGreen;
                                        break;

                                    case CRecipeCategory.Blue:
                                        List_Image_OptionIcon[0].gameObject.SetActive(true);
                                        List_Text_OptionIcon[0].gameObject.SetActive(true);

                                        float boostPercentBlue = objectOptionInfo.BoostFlavor * 100f;
                                        List_Text_OptionIcon[0].text = string.Format("+{0}%", boostPercentBlue);
                                        List_Image_OptionIcon[0].sprite = m_SpriteBlue;
                                        break;

                                    case CRecipeCategory.All:
                                        List_Image_OptionIcon[0].gameObject.SetActive(true);
                                        List_Text_OptionIcon[0].gameObject.SetActive(true);

                                        float boostPercentAll = objectOptionInfo.BoostFlavor * 100f;
                                        List_Text_OptionIcon[0].text = string.Format("+{0}%", boostPercentAll);
                                        List_Image_OptionIcon[0].sprite = m_SpriteAll;
                                        break;
                                }
                            }
                        }
                    }

                    if (0 < objectOptionInfo.BoostReputation && !IsObjectOptionInfoExpireTimeIsOver(objectOptionInfo))
                    {
                        List_Image_OptionIcon[3].gameObject.SetActive(true);
                        List_Text_OptionIcon[3].gameObject.SetActive(true);
                        // Reputation is multiplied by 50 for display, so 2 shows "+100".
                        List_Text_OptionIcon[3].text = string.Format("+{0}", objectOptionInfo.BoostReputation * 50);
                    }

                    if (0 < objectOptionInfo.BoostVital && !IsObjectOptionInfoExpireTimeIsOver(objectOptionInfo))
                    {
                        List_Image_OptionIcon[4].gameObject.SetActive(true);
                        List_Text_OptionIcon[4].gameObject.SetActive(true);
                        List_Text_OptionIcon[4].text = string.Format("+{0}", objectOptionInfo.BoostVital);
                    }

                    if (0 < objectOptionInfo.BoostSpeed && !IsObjectOptionInfoExpireTimeIsOver(objectOptionInfo))
                    {
                        List_Image_OptionIcon[2].gameObject.SetActive(true);
                        List_Text_OptionIcon[2].gameObject.SetActive(true);
                        // Speed is shown as a multiplier, e.g. 1.5 prints "x1.5".
                        List_Text_OptionIcon[2].text = string.Format("x{0}", objectOptionInfo.BoostSpeed);
                    }
                }
                #endregion

                #region PriceInfo
                // Defaults for an owned item: the storage sprite with no currency.
                string splitPath2 = PATH_FRAME_STORAGE;
                Sprite splitImage2 = m_SpriteStorage;

                StringBuilder priceInfoBuilder = new StringBuilder();

                // Store index 0 marks an item from the user's inventory. Its text is "owned /
                // total", and the owned count is red when it is 0 or less, e.g.
                // "<color=#f02020ff>0</color> / 3".
                if (m_itemInfo.LayoutStoreIndex.Equals(0))
                {
                    var amount = Single.User.GetObjectInventoryCount(m_itemInfo.ObjectID);

                    if (amount <= 0)
                    {
                        priceInfoBuilder.Append("<color=#f02020ff>");

                        // With none left, Blind2 covers the card when the panel is arranging the
                        // area of the current floor: the user's room on BFloor1 and the restaurant
                        // elsewhere.
                        if (Single.User.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1)
                        {
                            if (m_LayoutPanel != null && m_LayoutPanel.ArrangeOnMyroom)
                            {
                                Image_Blind2.gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            if (m_LayoutPanel != null && m_LayoutPanel.ArrangeOnRestaurant)
                            {
                                Image_Blind2.gameObject.SetActive(true);
                            }
                        }
                    }

                    priceInfoBuilder.Append(amount.ToString());

                    if (amount <= 0)
                    {
                        priceInfoBuilder.Append("</color>");
                    }

                    priceInfoBuilder.Append(" / ");
                    priceInfoBuilder.Append(Single.User.GetTotalRetentionObjectCount(m_itemInfo.ObjectID).ToString());
                }
                else
                {
                    // A store item shows its currency sprite and price; an unlisted goods type
                    // keeps the storage sprite.
                    splitPath2 = PATH_FRAME_PURCHASE;

                    if (layoutStoreInfo.Type == CGoodsType.Coin)
                    {
                        splitImage2 = m_LayoutPanel.m_SpriteCoin;
                    }
                    else if (layoutStoreInfo.Type == CGoodsType.Ruby)
                    {
                        splitImage2 = m_LayoutPanel.m_SpriteRuby;
                    }
                    else if (layoutStoreInfo.Type == CGoodsType.GachaPoint)
                    {
                        splitImage2 = m_LayoutPanel.m_SpriteGachaPoint;
                    }
                    else if (layoutStoreInfo.Type == CGoodsType.PekoriMedal)
                    {
                        splitImage2 = m_LayoutPanel.m_SpritePecoriMedal;
                    }
                    else if (layoutStoreInfo.Type == CGoodsType.PiyoStamp)
                    {
                        splitImage2 = m_LayoutPanel.m_SpritePiyoStamp;
                    }

                    // Prices under 10 are appended raw, avoiding the two-digit padding of "0,0".
                    if (layoutStoreInfo.Price < 10f)
                    {
                        priceInfoBuilder.Append(layoutStoreInfo.Price);
                    }
                    else
                    {
                        priceInfoBuilder.Append(string.Format("{0:0,0}", layoutStoreInfo.Price));
                    }
                }

                // Both tabs currently show the same text.
                if (m_LayoutPanel.GetLayoutTabCategory() == LayoutTabCategory.Store)
                {
                    Text_Amount.text = priceInfoBuilder.ToString();
                }
                else
                {
                    Text_Amount.text = priceInfoBuilder.ToString();
                }

                // Same rule as for expansions: only an icon that already holds a different sprite
                // is swapped.
                if (splitImage2 != null && Image_StateIcon.sprite != null && !Image_StateIcon.sprite.Equals(splitImage2))
                {
                    Image_StateIcon.sprite = null;
                    Image_StateIcon.sprite = splitImage2;
                }
                #endregion

                // The name comes from the object table and overwrites any earlier name.
                Text_Name.text = objectInfo.Name;
            }
        }
    }

    /// <summary>
    /// Parses ExpiryDate with DateTime.Parse, which throws on a null or unparseable string, and
    /// compares its ticks with ServerTime.Now. An expiry equal to now still counts as active. It is
    /// called once per boost check during a redraw.
    /// </summary>
    public bool IsObjectOptionInfoExpireTimeIsOver(ObjectOptionInfo optionInfo)
    {
        DateTime splitTime = DateTime.Parse(optionInfo.ExpiryDate);

        if (ServerTime.Now.Ticks > splitTime.Ticks)
        {
            return true;
        }

        return false;
    }
}
