/*
 * Displays a shop entry for a cobject as a card. OnNotify fills the sprite, name, price, quantity,
 * sale percent and restriction count, shows one tag badge, and then UpdateOption shows the
 * cobject's boost icons. Create builds a card from a resource prefab, initializes it and binds the
 * model. Release, or a "Destroy" message, releases the card and destroys its GameObject. Boost
 * icons appear only when the option table has an entry for the cobject id and its expiry date has
 * not passed on server time.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;
using Cook2.MVC;

namespace Cook2.Town
{
    public class PiyoShopItemView_CobjectCard : IViewComponent<PiyoShopItemModel>
    {
        public Image cardImage;
        public Image cobjectImage;
        public Image moneyImage;
		public Image newImage;
		public Image saleImage;

		public Image timeLimitedImage;
		public Image buyLimitedImage;


        public Text nameText;
        public Text moneyText;
        public Text quantityText;
        public Text saleText;
        public Text RestrictionText;

        public UIOptionIcon[] optionList;
        public Sprite[] mainCategoryImageList;
        public Sprite[] foodCategoryImageList;

        /// <summary>
        /// Initialize runs before SetModel, so the "Destroy" listener is in place before the card
        /// is filled.
        /// </summary>
        public static PiyoShopItemView_CobjectCard Create(PiyoShopItemModel shopItem)
        {
            PiyoShopItemView_CobjectCard card = Single.Resource.GetGameObject("PiyoShopItemView_CobjectCard").GetComponent <PiyoShopItemView_CobjectCard>();
            card.Initialize();
            card.SetModel(shopItem);
            return card;
        }

        public static void Release(PiyoShopItemView_CobjectCard card)
        {
            card.Release();
            UnityEngine.Object.Destroy(card.gameObject);
        }

        protected override void OnInitialize()
        {
            messenger.AddListener("Destroy", OnMessage_Destroy);
        }

        protected override void OnRelease()
        {
            messenger.RemoveListener("Destroy", OnMessage_Destroy);
        }

        /// <summary>
        /// Same teardown as Release, triggered through the messenger.
        /// </summary>
        void OnMessage_Destroy(Message msg)
        {
            Release();
            UnityEngine.Object.Destroy(gameObject);
        }

        protected override void OnNotify()
        {
            SetItemSpine (model.cobject);

            moneyImage.sprite = model.GetMoney().GetSprite();
            nameText.text = model.cobject.GetName();
            moneyText.text = model.GetMoney().GetValue().ToString();
            quantityText.text = string.Format ("X {0}", model.GetQuantity ());
			// All four badges are hidden first, and the switch shows at most one; a tag type
			// outside these four shows none.
			UGUIExpansion.SetVisible(newImage, false);
			UGUIExpansion.SetVisible(saleImage, false);
			UGUIExpansion.SetVisible(timeLimitedImage, false);
			UGUIExpansion.SetVisible(buyLimitedImage, false);

			// The int cast truncates, so a discount of 0.255 shows "25%".
			saleText.text = string.Format("{0}%", (int)(model.GetSaleValue()* 100f));
			RestrictionText.text = model.GetRestriction().ToString();

			switch(model.GetTagType())
			{
			case ShopTagType.New:
				UGUIExpansion.SetVisible(newImage, true);
				break;

			case ShopTagType.Discount:
				UGUIExpansion.SetVisible(saleImage, true);
				break;

			case ShopTagType.TimeLimited:
				UGUIExpansion.SetVisible(timeLimitedImage, true);
				break;

			case ShopTagType.BuyLimited:
				UGUIExpansion.SetVisible(buyLimitedImage, true);
				break;
			}

            UpdateOption();
        }

        public void SetItemSpine(CobjectModel model)
        {
            UGUIExpansion.SetVisible(cobjectImage, true);
            cobjectImage.sprite = Single.Resource.GetSprite(model.GetUIResourceName());
            if (cobjectImage.sprite == null)
            {
                UGUIExpansion.SetVisible(cobjectImage, false);
                return;
            }
            cobjectImage.transform.localScale = Vector2.one;
        }

        public void UpdateOption()
        {
            // Every option slot is hidden first, so a cobject without option info, or with an
            // expired one, shows no boost icons. When info exists, optionList needs at least six
            // entries.
            for (int i = 0; i < optionList.Length; ++i)
            {
                optionList[i].SetVisible(false);
            }

            if (Single.Table.IsContainObjectOptionInfo(model.cobject.GetID()))
            {
                ObjectOptionInfo info = Single.Table.GetObjectOptionInfo(model.cobject.GetID());

                // Slot 0 shows the flavor boost with one icon, chosen in order from the main
                // category, then the food category, then the theme. A BoostFlavor of 0.5 shows
                // "+50%".
                if (0f < info.BoostFlavor)
                {
                    if (!(info.TargetCategory).Equals(CRecipeCategory.Empty))
                    {
                        if (!IsObjectOptionInfoExpireTimeIsOver(info))
                        {
                            float targetFlavor = info.BoostFlavor *100f;
                            optionList[0].SetValue(string.Format("+{0}%", targetFlavor));
                            // Category values start at 1 for the first sprite, so a category value
                            // of 1 uses mainCategoryImageList[0].
                            optionList[0].SetSprite(mainCategoryImageList[(int)info.TargetCategory - 1]);
                            optionList[0].SetVisible(true);
                        }
                    }
                    else if (!(info.TargetFoodCategory).Equals(CRecipeFoodCategory.Empty))
                    {
                        if (!IsObjectOptionInfoExpireTimeIsOver(info))
                        {
                            float foodTargetFlavor = info.BoostFlavor*100f;
                            optionList[0].SetValue(string.Format("+{0}%", foodTargetFlavor));

                            // The index is clamped into the array; with 4 sprites, a food category
                            // value of 9 gives index 8, which is clamped to 3.
                            int index = (int)info.TargetFoodCategory - 1;
                            if (index < 0)
                            {
                                index = 0;
                            }
                            else if (foodCategoryImageList.Length - 1 < index)
                            {
                                index = foodCategoryImageList.Length - 1;
                            }
                            optionList[0].SetSprite(foodCategoryImageList[index]);
                            optionList[0].SetVisible(true);
                        }
                    }
                    else if (0 < info.TargetThemeID)
                    {
                        if (!IsObjectOptionInfoExpireTimeIsOver(info))
                        {
                            float themeTargetFlavor = info.BoostFlavor*100f;
                            optionList[0].SetValue(string.Format("+{0}%", themeTargetFlavor));

                            var themeID = info.TargetThemeID;
                            if (themeID == 0)
                            {
                                themeID = 10;
                            }

                            // The theme icon is loaded by path from the theme id.
                            optionList[0].SetSprite(Single.Resource.GetSprite(string.Format("UI/Icon/Theme/Icon_theme_{0}", themeID)));
                            optionList[0].SetVisible(true);
                        }
                    }
                }

                if (0f < info.BoostCooltime)
                {
                    if (!IsObjectOptionInfoExpireTimeIsOver(info))
                    {
                        optionList[1].SetValue(string.Format("-{0}", info.BoostCooltime));
                        optionList[1].SetVisible(true);
                    }
                }

                if (0f < info.BoostSpeed)
                {
                    if (!IsObjectOptionInfoExpireTimeIsOver(info))
                    {
                        optionList[2].SetValue(string.Format("x{0}", info.BoostSpeed));
                        optionList[2].SetVisible(true);
                    }
                }

                if (0 < info.BoostReputation)
                {
                    if (!IsObjectOptionInfoExpireTimeIsOver(info))
                    {
                        // The reputation value is multiplied by 50, so 2 shows "+100".
                        optionList[3].SetValue(string.Format("+{0}", info.BoostReputation * 50));
                        optionList[3].SetVisible(true);
                    }
                }

                if (0 < info.BoostVital)
                {
                    if (!IsObjectOptionInfoExpireTimeIsOver(info))
                    {
                        optionList[4].SetValue(string.Format("+{0}", info.BoostVital));
                        optionList[4].SetVisible(true);
                    }
                }

                if (0 < info.BoostCook)
                {
                    if (!IsObjectOptionInfoExpireTimeIsOver(info))
                    {
                        optionList[5].SetValue(string.Format("+{0}", info.BoostCook));
                        optionList[5].SetVisible(true);
                    }                    
                }
            }
        }


        /// <summary>
        /// Returns true only when server time is strictly later than the parsed ExpiryDate.
        /// DateTime.Parse throws a FormatException on text it cannot parse.
        /// </summary>
        public bool IsObjectOptionInfoExpireTimeIsOver(ObjectOptionInfo optionInfo)
        {
            DateTime expireTime = DateTime.Parse(optionInfo.ExpiryDate);
            if (ServerTime.Now.Ticks > expireTime.Ticks)
            {
                return true;
            }
            return false;
        }
    }
}
