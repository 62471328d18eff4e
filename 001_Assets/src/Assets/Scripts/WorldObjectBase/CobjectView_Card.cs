/*
 * Shows one placeable object as a card with its image, name, usage count and option bonus icons.
 * New gets the component from the prefab resource, initializes it, which registers the Destroy
 * message handler, and then sets the model. OnNotify redraws each part of the card from the model.
 * Release and the Destroy message both remove the handler and then destroy the game object.
 * UIOptionIcon pairs an icon with a value text, so each bonus slot is shown, hidden and filled as
 * one unit.
 */
using Cook2.MVC;
using GameProtocol;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Town
{
    /// <summary>
    /// One bonus slot whose icon and text are always shown or hidden together.
    /// </summary>
    [Serializable]
    public class UIOptionIcon
    {
        public Image Icon;
        public Text value;

        public UIOptionIcon() { }

        public void SetVisible(bool visible)
        {
            UGUIExpansion.SetVisible(Icon, visible);
            UGUIExpansion.SetVisible(value, visible);
        }

        public void SetValue(string text)
        {
            value.text = text;
        }

        public void SetSprite(Sprite sprite)
        {
	        Icon.sprite = sprite;
        }
    }

    public class CobjectView_Card : IViewComponent<CobjectModel>
    {
        public Image cardImage;
        public Image cobjectImage;
        public Text nameText;
        public Text quantityText;

        // 태그(NEW, 할인, 기간한정, 구매제한)
        public Image newImage;
        public Image saleImage;
        public Image timeLimitedImage;
        public Image buyLimitedImage;

        // 할인율 표시
        public Text saleText;
        // 구매제한 개수 표시
        public Text RestrictionText;

        // 옵션 아이콘들
        public UIOptionIcon[] optionList;
        // 메인 카테고리 이미지
        public Sprite[] mainCategoryImageList;
        // 먹기 카테고리 이미지
        public Sprite[] foodCategoryImageList;

        /// <summary>
        /// Loads the card from the shared prefab resource, initializes it, and only then assigns
        /// the model.
        /// </summary>
        public static CobjectView_Card New(CobjectModel cobject)
        {
            CobjectView_Card card = Single.Resource.GetGameObject("CobjectView_Card").GetComponent<CobjectView_Card>();
            card.Initialize();
            card.SetModel(cobject);
            return card;
        }

        /// <summary>
        /// Removes the listener first and then destroys the object, the same steps as the Destroy
        /// message handler.
        /// </summary>
        public static void Release(CobjectView_Card card)
        {
            card.Release();
            Destroy(card.gameObject);
        }

        protected override void OnInitialize()
        {
            messenger.AddListener("Destroy", OnMessage_Destroy);
        }
        protected override void OnRelease()
        {
            messenger.RemoveListener("Destroy", OnMessage_Destroy);
        }

        private void OnMessage_Destroy(Message msg)
        {
            Release();
            Destroy(gameObject);
        }



        /// <summary>
        /// Redraws the whole card from the current model; the three Update methods are public, so a
        /// single part can also be refreshed on its own.
        /// </summary>
        protected override void OnNotify()
        {
            SetItemSpine(model);

            nameText.text = model.GetName();

            UpdateQuantity();
            UpdateTag();
            UpdateOption();
        }

        public void UpdateQuantity()
        {
            // Shows the enabled count over the total count from the town object inventory; for
            // example, 2 and 5 give "2 / 5".
            int possessionCount = Single.User.m_pTownCobjectInven.GetEnabledCount(model.GetID());
            int totalCount = Single.User.m_pTownCobjectInven.GetTotalCount(model.GetID());

            quantityText.text = string.Format("{0} / {1}", possessionCount, totalCount);
        }

        public void UpdateTag()
        {
            // All four tags are hidden here, and nothing in this method turns one back on.
            UGUIExpansion.SetVisible(newImage, false);
            UGUIExpansion.SetVisible(saleImage, false);
            UGUIExpansion.SetVisible(timeLimitedImage, false);
            UGUIExpansion.SetVisible(buyLimitedImage, false);
        }

        public void UpdateOption()
        {
            // Every slot is hidden first, so a slot from an earlier model does not stay visible;
            // only bonuses that apply turn their slot back on.
            for (int i = 0; i < optionList.Length; ++i)
            {
                optionList[i].SetVisible(false);
            }

            // Objects without an option row show no bonus icons.
            if (Single.Table.IsContainObjectOptionInfo(model.GetID()) == false)
            {
                return;
            }

            ObjectOptionInfo table = Single.Table.GetObjectOptionInfo(model.GetID());

            // The flavor bonus uses slot 0 and takes its icon from the first target that is set,
            // checked in this order: recipe category, then food category, then theme ID.
            if (table.BoostFlavor > 0f)
            {
                if (table.TargetCategory.Equals(Cook2.CRecipeCategory.Empty) == false)
                {
                    if (IsObjectOptionInfoExpireTimeIsOver(table) == false)
                    {
                        // The fraction is shown as a percent; for example, BoostFlavor 0.5 shows
                        // "+50%".
                        float flavor = table.BoostFlavor * 100;
                        optionList[0].SetValue(string.Format("+{0}%", flavor));
                        // A category value of 1 maps to image index 0.
                        optionList[0].SetSprite(mainCategoryImageList[(int)table.TargetCategory - 1]);
                        optionList[0].SetVisible(true);
                    }
                }
                else if (table.TargetFoodCategory.Equals(Cook2.CRecipeFoodCategory.Empty) == false)
                {
                    if (IsObjectOptionInfoExpireTimeIsOver(table) == false)
                    {
                        float flavor = table.BoostFlavor * 100;
                        optionList[0].SetValue(string.Format("+{0}%", flavor));
                        int imageIndex = (int)table.TargetFoodCategory - 1;

                        // The food image index is clamped to the array. With 4 images, a value of
                        // 9 gives index 3 and a value of 0 gives index 0.
                        if(imageIndex < 0)
                        {
                            imageIndex = 0;
                        }
                        else if(imageIndex > foodCategoryImageList.Length - 1)
                        {
                            imageIndex = foodCategoryImageList.Length - 1;
                        }

                        optionList[0].SetSprite(foodCategoryImageList[imageIndex]);
                        optionList[0].SetVisible(true);
                    }
                }
                // 테마
                else if(table.TargetThemeID > 0 && IsObjectOptionInfoExpireTimeIsOver(table) == false)
                {
                    float flavor = table.BoostFlavor * 100;
                    optionList[0].SetValue(string.Format("+{0}%", flavor));
                    int iconID = table.TargetThemeID;

                    if(iconID == 0)
                    {
                        iconID = 10;
                    }

                    // The theme icon path is built from the theme ID.
                    optionList[0].SetSprite(Single.Resource.GetSprite(string.Format("UI/Icon/Theme/Icon_theme_{0}", iconID)));
                    optionList[0].SetVisible(true);
                }
            }

            // Each other bonus has a fixed slot (1 cooldown, 2 speed, 3 reputation, 4 vital, 5
            // cook) and is shown only when it is positive and not expired.
            if (table.BoostCooltime > 0f && IsObjectOptionInfoExpireTimeIsOver(table) == false)
            {
                optionList[1].SetValue(string.Format("-{0}", table.BoostCooltime));
                optionList[1].SetVisible(true);
            }

            if (table.BoostSpeed > 0f && IsObjectOptionInfoExpireTimeIsOver(table) == false)
            {
                optionList[2].SetValue(string.Format("x{0}", table.BoostSpeed));
                optionList[2].SetVisible(true);
            }

            if (table.BoostReputation > 0 && IsObjectOptionInfoExpireTimeIsOver(table) == false)
            {
                // Reputation is shown multiplied by 50; for example, 2 displays "+100".
                optionList[3].SetValue(string.Format("+{0}", table.BoostReputation * 50));
                optionList[3].SetVisible(true);
            }

            if (table.BoostVital > 0 && IsObjectOptionInfoExpireTimeIsOver(table) == false)
            {
                optionList[4].SetValue(string.Format("+{0}", table.BoostVital));
                optionList[4].SetVisible(true);
            }

            if (table.BoostCook > 0 && IsObjectOptionInfoExpireTimeIsOver(table) == false)
            {
                optionList[5].SetValue(string.Format("+{0}", table.BoostCook));
                optionList[5].SetVisible(true);
            }
        }

        /// <summary>
        /// Sets the card image from the model's UI sprite and hides the image when no sprite loads;
        /// it reads the model passed in, not the field.
        /// </summary>
        public void SetItemSpine(CobjectModel model)
        {
            UGUIExpansion.SetVisible(cobjectImage, true);

            cobjectImage.sprite = Single.Resource.GetSprite(model.GetUIResourceName());

            if (cobjectImage.sprite == null)
            {
                UGUIExpansion.SetVisible(cobjectImage, false);
                return;
            }

            cobjectImage.transform.localScale = Vector2.one;            // 사이즈 기존 UX에서 고정해줌
        }

        /// <summary>
        /// Parses ExpiryDate on every call and counts the option as expired only when server time
        /// is strictly later, so equal ticks count as not expired; text that cannot be parsed makes
        /// DateTime.Parse throw.
        /// </summary>
        public bool IsObjectOptionInfoExpireTimeIsOver(ObjectOptionInfo optionInfo)
        {
            DateTime dataDate = DateTime.Parse(optionInfo.ExpiryDate);

            if (ServerTime.Now.Ticks > dataDate.Ticks)
            {
                return true;
            }

            return false;
        }
    }
}
