/*
 * Tutorial reward popup that reveals a single card over a darkening mask and a spine effect, then
 * closes when the effect is clicked. The caller fills the card and its caption with a matching
 * pair of Initialize methods, for a recipe, a shop item or an object, and then opens the window.
 * OnOpen runs the reveal in order: the fade starts, the background animation plays on the next
 * frame, and after CARD_APPEAR_TIME the card opens, the caption appears, a sound plays and the
 * click handler is registered.
 */
using Cook2.Town;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Tutorial
{
    public class Tutorial_RecipeRewardPanel : IWindowView
    {
        public SpineUI Background;
        public GameObject DescriptionObject;
        public Text Description;
        public Image FadeMask;
        /// <summary>
        /// Not set in the inspector; OnInitialize creates it once from the Animation_Card prefab
        /// while it is still null.
        /// </summary>
        [HideInInspector] public CardAnimation Card;
        public Transform CardParent;
        [HideInInspector] public string BackgroundAnimationName = "fl_action_1";

        public readonly float CARD_APPEAR_TIME = 0.792f;

        protected override void OnInitialize()
        {
            Background.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_reward"));
            Background.graphic.raycastTarget = false;
            Background.SetVisible(false);
            DescriptionObject.SetActive(false);

            if (Card == null)
            {
                Card = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();
                // Parented without keeping its world position, then placed at the parent's origin
                // at unit scale.
                Card.SetParent(CardParent, false);
                Card.transform.localPosition = Vector2.zero;
                Card.transform.localScale = Vector2.one;
            }

            // Reset runs on every initialize, including when the card already existed.
            Card.Reset(true);
            Card.gameObject.SetActive(false);
           
            base.OnInitialize();
        }

        protected override void OnOpen()
        {
            // Everything is hidden again on each open, so a reopened panel replays the full reveal
            // instead of showing its last state.
            Background.SetVisible(false);
            Card.gameObject.SetActive(false);
            DescriptionObject.SetActive(false);

            PlayFadeAnimation();
            Single.Coroutine.NextFrame(() =>
            {
                Background.SetVisible(true);
                Background.GraphicInitialize();
                Background.PlayAnimation(BackgroundAnimationName);

                // The card, caption and click-to-close appear only 0.792 s after the background
                // starts, so the panel cannot be dismissed during the intro.
                Single.Coroutine.WaitTime(() =>
                {
                    Card.gameObject.SetActive(true);
                    Card.OpenCard(false);
                    DescriptionObject.SetActive(true);

                    Single.Audio.PlayFX("ef_ui_06");

                    UGUIEvent_Click.Enable(Background.graphic, OnClosePanel);
                }, CARD_APPEAR_TIME);
            });

            base.OnOpen();
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        public void InitializeRecipeCard(uint recipeId)
        {
            Card.Reset(true);

            RecipeData _RecipeData = Single.Table.GetRecipeData((int)recipeId);
            // Builds a CGachaGetItem by hand with unique id 0, level 1 and zero exp, takes rarity
            // and cook cost from the recipe table, and shows it as a count of one recipe.
            CGachaGetItem _GetItem = new CGachaGetItem();
            _GetItem.recipeInfo.RecipeUniqueId = 0;
            _GetItem.recipeInfo.RecipeId = recipeId;
            _GetItem.recipeInfo.RareStar = _RecipeData.rareStar;
            _GetItem.recipeInfo.Level = 1;
            _GetItem.recipeInfo.Exp = 0;
            _GetItem.recipeInfo.CookPoint = _RecipeData.cookCost;

            Card.SetCardInfo(_GetItem, CGachaItemKind.RECIPE, 1);
        }

        public void InitializeRecipeDescription(uint recipeId)
        {
            RecipeData Data = Single.Table.GetRecipeData((int)recipeId);
            if (Data == null)
            {
                // A failed lookup is thrown only when SelectServerSetting.m_Exception is set.
                if (SelectServerSetting.m_Exception == true)
                    throw new Exception("[Tutorial_RecipeRewardPanel - InitializeDescription]" + recipeId + " RecipeData");
            }

            // Table string 1010107 is filled with the recipe name; InitializeObjectDescription
            // uses the same string with the object's name.
            Description.text = StringUtility.ReplaceByParameter(
                    Single.Table.GetString(1010107),
                    new string[] { Data.name });
        }

        public void InitializeItemCard(uint itemId, int count)
        {
            Card.Reset(true);

            ShopItemInfo temp = Single.Table.GetShopItemInfo(itemId);
            CGachaGetItem _GetItem = new CGachaGetItem();
            // Only ID, NameIndex and ResourcePath are copied from the table entry into a fresh
            // ShopItemInfo for the card.
            _GetItem.shopItemInfo = new ShopItemInfo();
            _GetItem.shopItemInfo.ID = temp.ID;
            _GetItem.shopItemInfo.NameIndex = temp.NameIndex;
            _GetItem.shopItemInfo.ResourcePath = temp.ResourcePath;
            Card.SetCardInfo(_GetItem, CGachaItemKind.SHOPITEM, count);
        }

        public void InitializeItemDescription(uint itemId, int count)
        {
            ShopItemInfo Data = Single.Table.GetShopItemInfo(itemId);
            if (Data == null)
            {
                if (SelectServerSetting.m_Exception == true)
                    throw new Exception("[Tutorial_RecipeRewardPanel - InitializeItemDescription]" + itemId + " RecipeData");
            }

            // This caption is filled with the count, not with the item's name.
            Description.text = StringUtility.ReplaceByParameter(
                    Single.Table.GetString(9090019),
                    new string[] { count.ToString() });
        }

        public void InitializeObjectCard(uint objectId)
        {
            Card.Reset(true);

            CGachaGetItem _GetItem = new CGachaGetItem();
            _GetItem.objectInfo = Single.Table.GetObjectInfo(objectId);
            // Objects are passed with a count of 0, and the object's spine is lowered to y -80
            // once SetCardInfo has filled the card.
            Card.SetCardInfo(_GetItem, CGachaItemKind.COBJECT, 0);
            Card.Indicator_OpendCard.object_Card.cobjectSpine.transform.localPosition = new Vector3(0, -80, 0);
        }

        public void InitializeObjectDescription(uint objectId)
        {
            ObjectInfo Data = Single.Table.GetObjectInfo(objectId);
            if (Data == null)
            {
                if (SelectServerSetting.m_Exception == true)
                    throw new Exception("[Tutorial_RecipeRewardPanel - InitializeObjectDescription]" + objectId + " ObjectInfo");
            }

            Description.text = StringUtility.ReplaceByParameter(
                    Single.Table.GetString(1010107),
                    new string[] { Data.Name });
        }

        public void PlayFadeAnimation()
        {
            // Starts from fully transparent black so that every open fades in again. The tween
            // then raises alpha to 200/255 (about 0.78) over 0.5 s, linearly.
            FadeMask.color = new Color(0f, 0f, 0f, 0f);
            LeanTween.value(gameObject, (Color c) =>
            {
                FadeMask.color = c;
            }, new Color(0f, 0f, 0f, (0f / 255f)), new Color(0f, 0f, 0f, (200f / 255f)), 0.5f).setEase(LeanTweenType.linear);
        }

        void OnClosePanel()
        {
            // Unregisters the handler added in OnOpen before closing, so the next open registers
            // it afresh.
            UGUIEvent_Click.Disable(Background.graphic,OnClosePanel);
            window.Close();
        }
    }
}
