/*
 * A reusable reward or preview card that fills either a recipe card or an object card from one of
 * several data types. Each Set method first makes one of the two cards active and the other
 * inactive, then hides spine views, placement images and frame variants it doesn't use, and
 * finally fills icon, name and amount. Every Set method except SetExtraItem also overwrites the
 * public tempstr field with a table string formatted with the shown name or amount, so tempstr
 * always reflects the most recent such call. The static helpers build the same kind of message
 * without touching the card, and CreateSpineObject is the only method that turns the object spine
 * view on.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using GameProtocol;
using Spine;
using System.Text;

/// <summary>
/// recipe_Card, object_Card and SpriteList are assigned from outside this class; most Set methods
/// use recipe_Card and object_Card without null checks.
/// </summary>
public class RecipeCardIndicator : MonoBehaviour
{
    private const float SPINE_ADJUST_Y_POS = -35f;
    private const float RECIPE_Y_POS = -23f;

    private const int STRING_RUBY = 9010013;
    private const int STRING_COIN = 9010012;
    private const int STRING_PECORIMEDAL = 9070005;
    private const int STRING_GACHAPOINT = 9070003;
    private const int STRING_PYYOSTAMP = 9070004;
    private const int STRING_EXP = 9070006;

    public RecipeView_CommonCard recipe_Card;
    public ObjectView_CommonCard object_Card;
    public Sprite[] SpriteList;

	/// <summary>
	/// Message text for the card currently shown, replaced by nearly every Set method and read by
	/// other code through this public field.
	/// </summary>
	public string tempstr = string.Empty;
	//Initialize the value
    void Awake()
    {

        // Starting state: the object icon is fixed at 180 by 180, and both object frame variants
        // and every recipe overlay are hidden, so the Set methods below only need to switch on
        // what they use.
        object_Card.objectImage.rectTransform.sizeDelta = new Vector2(180, 180);

        object_Card.Image_ObjectCard_1.SetVisible(false);
        object_Card.Image_ObjectCard_0.SetVisible(false);

        recipe_Card.masterImage.SetVisible(false);
        recipe_Card.lockImage.SetVisible(false);
        recipe_Card.Image_HunterLike.SetVisible(false);
        recipe_Card.subSelectToggle.SetVisible(false);
        recipe_Card.warningImage.SetVisible(false);
        recipe_Card.coverImage.SetVisible(false);
    }

	//Set detail
    public void SetRecipeInfo(NRecipeInfo _recipeInfo)
    {
        // A null recipe leaves the card exactly as it was, including tempstr.
        if (_recipeInfo == null)
        {
            return;
        }

        // The recipe card is shown and the object card hidden, together with its spine views and
        // the three placement images, so that nothing from an earlier object or item call stays
        // visible.
        if (recipe_Card != null)
        {
            recipe_Card.gameObject.SetActive(true);
        }

        if (object_Card != null)
        {
            object_Card.gameObject.SetActive(false);
        }


        if (object_Card != null && object_Card.characterSpine != null)
        {
            object_Card.characterSpine.gameObject.SetActive(false);
        }

        if (object_Card != null && object_Card.cobjectSpine != null)
        {
            object_Card.cobjectSpine.gameObject.SetActive(false);
        }
        if (object_Card != null)
        {
            if (object_Card.botthImage != null)
            {
                object_Card.botthImage.gameObject.SetActive(false);
            }
            if (object_Card.baseImage != null)
            {
                object_Card.baseImage.gameObject.SetActive(false);
            }
            if (object_Card.floorImage != null)
            {
                object_Card.floorImage.gameObject.SetActive(false);
            }
        }

        // Rarity stars are set before the table lookup, so they are updated even when the recipe
        // data is missing and the method returns early.
        SetStarImage(_recipeInfo);

        RecipeData recipeData = Single.Table.GetRecipeData((int)_recipeInfo.RecipeId);

        // When the table has no entry for the ID, the name, level, icon, frame and bar keep the
        // values from the previous call.
        if (recipeData == null)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("Recipe Data is null = " + _recipeInfo.RecipeId);
            }
            return;
        }

        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log("Recipe ID On SetRecipeInfo() = " + _recipeInfo.RecipeId);
        }


        if (recipe_Card != null && recipe_Card.recipeImage != null)
        {
            // A missing sprite is only logged; the image is left with a null sprite rather than
            // the old one.
            recipe_Card.recipeImage.sprite = Single.Resource.GetSprite(recipeData.iconFile);
            if (recipe_Card.recipeImage.sprite == null)
            {
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.LogWarning("resource data null = " + recipeData.iconFile);
                }
            }
        }

        if (recipe_Card != null)
        {

            recipe_Card.nameLabel.text = StringUtility.CheckRecipeName(recipeData.name, 10);
            recipe_Card.levelLabel.text = _recipeInfo.Level.ToString();
            recipe_Card.cookPointLabel.text = recipeData.cookCost.ToString();

            // Shown flavor is the sum of three parts: the table value for this level and rarity,
            // the recipe's DeepFlavor and the recipe's base flavor. For example 40 + 5 + 10 gives
            // 55.
            int addFlavorAmount = Single.Table.GetRecipeFlavor(_recipeInfo.Level, _recipeInfo.RareStar) + _recipeInfo.DeepFlavor + recipeData.flavor;

            // Synthesis, Breakthrough and Powder recipes show a dash in place of the flavor
            // number; the sum is computed but not used for them.
            if (recipeData.useType == RecipeUseType.Synthesis || recipeData.useType == RecipeUseType.Breakthrough || recipeData.useType == RecipeUseType.Powder)
            {
                recipe_Card.flavorLabel.text = "-".ToString();
            }
            else
            {
                recipe_Card.flavorLabel.text = addFlavorAmount.ToString();
            }
        }

        // Purple cards use their own frames at SpriteList indices 5, 6 and 7 for 3, 4 and 5 stars.
        // Any other star count on a purple card leaves the frame sprite from the previous call.
        if (recipeData.isPurpleCard)
        {
            if (recipeData.rareStar == 3)
            {
                recipe_Card.cardImage.sprite = SpriteList[5];

            }

            if (recipeData.rareStar == 4)
            {
                recipe_Card.cardImage.sprite = SpriteList[6];

            }

            if (recipeData.rareStar == 5)
            {
                recipe_Card.cardImage.sprite = SpriteList[7];
            }
        }
        else
        {
            if (SpriteList != null && recipe_Card != null && recipe_Card.cardImage != null)
            {
                // Normal frames are indexed by rarity minus one, so a 1 star card uses
                // SpriteList[0] and a 3 star card uses SpriteList[2].
                recipe_Card.cardImage.sprite = SpriteList[recipeData.rareStar - 1];
            }
        }

        if (recipe_Card != null)
        {
            // The message uses the name as it appears on the label, that is, after CheckRecipeName
            // with argument 10, not the raw table name.
            string str = Single.Table.GetString(1010107u);
            tempstr = StringUtility.ReplaceByParameter(str, recipe_Card.nameLabel.text);
        }

        if (recipe_Card != null && recipe_Card.experienceBar)
        {
            // The bar starts at zero, so it stays empty whenever the experience table checks below
            // fail.
            recipe_Card.experienceBar.value = 0.0f;

            // The level's experience row is looked up three times to check that it exists and is
            // long enough before any entry in it is indexed.
            if (Single.Table.GetRecipeExpInfo(_recipeInfo.Level) != null && Single.Table.GetRecipeExpInfo(_recipeInfo.Level).exp != null && Single.Table.GetRecipeExpInfo(_recipeInfo.Level).exp.Length > recipeData.rareStar - 1)
            {

                // The level used is capped at MaxLevel minus one, so a recipe at its maximum level
                // still reads a row that has a next step. For example, Level 10 with MaxLevel 10
                // reads row 9 and row 8.
                int max_level = Mathf.Min(_recipeInfo.Level, _recipeInfo.MaxLevel - 1);
                int min_level = max_level - 1;

                float value_max = 0.0f;

                // Table values are used as cumulative totals: the span of the current level is
                // row(max_level) minus row(min_level). For level 1, min_level is 0 and the whole
                // row 1 value is the span.
                if (min_level <= 0)
                {
                    value_max = Single.Table.GetRecipeExpInfo(max_level).exp[_recipeInfo.RareStar - 1];
                }
                else
                {
                    value_max = Single.Table.GetRecipeExpInfo(max_level).exp[_recipeInfo.RareStar - 1];
                    float value_min = Single.Table.GetRecipeExpInfo(min_level).exp[_recipeInfo.RareStar - 1];

                    value_max -= value_min;
                }

                float value_now = 0.0f;
                // Progress within the level is the recipe's total Exp minus the previous row's
                // total. For example, rows 300 and 500 with Exp 400 give (400 - 300) / (500 - 300)
                // = 0.5.
                if (min_level <= 0)
                {
                    value_now = (float)(_recipeInfo.Exp);
                }
                else
                {
                    float value_min = Single.Table.GetRecipeExpInfo(min_level).exp[_recipeInfo.RareStar - 1];
                    value_now = (float)(_recipeInfo.Exp - value_min);
                }

                recipe_Card.experienceBar.value = value_now / value_max;

                // A full bar is shown as empty.
                if (recipe_Card.experienceBar.value >= 1.0f)
                {
                    recipe_Card.experienceBar.value = 0.0f;
                }
            }
        }
    }

    /// <summary>
    /// Shows the object card for a placeable object; panelName is not read.
    /// </summary>
    public void SetCobjectInfo(ObjectInfo _objectinfo, string panelName = "")
    {
        recipe_Card.gameObject.SetActive(false);
        object_Card.gameObject.SetActive(true);

        if (object_Card.cobjectSpine != null)
        {
            object_Card.cobjectSpine.gameObject.SetActive(false);
        }
        if (object_Card.characterSpine != null)
        {
            object_Card.characterSpine.gameObject.SetActive(false);
        }

        // Placement images, frame variants and name labels are changed only when botthImage
        // exists. Otherwise the name labels keep earlier text, and that text is what the message
        // below uses.
        if (object_Card.botthImage != null)
        {
            object_Card.botthImage.gameObject.SetActive(false);
            object_Card.baseImage.gameObject.SetActive(false);
            object_Card.floorImage.gameObject.SetActive(false);

            object_Card.Image_ItemCard_0.SetVisible(false);
            object_Card.Image_ObjectCard_0.SetVisible(false);
            object_Card.Image_ObjectCard_1.SetVisible(false);

            // The two placement flags choose one image: floor only, base only or both. When both
            // flags are 0 or hold any other values, no placement image is shown.
            if (_objectinfo.PlaceB1 == 0 && _objectinfo.PlaceF1 == 1)
            {
                object_Card.floorImage.gameObject.SetActive(true);
            }
            else if (_objectinfo.PlaceB1 == 1 && _objectinfo.PlaceF1 == 0)
            {
                object_Card.baseImage.gameObject.SetActive(true);
            }
            else if (_objectinfo.PlaceB1 == 1 && _objectinfo.PlaceF1 == 1)
            {
                object_Card.botthImage.gameObject.SetActive(true);
            }

            // PossessionLimit 1 selects frame variant 1 and its name label; every other value
            // selects variant 0. The message below reads the same label, so the two checks must
            // stay matched.
            if (_objectinfo.PossessionLimit == 1)
            {
                object_Card.Image_ObjectCard_1.SetVisible(true);
                object_Card.Text_CobjectName_1.text = StringUtility.CheckRecipeName(_objectinfo.Name, 10);
            }
            else
            {
                object_Card.Image_ObjectCard_0.SetVisible(true);
                object_Card.Text_CobjectName_0.text = StringUtility.CheckRecipeName(_objectinfo.Name, 10);
            }

        }

        object_Card.objectImage.gameObject.SetActive(true);
        object_Card.objectImage.sprite = Single.Resource.GetSprite(_objectinfo.ResourcePathByUI);

		// Objects show no amount, so any amount left from an item call is cleared.
		object_Card.Text_ItemAmount.text = string.Empty;

        // Table string formatted with the object name, the same string SetRecipeInfo and
        // SetCharacterInfo use.
        string str = Single.Table.GetString(1010107u);

        if (_objectinfo.PossessionLimit == 1)
        {
            tempstr = StringUtility.ReplaceByParameter(str, object_Card.Text_CobjectName_1.text);
        }
        else
        {
            tempstr = StringUtility.ReplaceByParameter(str, object_Card.Text_CobjectName_0.text);
        }
    }

    /// <summary>
    /// Shows a shop item on the object card with item frame 0. The amount shown and used in the
    /// message is the given quantity, or 1 when it is 0.
    /// </summary>
    public void SetShopItemInfo(ShopItemInfo _shopiteminfo, int _itemqty = 0)
    {
        recipe_Card.gameObject.SetActive(false);
        object_Card.gameObject.SetActive(true);

        if (object_Card.characterSpine != null)
        {
            object_Card.characterSpine.gameObject.SetActive(false);
        }
        if (object_Card.cobjectSpine != null)
        {
            object_Card.cobjectSpine.gameObject.SetActive(false);
        }

        if (object_Card.botthImage != null)
        {
            object_Card.botthImage.gameObject.SetActive(false);
            object_Card.floorImage.gameObject.SetActive(false);
            object_Card.baseImage.gameObject.SetActive(false);

            object_Card.Image_ItemCard_0.SetVisible(true);
            object_Card.Image_ObjectCard_0.SetVisible(false);
            object_Card.Image_ObjectCard_1.SetVisible(false);
        }


        object_Card.objectImage.gameObject.SetActive(true);
        object_Card.objectImage.sprite = Single.Resource.GetSprite(_shopiteminfo.ResourcePath);

        object_Card.Text_ItemName.text = Single.Table.GetString(_shopiteminfo.NameIndex);

        int amount_ = 0;
        if (_itemqty == 0)
        {
            object_Card.Text_ItemAmount.text = "1";
            amount_ = 1;
        }
        else
        {
            object_Card.Text_ItemAmount.text = _itemqty.ToString();
            amount_ = _itemqty;
        }

        // For item 2000000 the amount becomes 0 when the user's restaurant experience equals the
        // experience value the table holds for the user's current level. The message then says 0
        // as well.
        if (_shopiteminfo.ID == 2000000)
        {
            float fleva = Single.Table.GetRestaurantExpData(Single.User.Level).exp;
            if (fleva == Single.User.RestaurantExp)
            {
                object_Card.Text_ItemAmount.text = "0";
                amount_ = 0;
            }
        }

        // The message is chosen by item ID in ReturnStringItem, not by the item's name string.
        tempstr = ReturnStringItem(_shopiteminfo.ID, object_Card.Text_ItemName.text, amount_);
    }

    /// <summary>
    /// Maps a goods type to a table string: types 1, 2, 3, 4 and 8 are handled and any other type
    /// returns an empty string. Several entries share string IDs with ReturnStringItem; for
    /// example, type 1 and item IDs 1010000 and 1010001 both use 9090019.
    /// </summary>
    public static string ReturnTotalGoods(int _type)
    {
        string tempstr = string.Empty;

        if (_type == 2)
        {
            tempstr = Single.Table.GetString(9090020);
        }
        else if (_type == 1)
        {
            tempstr = Single.Table.GetString(9090019);
        }
        else if (_type == 3)
        {
            tempstr = Single.Table.GetString(9090021);
        }
        else if (_type == 8)
        {
            tempstr = Single.Table.GetString(9090023);
        }
        else if (_type == 4)
        {
            tempstr = Single.Table.GetString(9090022);
        }

        return tempstr;
    }

    /// <summary>
    /// Picks a table string by item ID and fills its parameter with the count. IDs not listed use
    /// the general string 1010106. For example, ID 1020000 with count 3 gives string 9090020 with
    /// "3" in it.
    /// </summary>
    public static string ReturnStringItem(uint _id, string _name, int _count)
    {
        string tempstr = string.Empty;

        if (_id == 1000000)
        {
            tempstr = Single.Table.GetString(9090018);
        }
        else if (_id == 1010000 || _id == 1010001)
        {
            tempstr = Single.Table.GetString(9090019);
        }
        else if (_id == 1020000)
        {
            tempstr = Single.Table.GetString(9090020);
        }
        else if (_id == 1030000)
        {
            tempstr = Single.Table.GetString(9090021);
        }
        else if (_id == 1040000)
        {
            tempstr = Single.Table.GetString(9090022);
        }
        else if (_id == 1050000)
        {
            tempstr = Single.Table.GetString(9090023);
        }
        else if (_id == 2000000)
        {
            tempstr = Single.Table.GetString(9090024);
        }
        else if (_id == 2010000)
        {
            tempstr = Single.Table.GetString(9090025);
        }
        else if (_id == 2020000)
        {
            tempstr = Single.Table.GetString(9090026);
        }
        else if (_id == 3010000)
        {
            tempstr = Single.Table.GetString(9090027);
        }
        else if (_id == 3020000)
        {
            tempstr = Single.Table.GetString(9090028);
        }
        else if (_id == 3030000)
        {
            tempstr = Single.Table.GetString(9090029);
        }
        else if (_id == 3040000)
        {
            tempstr = Single.Table.GetString(9090030);
        }
        else if (_id == 3110000)
        {
            tempstr = Single.Table.GetString(9090031);
        }
        else if (_id == 3120000)
        {
            tempstr = Single.Table.GetString(9090032);
        }
        else if (_id == 3130000)
        {
            tempstr = Single.Table.GetString(9090033);
        }
        else if (_id == 3140000)
        {
            tempstr = Single.Table.GetString(9090034);
        }
        else if (_id == 3150000)
        {
            tempstr = Single.Table.GetString(9090035);
        }
        else
        {
            tempstr = Single.Table.GetString(1010106u);
        }

        // Only the count is inserted into the chosen string.
        string param = _count.ToString();
        string str2 = StringUtility.ReplaceByParameter(tempstr, param);

        return str2;
    }

    /// <summary>
    /// Shows the medal icon with a count on the object card. The icon path and message string are
    /// the same ones SetTotalGoodsInfo and ReturnTotalGoods use for goods type 8.
    /// </summary>
    public void SetPecoriInfo(int count)
    {
        recipe_Card.gameObject.SetActive(false);
        object_Card.gameObject.SetActive(true);

        if (object_Card.characterSpine != null)
        {
            object_Card.characterSpine.gameObject.SetActive(false);
        }
        if (object_Card.cobjectSpine != null)
        {
            object_Card.cobjectSpine.gameObject.SetActive(false);
        }
        
        if (object_Card.botthImage != null)
        {
            object_Card.botthImage.gameObject.SetActive(false);
            object_Card.floorImage.gameObject.SetActive(false);
            object_Card.baseImage.gameObject.SetActive(false);

            object_Card.Image_ItemCard_0.SetVisible(true);
            object_Card.Image_ObjectCard_0.SetVisible(false);
            object_Card.Image_ObjectCard_1.SetVisible(false);
        }

        object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_pekorimedal");
        
        object_Card.Text_ItemName.text = Single.Table.GetString(9070005);  
        object_Card.Text_ItemAmount.text = count.ToString();
        
        string str = Single.Table.GetString(9090023);
		tempstr = StringUtility.ReplaceByParameter(str, count.ToString());
    }

    /// <summary>
    /// Shows a currency-like reward chosen by GoodsType, with the amount from Resource.
    /// </summary>
    public void SetTotalGoodsInfo(NTotalGoods _goodsinfo)
    {
        recipe_Card.gameObject.SetActive(false);
        object_Card.gameObject.SetActive(true);
        object_Card.objectImage.gameObject.SetActive(true);

        if (object_Card.characterSpine != null)
        {
            object_Card.characterSpine.gameObject.SetActive(false);
        }
        if (object_Card.cobjectSpine != null)
        {
            object_Card.cobjectSpine.gameObject.SetActive(false);
        }

        if (object_Card.botthImage != null)
        {
            object_Card.botthImage.gameObject.SetActive(false);
            object_Card.floorImage.gameObject.SetActive(false);
            object_Card.baseImage.gameObject.SetActive(false);

            object_Card.Image_ItemCard_0.SetVisible(true);
            object_Card.Image_ObjectCard_0.SetVisible(false);
            object_Card.Image_ObjectCard_1.SetVisible(false);
        }

        // The type checks are independent ifs. A type not listed keeps the icon and name from the
        // previous call, while the amount and message are still updated, the message from an empty
        // string.
        if (_goodsinfo.GoodsType == 2)
        {
            object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_coin");
            object_Card.Text_ItemName.text = Single.Table.GetString(STRING_COIN);
        }

        if (_goodsinfo.GoodsType == 1)
        {
            object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_ruby");
            object_Card.Text_ItemName.text = Single.Table.GetString(STRING_RUBY);
        }

        if (_goodsinfo.GoodsType == 3)
        {
            object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_gachapoint");
            object_Card.Text_ItemName.text = Single.Table.GetString(STRING_GACHAPOINT);
        }

        if (_goodsinfo.GoodsType == 8)
        {
            object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_pekorimedal");
            object_Card.Text_ItemName.text = Single.Table.GetString(9070005);
        }
        if (_goodsinfo.GoodsType == 4)
        {
            object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_masicpoint");
            object_Card.Text_ItemName.text = Single.Table.GetString(9070004);
        }
        object_Card.Text_ItemAmount.text = _goodsinfo.Resource.ToString();

        // The message string comes from ReturnTotalGoods, so new goods types must be added both
        // here and there.
        string str = ReturnTotalGoods(_goodsinfo.GoodsType);
        string param = _goodsinfo.Resource.ToString();
        tempstr = StringUtility.ReplaceByParameter(str, param);
    }

    /// <summary>
    /// Shows an experience reward. The message uses string 9090024, the same string
    /// ReturnStringItem gives for item ID 2000000.
    /// </summary>
    public void SetExp(ulong exp)
    {
        recipe_Card.gameObject.SetActive(false);
        object_Card.gameObject.SetActive(true);

        if (object_Card.characterSpine != null)
        {
            object_Card.characterSpine.gameObject.SetActive(false);
        }
        if (object_Card.cobjectSpine != null)
        {
            object_Card.cobjectSpine.gameObject.SetActive(false);
        }

        if (object_Card.botthImage != null)
        {
            object_Card.botthImage.gameObject.SetActive(false);
            object_Card.floorImage.gameObject.SetActive(false);
            object_Card.baseImage.gameObject.SetActive(false);

            object_Card.Image_ItemCard_0.SetVisible(true);
            object_Card.Image_ObjectCard_0.SetVisible(false);
            object_Card.Image_ObjectCard_1.SetVisible(false);
        }

        object_Card.objectImage.gameObject.SetActive(true);
        object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/Item/Icon_exp");

        object_Card.Text_ItemName.text = Single.Table.GetString(9070006);
        object_Card.Text_ItemAmount.text = exp.ToString();
        
        string str = Single.Table.GetString(9090024);
        string param = exp.ToString();
        tempstr = StringUtility.ReplaceByParameter(str, param);
    }

    /// <summary>
    /// Shows a character as an animated spine view in place of the object icon, with the amount
    /// fixed at 1.
    /// </summary>
    public void SetCharacterInfo(CCharacterInfo info)
    {
        recipe_Card.gameObject.SetActive(false);
        object_Card.gameObject.SetActive(true);

        if (object_Card.botthImage != null)
        {
            object_Card.botthImage.gameObject.SetActive(false);
            object_Card.floorImage.gameObject.SetActive(false);
            object_Card.baseImage.gameObject.SetActive(false);

            object_Card.Image_ItemCard_0.SetVisible(true);

            // The static icon is hidden here only when botthImage exists, since this is inside the
            // same guard as the placement images.
            object_Card.objectImage.SetVisible(false);
            object_Card.Image_ObjectCard_0.SetVisible(false);
            object_Card.Image_ObjectCard_1.SetVisible(false);
        }


        if (object_Card.cobjectSpine != null)
        {
            object_Card.cobjectSpine.gameObject.SetActive(false);
        }
        object_Card.Text_ItemName.text = Single.Table.GetString(info.NameIndex);
        object_Card.Text_ItemAmount.text = "1";
        
        // The message is set before the spine is loaded, so the early returns below still leave a
        // valid message.
        string str = Single.Table.GetString(1010107u);
        tempstr = StringUtility.ReplaceByParameter(str, object_Card.Text_ItemName.text);

        // The character spine view is made active before loading. If the skeleton or its "fl_idle"
        // animation is missing, the method returns with the view active but still holding its
        // previous skeleton.
        if (object_Card.characterSpine != null)
        {
            object_Card.characterSpine.gameObject.SetActive(true);
            StringBuilder builder = new StringBuilder();
            builder.Append(info.ResourcePath);
            SkeletonDataAsset skeleton = Single.Resource.GetSkeleton(builder.ToString());
            if (skeleton == null)
            {
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.LogError("Not Found SkeletonDataAsset");
                }
                return;
            }
            Spine.Animation runAnimation = skeleton.GetAnimationStateData().SkeletonData.FindAnimation("fl_idle");
            if (runAnimation == null)
            {
                return;
            }
            // The old skeleton is cleared before the new asset is assigned and Initialize(true)
            // rebuilds the view. The idle animation then loops on track 0.
            object_Card.characterSpine.Clear();
            object_Card.characterSpine.skeletonDataAsset = skeleton;
            object_Card.characterSpine.Initialize(true);
            object_Card.characterSpine.AnimationState.SetAnimation(0, runAnimation, true);
        }
    }

    /// <summary>
    /// Shows a tool with its own icon, name and quantity. The message fills string 9090037 with
    /// name and quantity, matching ReturnStringMaterialorTool.
    /// </summary>
    public void SetToolInfo(ToolData data, int _qty)
    {
        object_Card.gameObject.SetActive(true);
        recipe_Card.gameObject.SetActive(false);

        if (object_Card.characterSpine != null)
        {
            object_Card.characterSpine.gameObject.SetActive(false);
        }
        if (object_Card.cobjectSpine != null)
        {
            object_Card.cobjectSpine.gameObject.SetActive(false);
        }

        if (object_Card.botthImage != null)
        {
            object_Card.botthImage.gameObject.SetActive(false);
            object_Card.floorImage.gameObject.SetActive(false);
            object_Card.baseImage.gameObject.SetActive(false);

            object_Card.Image_ItemCard_0.SetVisible(true);
            object_Card.Image_ObjectCard_0.SetVisible(false);
            object_Card.Image_ObjectCard_1.SetVisible(false);
        }

        object_Card.objectImage.gameObject.SetActive(true);
        object_Card.objectImage.sprite = Single.Resource.GetSprite(data.resourceName);
        object_Card.Text_ItemName.text = Single.Table.GetString(data.nameStringID);
        object_Card.Text_ItemAmount.text = _qty.ToString();
        string str = Single.Table.GetString(9090037);

		string param1 = object_Card.Text_ItemName.text;
		string param2 = _qty.ToString();
		
		tempstr = StringUtility.ReplaceByParameter(str, param1, param2);

    }

    /// <summary>
    /// Same display as SetToolInfo for a material. Here each placement image is null-checked on its
    /// own, and the frame variants are set outside any guard.
    /// </summary>
    public void SetMaterialInfo(MaterialData data, int _qty)
    {
        object_Card.gameObject.SetActive(true);
        recipe_Card.gameObject.SetActive(false);

        if (object_Card.characterSpine != null)
        {
            object_Card.characterSpine.gameObject.SetActive(false);
        }
        if (object_Card.cobjectSpine != null)
        {
            object_Card.cobjectSpine.gameObject.SetActive(false);
        }

        if (object_Card.baseImage != null)
        {
            object_Card.baseImage.gameObject.SetActive(false);
        }

        if (object_Card.floorImage != null)
        {
            object_Card.floorImage.gameObject.SetActive(false);
        }

        if (object_Card.botthImage != null)
        {
            object_Card.botthImage.gameObject.SetActive(false);
        }

        object_Card.Image_ItemCard_0.SetVisible(true);
        object_Card.Image_ObjectCard_0.SetVisible(false);
        object_Card.Image_ObjectCard_1.SetVisible(false);

        object_Card.objectImage.gameObject.SetActive(true);
        object_Card.objectImage.sprite = Single.Resource.GetSprite(data.resourceName);
        object_Card.Text_ItemName.text = Single.Table.GetString(data.nameStringID);
        object_Card.Text_ItemAmount.text = _qty.ToString();

        if (SelectServerSetting.m_ShowLog)
        {
            Debug.Log(_qty);
        }

        // Two-parameter message: first the shown name, then the quantity.
        string str = Single.Table.GetString(9090037);

		string param1 = object_Card.Text_ItemName.text;
		string param2 = _qty.ToString();
		
		tempstr = StringUtility.ReplaceByParameter(str, param1, param2);

    }

    /// <summary>
    /// Builds the same two-parameter material or tool message as SetToolInfo and SetMaterialInfo
    /// without changing the card, for callers that only need the text.
    /// </summary>
    public static string ReturnStringMaterialorTool(string _name, int _count)
    {
        string tempstr = string.Empty;

        string str = Single.Table.GetString(9090037);

        string param1 = _name;
        string param2 = _count.ToString();

        tempstr = StringUtility.ReplaceByParameter(str, param1, param2);

        return tempstr;
    }

    /// <summary>
    /// Rarity display is left to the recipe card's own SetRare.
    /// </summary>
    private void SetStarImage(NRecipeInfo _info)
    {
        recipe_Card.SetRare(_info.RareStar);
    }

    void OnClick_InfoButton()
    {

    }

    /// <summary>
    /// Turns on the object spine view and loads a looping "pause" animation for Floor and Wall
    /// objects and for categories from Door to Partition in enum order. For other categories, the
    /// view is shown with whatever skeleton it already had.
    /// </summary>
    public void CreateSpineObject(ObjectInfo objectInfo)
    {

        object_Card.cobjectSpine.gameObject.SetActive(true);
        Vector3 pos = object_Card.cobjectSpine.transform.localPosition;
        pos.y = RecipeCardIndicator.SPINE_ADJUST_Y_POS;

        // The skeleton is assigned first, and Initialize and SetAnimation run only when loading
        // succeeded, since there is no AnimationState to use without an asset.
        if (objectInfo.Category == ObjectCategory.Floor || objectInfo.Category == ObjectCategory.Wall)
        {
            object_Card.cobjectSpine.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            if (object_Card.cobjectSpine.skeletonDataAsset != null)
            {
                object_Card.cobjectSpine.Initialize(true);
                object_Card.cobjectSpine.AnimationState.SetAnimation(0, "pause", true);
            }
        }
        else if (objectInfo.Category >= ObjectCategory.Door && objectInfo.Category <= ObjectCategory.Partition)
        {
            object_Card.cobjectSpine.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            if (object_Card.cobjectSpine.skeletonDataAsset != null)
            {
                object_Card.cobjectSpine.Initialize(true);
                object_Card.cobjectSpine.AnimationState.SetAnimation(0, "pause", true);
            }
        }
    }

    /// <summary>
    /// Shows a generic item box icon with empty name and amount. tempstr is not changed, so it
    /// keeps the message from the previous call.
    /// </summary>
    public void SetExtraItem()
    {
        recipe_Card.gameObject.SetActive(false);
        object_Card.gameObject.SetActive(true);

        if (object_Card.characterSpine != null)
        {
            object_Card.characterSpine.gameObject.SetActive(false);
        }
        if (object_Card.cobjectSpine != null)
        {
            object_Card.cobjectSpine.gameObject.SetActive(false);
        }

        if (object_Card.botthImage != null)
        {
            object_Card.botthImage.gameObject.SetActive(false);
            object_Card.floorImage.gameObject.SetActive(false);
            object_Card.baseImage.gameObject.SetActive(false);

            object_Card.Image_ItemCard_0.SetVisible(true);
            object_Card.Image_ObjectCard_0.SetVisible(false);
            object_Card.Image_ObjectCard_1.SetVisible(false);
        }

        object_Card.objectImage.gameObject.SetActive(true);
        object_Card.objectImage.sprite = Single.Resource.GetSprite("UI/Icon/item/Icon_itembox");

        object_Card.Text_ItemName.text = string.Empty;
        object_Card.Text_ItemAmount.text = string.Empty;
    }
}
