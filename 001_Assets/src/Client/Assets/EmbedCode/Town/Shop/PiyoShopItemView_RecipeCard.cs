/*
 * Shows one recipe offer as a card driven by a PiyoShopItemModel, using the recipe's card art,
 * picture, rarity stars, name, level and price. Creation, release and the "Destroy" message follow
 * the same pattern as the other shop cards. OnNotify also shows the currency icon for the price,
 * either the stamp or the medal, and the same single tag badge as the item card. SetRare maps a
 * star count onto the rarity images.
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
public class PiyoShopItemView_RecipeCard : IViewComponent<PiyoShopItemModel>
{
    /// <summary>
    /// Prefab references; rareImage is indexed 0 to 4 by SetRare.
    /// </summary>
    public UGUIImage        cardImage;
    public UGUIImage[]      rareImage;
    public UGUIImage        recipeImage;
    public Image            newImage;
    public Image            saleImage;
    public Image            timeLimitedImage;
    public Image            buyLimitedImage;
    public UGUILabel        nameLabel;
    public UGUILabel        levelLabel;
    public UGUILabel        moneyLabel;
    public UGUIImage        piyoStampImage;
    public UGUIImage        PekoriMedalImage;
    public Text             saleText;
    public Text             RestrictionText;

    //========================================================
    // Static Function
    //========================================================
    public static PiyoShopItemView_RecipeCard Create(PiyoShopItemModel shopItem)
    {
        // The named prefab must hold this component, or the Initialize call throws on null.
        PiyoShopItemView_RecipeCard card =
            Single.Resource.GetGameObject("PiyoShopItemView_RecipeCard").GetComponent<PiyoShopItemView_RecipeCard>();
        card.Initialize();
        card.SetModel(shopItem);

        return card;
    }

    public static void Release(PiyoShopItemView_RecipeCard card)
    {
        card.Release();
        GameObject.Destroy(card.gameObject);
    }

    protected override void OnInitialize()
    {
        // Handler removed again in OnRelease.
        this.messenger.AddListener("Destroy", OnMessage_Destroy);
    }

    protected override void OnRelease()
    {
        this.messenger.RemoveListener("Destroy", OnMessage_Destroy);
    }

    void OnMessage_Destroy(Message msg)
    {
        // Release before Destroy, as in the static Release.
        this.Release();
        GameObject.Destroy(this.gameObject);
    }

    protected override void OnNotify()
    {
        cardImage.sprite = model.recipe.GetCardSprite();
        recipeImage.sprite = model.recipe.GetRecipeSprite();
        // Rarity is applied before the texts; SetRare only toggles star images.
        SetRare(model.recipe.GetRareStar());

        nameLabel.text = model.recipe.GetName();

        // A level of 0 or negative is displayed as 1; higher levels are shown as they are.
        int iLv = model.recipe.m_iLevel;
        if( iLv < 1 )
        {
            iLv = 1;
        }
        levelLabel.text = iLv.ToString();
        moneyLabel.text = model.GetMoney().GetValue().ToString();

        // 通貨種別
        MONEY money = model.GetMoney();
        // Only these two currencies toggle the icons, each showing its own and hiding the other.
        // Any other currency leaves both icons in their previous state.
        switch(money.GetTag())
        {
            case CGoodsType.PiyoStamp:
                UGUIExpansion.SetVisible( piyoStampImage, true  );
                UGUIExpansion.SetVisible( PekoriMedalImage, false );
                break;

            case CGoodsType.PekoriMedal:
                UGUIExpansion.SetVisible( PekoriMedalImage, true  );
                UGUIExpansion.SetVisible( piyoStampImage, false );
                break;
            default:
                break;
        }

        // 最初にすべて非表示にしておく
        UGUIExpansion.SetVisible(newImage, false);
        // Badges start hidden so the switch below shows at most one.
        UGUIExpansion.SetVisible(saleImage, false);
        UGUIExpansion.SetVisible(timeLimitedImage, false);
        UGUIExpansion.SetVisible(buyLimitedImage, false);

        // A sale value of 0.2 shows "20%"; fractions of a percent are cut off.
        saleText.text = string.Format("{0}%", (int)(model.GetSaleValue()*100));
        // The restriction is shown unchanged, without subtracting what the user has bought.
        RestrictionText.text = model.GetRestriction().ToString();

        // A tag not listed leaves every badge hidden.
        switch(model.GetTagType())
        {
            case ShopTagType.New:           UGUIExpansion.SetVisible(newImage,          true); break;
            case ShopTagType.Discount:      UGUIExpansion.SetVisible(saleImage,         true); break;
            case ShopTagType.TimeLimited:   UGUIExpansion.SetVisible(timeLimitedImage,  true); break;
            case ShopTagType.BuyLimited:    UGUIExpansion.SetVisible(buyLimitedImage,   true); break;
        }
    }

    /// <summary>
    /// A rare value below 5 hides the fifth image and shows the first rare images among indexes 0
    /// to 3. For example, 3 shows 0 to 2 and hides 3, and 0 or less hides all four. A value of 5 or
    /// more only turns the fifth image on and leaves 0 to 3 as they were. A non-empty array is read
    /// at index 4, so it needs at least five elements.
    /// </summary>
    public void SetRare(int rare)
    {
        // レアリティ
        if( rareImage != null && rareImage.Length > 0 )
        {
            // 4以下なら
            if( rare < 5 )
            {
                // レアリティ★5を非表示
                if( rareImage[4] != null )
                {
                    UGUIExpansion.SetVisible(rareImage[4], false);
                }

                // 通常のレアリティ表示
                for(int i=0; i<4; i++)
                {
                    if( rareImage[i] != null )
                    {
                        // i < rare gives rare visible stars counting from index 0.
                        UGUIExpansion.SetVisible(rareImage[i], (i < rare));
                    }
                }
            }
            // 5以上なら
            else
            {
                // レアリティ★5を表示
                if( rareImage[4] != null )
                {
                    UGUIExpansion.SetVisible(rareImage[4], true);
                }
            }
        }
    }

}

// EOF
}}
