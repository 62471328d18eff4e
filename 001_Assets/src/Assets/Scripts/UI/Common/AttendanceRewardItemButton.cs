/*
 * Fills one login-bonus reward slot. The two-argument SetRewardItem sets the day label and then
 * calls the one-argument overload, which resets the slot and shows the reward as a sprite or a
 * Spine skeleton with a name label. After that, the stamp is shown, animated or hidden by
 * comparing the slot's day with the login count. SetRewardImage, SetRewardSpine and
 * SetCobjectRewardSpine load the assets, and SetCobjectRewardSpine also places cook objects by
 * category and grid size. When the stamp animation finishes, its "complete" event is forwarded
 * from this object as "stamp ani complete".
 */
using UnityEngine;
using System.Text;

using UnityEngine.UI;
using Cook2;
using Cook2.Town;

public class AttendanceRewardItemButton : BaseUIObject
{
    /// <summary>
    /// String-table ids: the day template takes the day number, and the name template takes the
    /// name and the count.
    /// </summary>
    private const int LOGIN_DAY_TEXT_MESSAGE = 1030010;
    private const int ITEM_NAME_COUNT_TEXT_MESSAGE = 1030012;

    public Text RewardItemNameText;
    public Image RewardItemImage;
    public SkeletonGraphic RewardItemSpineGraphic;
    public Text LoginDayText;
    public StampAnimation StampAnimation;

    public override void Awake()
    {
        // The day label starts hidden and is shown only by the overload that takes a login day, so
        // slots filled from a unit alone show no day.
        LoginDayText.gameObject.SetActive(false);
        base.Awake();
    }

    /// <summary>
    /// Stamp state is set after SetRewardItem(unit), because that overload hides the stamp. With
    /// loginCount 3, days 1 and 2 show a stamp, day 3 plays the stamp animation, and day 4 onward
    /// shows none.
    /// </summary>
    public void SetRewardItem(AttendanceUnit unit, int loginDay, int loginCount)
    {
        LoginDayText.gameObject.SetActive(true);
        LoginDayText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(LOGIN_DAY_TEXT_MESSAGE), new string[] { loginDay.ToString() });

        SetRewardItem(unit);

        if (loginDay < loginCount)
        {
            StampAnimation.SetVisible(true);
        }
        else if (loginDay == loginCount)
        {
            StartStampAnimation();
        }
        else 
        {
            StampAnimation.SetVisible(false);
        }
    }

    /// <summary>
    /// Starts from a reset: image and skeleton hidden, skeleton at (0, -15) with scale 0.005, and
    /// stamp hidden. The matching case then turns on one of the two. Types with no case leave both
    /// hidden and keep the previous name text.
    /// </summary>
    public void SetRewardItem(AttendanceUnit unit)
    {
        RewardItemImage.gameObject.SetActive(false);
        RewardItemSpineGraphic.gameObject.SetActive(false);
        RewardItemSpineGraphic.transform.localPosition = new Vector3(0, -15, 0);
        RewardItemSpineGraphic.transform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
        StampAnimation.SetVisible(false);

        switch ((UnitType) unit.Type) {
            case UnitType.ShopItem:
                {
                    RewardItemImage.gameObject.SetActive(true);
                    ShopItemInfo shopItemInfo = Single.Table.GetShopItemInfo((uint)unit.Id);
                    SetRewardImage(shopItemInfo.ResourcePath);

                    // For counts above 1, the name (passed through CheckRecipeName with argument
                    // 10) and the count fill the ITEM_NAME_COUNT template. The result is passed
                    // through ReplaceByParameter twice more, first with a single "^" argument and
                    // then with none. A count of 1 or less shows the name alone, and the other
                    // cases repeat this pattern.
                    if (unit.Count > 1)
                    {
                        RewardItemNameText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(ITEM_NAME_COUNT_TEXT_MESSAGE),
                            new string[] { StringUtility.CheckRecipeName(Single.Table.GetString(shopItemInfo.NameIndex), 10), 
                            unit.Count.ToString() });

                        RewardItemNameText.text = StringUtility.ReplaceByParameter(
                            StringUtility.ReplaceByParameter(RewardItemNameText.text, new string[] { "^" }), new string[] { });
                    }
                    else
                    {
                        RewardItemNameText.text = StringUtility.CheckRecipeName(Single.Table.GetString(shopItemInfo.NameIndex), 10);
                    }
                }
                break;
            case UnitType.CookObject:
                {
                    // The skeleton object is switched on here, but SetCobjectRewardSpine then
                    // chooses between skeleton and sprite by category.
                    RewardItemSpineGraphic.gameObject.SetActive(true);
                    ObjectInfo objectInfo = Single.Table.GetObjectInfo((uint)unit.Id);
                    SetCobjectRewardSpine(objectInfo);

                    if (unit.Count > 1)
                    {
                        RewardItemNameText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(ITEM_NAME_COUNT_TEXT_MESSAGE),
                            new string[] { StringUtility.CheckRecipeName(objectInfo.Name, 10), 
                            unit.Count.ToString() });

                        RewardItemNameText.text = StringUtility.ReplaceByParameter(
                            StringUtility.ReplaceByParameter(RewardItemNameText.text, new string[] { "^" }), new string[] { });
                    }
                    else
                    {
                        RewardItemNameText.text = StringUtility.CheckRecipeName(objectInfo.Name, 10);
                    }
                }
                break;
            case UnitType.Recipe:
                {
                    RewardItemImage.gameObject.SetActive(true);
                    RecipeData recipeData = Single.Table.GetRecipeData((int)unit.Id);
                    SetRewardImage(recipeData.iconFile);

                    if (unit.Count > 1)
                    {
                        RewardItemNameText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(ITEM_NAME_COUNT_TEXT_MESSAGE),
                            new string[] { StringUtility.CheckRecipeName(recipeData.name, 10), 
                            unit.Count.ToString() });

                        RewardItemNameText.text = StringUtility.ReplaceByParameter(
                            StringUtility.ReplaceByParameter(RewardItemNameText.text, new string[] { "^" }), new string[] { });
                    }
                    else
                    {
                        RewardItemNameText.text = StringUtility.CheckRecipeName(recipeData.name, 10);
                    }
                }
                break;
            case UnitType.Character:
                {
                    RewardItemSpineGraphic.gameObject.SetActive(true);
                    CCharacterInfo charInfo = Single.Table.GetCharacterInfo((uint)unit.Id);

                    // A missing character row ends the case with the skeleton object active and no
                    // new asset or name set.
                    if (charInfo == null)
                        break;

                    SetRewardSpine(charInfo.ResourcePath);

                    if (unit.Count > 1)
                    {
                        RewardItemNameText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(ITEM_NAME_COUNT_TEXT_MESSAGE),
                            new string[] { StringUtility.CheckRecipeName(Single.Table.GetString(charInfo.NameIndex), 10), 
                            unit.Count.ToString() });

                        RewardItemNameText.text = StringUtility.ReplaceByParameter(
                            StringUtility.ReplaceByParameter(RewardItemNameText.text, new string[] { "^" }), new string[] { });
                    }
                    else
                    {
                        RewardItemNameText.text = StringUtility.CheckRecipeName(Single.Table.GetString(charInfo.NameIndex), 10);
                    }
                }
                break;
            case UnitType.Exp:
                {
                    // Exp shows a fixed icon, but its label comes from the shop item row with the
                    // same id.
                    RewardItemImage.gameObject.SetActive(true);
                    ShopItemInfo shopItemInfo = Single.Table.GetShopItemInfo((uint)unit.Id);
                    SetRewardImage("UI/Icon/Item/Icon_exp");

                    if (unit.Count > 1)
                    {
                        RewardItemNameText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(ITEM_NAME_COUNT_TEXT_MESSAGE),
                            new string[] { StringUtility.CheckRecipeName(Single.Table.GetString(shopItemInfo.NameIndex), 10), 
                            unit.Count.ToString() });

                        RewardItemNameText.text = StringUtility.ReplaceByParameter(
                            StringUtility.ReplaceByParameter(RewardItemNameText.text, new string[] { "^" }), new string[] { });
                    }
                    else
                    {
                        RewardItemNameText.text = StringUtility.CheckRecipeName(Single.Table.GetString(shopItemInfo.NameIndex), 10);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// A missing sprite is logged only when SelectServerSetting.m_ShowLog is set. Either way the
    /// image keeps the null sprite.
    /// </summary>
    private void SetRewardImage(string resourcePath)
    {
        RewardItemImage.sprite = Single.Resource.GetSprite(resourcePath);

        if (RewardItemImage.sprite == null && SelectServerSetting.m_ShowLog)
            Debug.LogError("LoginBonus Reward Item Image Not Found!!");
    }

    /// <summary>
    /// The path is copied through a StringBuilder before loading. A missing asset is logged and the
    /// method returns, leaving the graphic as it was. Otherwise Clear, assigning the asset and
    /// Initialize(true) rebuild the skeleton in that order, and the scale is set to 0.005 again.
    /// </summary>
    private void SetRewardSpine(string resourcePath)
    {
        StringBuilder str = new StringBuilder();

        str.Append(resourcePath);

        SkeletonDataAsset rewardItemSource = Single.Resource.GetSkeleton(str.ToString());

        if(rewardItemSource == null)
        {
            if(SelectServerSetting.m_ShowLog)
                Debug.LogError("Not Found SkeletonDataAsset");
            return;
        }

        RewardItemSpineGraphic.Clear();

        RewardItemSpineGraphic.skeletonDataAsset = rewardItemSource;

        RewardItemSpineGraphic.Initialize(true);

        RewardItemSpineGraphic.rectTransform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
    }

    /// <summary>
    /// Sky and Island objects are shown by their UI sprite. Every other category loads the skeleton
    /// from ResourcePathByObject, starts a looping "pause" animation and is then placed by
    /// category. Categories outside Floor, Wall and the Matt..Trophy range keep the (0, -15)
    /// position set by SetRewardItem.
    /// </summary>
    private void SetCobjectRewardSpine(ObjectInfo objectInfo)
    {
        if (objectInfo.Category == ObjectCategory.Sky || objectInfo.Category == ObjectCategory.Island)
        {
            UGUIExpansion.SetVisible(RewardItemSpineGraphic, false);
            UGUIExpansion.SetVisible(RewardItemImage, true);

            RewardItemImage.sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);
        }
        else
        {
            UGUIExpansion.SetVisible(RewardItemSpineGraphic, true);
            UGUIExpansion.SetVisible(RewardItemImage, false);

            SkeletonDataAsset asset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);

            // A missing skeleton throws only when SelectServerSetting.m_Exception is set.
            if (asset == null && SelectServerSetting.m_Exception)
            {
                throw new System.Exception("MailBox(Cobject) - Not Found SkeletonDataAsset!! ResourceName = " + objectInfo.ResourcePathByObject);
            }

            RewardItemSpineGraphic.Clear();
            RewardItemSpineGraphic.skeletonDataAsset = asset;
            RewardItemSpineGraphic.Initialize(true);

            // Track 0 starts on "pause". The Wall and Door branches below replace it with their
            // own looping animation on the same track.
            RewardItemSpineGraphic.AnimationState.SetAnimation(0, "pause", true);

            // Floor and Wall use the centre and scale 0.005; Wall also loops "1".
            if (objectInfo.Category == ObjectCategory.Floor)
            {
                RewardItemSpineGraphic.transform.localPosition = new Vector3(0f, 0f, 0);
                RewardItemSpineGraphic.transform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
            }
            else if (objectInfo.Category == ObjectCategory.Wall)
            {
                RewardItemSpineGraphic.transform.localPosition = new Vector3(0f, 0f, 0);
                RewardItemSpineGraphic.transform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
                RewardItemSpineGraphic.AnimationState.SetAnimation(0, "1", true);
            }
            else if (objectInfo.Category >= ObjectCategory.Matt && objectInfo.Category <= ObjectCategory.Trophy)
            {
                if (objectInfo.Category == ObjectCategory.Door)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0f, 0f, 0);
                    // Doors are scaled to 0.001, a fifth of the default 0.005, and loop
                    // "fl_close".
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.001f, 0.001f, 1.0f);
                    RewardItemSpineGraphic.AnimationState.SetAnimation(0, "fl_close", true);
                }
                else if (objectInfo.GridSize.X > 1 && objectInfo.GridSize.Y > 1)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(10f, 0f, 0);
                    // Both grid branches set the same values. Scale goes through rectTransform
                    // here, which for this graphic is the same Transform the other branches use.
                    RewardItemSpineGraphic.rectTransform.localScale = new Vector3(0.003f, 0.003f, 1.0f);
                }
                else if (objectInfo.GridSize.X > 1 || objectInfo.GridSize.Y > 1)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(10f, 0f, 0);
                    RewardItemSpineGraphic.rectTransform.localScale = new Vector3(0.003f, 0.003f, 1.0f);
                }
                else if (objectInfo.Category == ObjectCategory.Chair)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0f, 0f, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
                }
                else if (objectInfo.Category == ObjectCategory.Table || objectInfo.Category == ObjectCategory.Stove || objectInfo.Category == ObjectCategory.Distribution)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0f, 0f, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
                }
                else if (objectInfo.Category == ObjectCategory.Partition)
                {
                    // Partitions are shifted 20 units right; the remaining branches use the centre
                    // and 0.005.
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(20f, 0f, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
                }
                else if (objectInfo.Category == ObjectCategory.Matt)
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0f, 0f, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
                }
                else
                {
                    RewardItemSpineGraphic.transform.localPosition = new Vector3(0f, 0f, 0);
                    RewardItemSpineGraphic.transform.localScale = new Vector3(0.005f, 0.005f, 1.0f);
                }
            }
        }
    }

    /// <summary>
    /// Each call adds a "complete" listener and starts the stamp through InitializeAnimation.
    /// OnCompleteStampAnimation receives the completion.
    /// </summary>
    public void StartStampAnimation()
    {
        StampAnimation.AddEventListener("complete", OnCompleteStampAnimation);
        StampAnimation.InitializeAnimation();
    }

    /// <summary>
    /// Re-dispatches completion with this slot's gameObject as the source, so owners can listen on
    /// the slot instead of on StampAnimation.
    /// </summary>
    private void OnCompleteStampAnimation(BaseEvent _event)
    {
        DispatchEvent(new BaseEvent("stamp ani complete", gameObject));
    }
}
