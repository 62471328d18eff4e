/*
 * Shows one shop item as a card driven by a PiyoShopItemModel. Create loads the prefab by name,
 * calls Initialize and then SetModel. The card is torn down either by the static Release or by a
 * "Destroy" message on its messenger, and both paths release it and then destroy its GameObject.
 * OnNotify copies sprites and texts from the model, hides every tag badge, and then shows the one
 * badge that matches the tag type. InitializeItemBonus writes the bonus line from a table string.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;
using Cook2.Town;

namespace Cook2 {
namespace Town {
//********************************************************************************************
//! @brief 商品カード
//********************************************************************************************
public class PiyoShopItemView_ItemCard : IViewComponent<PiyoShopItemModel>
{
    /// <summary>
    /// Prefab references; OnNotify and InitializeItemBonus write into these.
    /// </summary>
    public Image            cardImage;
    public Image            itemImage;
    public Image            moneyImage;
    public Image            newImage;
    public Image            saleImage;
    public Image            timeLimitedImage;
    public Image            buyLimitedImage;
    public Text             nameText;
    public Text             moneyText;
    public Text             quantityText;
    public Text             bonusText;
    public Text             saleText;
    public Text             RestrictionText;

    //========================================================
    // Static Function
    //========================================================
    public static PiyoShopItemView_ItemCard Create(PiyoShopItemModel shopItem)
    {
        // The prefab is looked up by this name and must carry this component; if it doesn't,
        // GetComponent returns null and the following call throws.
        PiyoShopItemView_ItemCard card =
            Single.Resource.GetGameObject("PiyoShopItemView_ItemCard").GetComponent<PiyoShopItemView_ItemCard>();
        card.Initialize();
        card.SetModel(shopItem);

        return card;
    }

    public static void Release(PiyoShopItemView_ItemCard card)
    {
        // Instance Release runs before Destroy, the same order OnMessage_Destroy uses.
        card.Release();
        GameObject.Destroy(card.gameObject);
    }

    protected override void OnInitialize()
    {
        // Lets any sender on this card's messenger tear the card down; OnRelease removes the same
        // handler so a released card stops reacting.
        this.messenger.AddListener("Destroy", OnMessage_Destroy);
    }

    protected override void OnRelease()
    {
        this.messenger.RemoveListener("Destroy", OnMessage_Destroy);
    }

    /// <summary>
    /// Same release-then-destroy pair as the static Release, triggered by the message instead of a
    /// direct call.
    /// </summary>
    void OnMessage_Destroy(Message msg)
    {
        this.Release();
        GameObject.Destroy(this.gameObject);
    }

    protected override void OnNotify()
    {
        itemImage.sprite = model.item.GetSprite();
        moneyImage.sprite = model.GetMoney().GetSprite();

        nameText.text = model.item.GetName();
        moneyText.text = model.GetMoney().GetValue().ToString();
        // The count shown includes the bonus: quantity 10 with bonus 2 displays "X 12".
        quantityText.text = string.Format("X {0}",model.GetBonus() + model.GetQuantity());
        InitializeItemBonus(model.GetBonus(), model.GetQuantity(), model.GetUnitID());

        // 最初にすべて非表示にしておく
        UGUIExpansion.SetVisible(newImage, false);
        // The badges are hidden before the switch so that a later notify with a changed tag never
        // leaves the old badge showing next to the new one.
        UGUIExpansion.SetVisible(saleImage, false);
        UGUIExpansion.SetVisible(timeLimitedImage, false);
        UGUIExpansion.SetVisible(buyLimitedImage, false);

        // Sale value is a fraction and the int cast truncates: 0.25 gives "25%", 0.129 gives
        // "12%".
        saleText.text = string.Format("{0}%", (int)(model.GetSaleValue()*100));
        // The raw restriction number is shown, with no subtraction of past purchases.
        RestrictionText.text = model.GetRestriction().ToString();

        // At most one badge becomes visible; a tag type not listed here leaves all four hidden.
        switch(model.GetTagType())
        {
            case ShopTagType.New:           UGUIExpansion.SetVisible(newImage,          true); break;
            case ShopTagType.Discount:      UGUIExpansion.SetVisible(saleImage,         true); break;
            case ShopTagType.TimeLimited:   UGUIExpansion.SetVisible(timeLimitedImage,  true); break;
            case ShopTagType.BuyLimited:    UGUIExpansion.SetVisible(buyLimitedImage,   true); break;
        }
    }

    /// <summary>
    /// Bonus of 0 or less leaves the text hidden and returns. Otherwise it picks a table string by
    /// unit ID and fills its two parameters, the count first and then the bonus.
    /// </summary>
    void InitializeItemBonus(int iBonus, int iCount, uint referenceId=0)
    {
        UGUIExpansion.SetVisible(this.bonusText, false);
        if (0 >= iBonus)   return;

        UGUIExpansion.SetVisible(this.bonusText, true);

        uint stringIndex = 0;
        // The six listed unit IDs use string 9010032; every other ID, including the default 0,
        // uses 9010033.
        switch (referenceId)
        {
            case 3010000:
            case 3020000:
            case 3030000:
            case 3040000:
            case 3110000:
            case 3130000:
                stringIndex = 9010032;
                break;

            default:
                stringIndex = 9010033;
                break;
        }
        if(stringIndex <= 0 && SelectServerSetting.m_ShowLog) Debug.LogError("[ShopPanelItemButton - InitializeItemBonus] stringIndex Is Zero!!!");

        // Values of 100 or more use the "0,0" format, so 1500 becomes "1,500" with the culture's
        // separator. Smaller values use plain ToString, because "0,0" would pad 5 to "05".
        this.bonusText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(stringIndex), new string[] {
                                                ((iCount >= 100) ? string.Format("{0:0,0}", iCount) : iCount.ToString()),
                                               ((iBonus >= 100) ? string.Format("{0:0,0}", iBonus) : iBonus.ToString())});
    }
}

// EOF
}}
