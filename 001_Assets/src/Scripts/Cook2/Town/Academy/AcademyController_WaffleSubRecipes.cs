/*
 * Runs a picker window that lists the user's powder recipes so one can be chosen to apply to
 * mainRecipe, and offers to buy more recipe storage. The list is rebuilt from user data in
 * UpdateScrollContents, which applies three filters in turn: the category toggle, powder type, and
 * the view's food-category and theme filter. It is then sorted by the current sort type and
 * direction. Each card is covered and loses its click handler when it cannot be applied to
 * mainRecipe. Choosing a valid card calls onSelected and dismisses the view. Scroll positions are
 * remembered per category in a ScrollPosBuffer, and mainRecipe must be set before
 * UpdateScrollContents or the list is left unchanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using System.Linq;
using Cook2.MVC;

namespace Cook2.Town
{
	public class AcademyController_WaffleSubRecipes : IController<AcademyView_PowderRecipeWindow> 
    {
		/// <summary>
		/// Current category toggle index. UpdateScrollContents filters on 0, 1 or 2, and the same
		/// index is the key for saving and restoring the scroll position.
		/// </summary>
		int m_category;

        public ScrollPosBuffer ScrollPos { get { return scrollPos; } }

        /// <summary>
        /// Recipe the chosen card would be applied to. ShowCover and OnClick_RecipeCard read its
        /// max states and rarity, and UpdateScrollContents returns before touching the list while
        /// it is null.
        /// </summary>
        public CUserRecipeInfo mainRecipe;
		public Action<CUserRecipeInfo> onSelected;

		private List<CUserRecipeInfo> recipes = new List<CUserRecipeInfo>();

		private ScrollPosBuffer scrollPos = new ScrollPosBuffer();
        public Action SaveScrollPosition { get { return saveScrollPosition; } }
        private Action saveScrollPosition;

        public Action MoveScrollPosition { get { return moveScrollPosition; } }
        private Action moveScrollPosition;

        /// <summary>
        /// Stays true from Close until the end of Open. While it is true, OnPress_FilteringToggles
        /// does not save the scroll position.
        /// </summary>
        private bool firstOpen = true;

        private CRecipeSortType m_sortType = CRecipeSortType.REGISTERDAY;
        /// <summary>
        /// Either 1 or -1. OnToggle_SortDir negates it, and it is passed to view.Sort and
        /// view.ChangeButtonImage.
        /// </summary>
        private int m_sortDir = 1;

        private uint MAX_INCREASE_STORAGE_MESSAGE = 5050012;
        /// <summary>
        /// Used in the storage price, (CountRecipeStorage + 10) * m_Price. For example, with 20
        /// slots and an m_Price of 50, the price is 30 * 50 = 1500.
        /// </summary>
        private int INCREASE_STORAGE_UNIT = 10;
        private int INCREASE_STORAGE_MULTIPLY_UNIT = 100;
        private uint INCREASE_STORAGE_MESSAGE = 5050008;
        private uint LACK_COIN_TEXT_MESSAGE = 1010007;
        private uint SUCCESS_INCREASE_STORAGE_MESSAGE = 5050009;

        /// <summary>
        /// Wires every view event to this controller, then applies the stored category and sort
        /// type to the view. Close detaches them again.
        /// </summary>
        public override void Open()
		{
			base.Open();

			view.filteringToggles.onToggleOn.AddListener(OnPress_FilteringToggles);

            view.sortToggles.onToggleOn.AddListener(OnPress_SortToggles);
            view.ascendingToggle.onClick.AddListener(OnToggle_SortDir);
            view.descendingToggle.onClick.AddListener(OnToggle_SortDir);

            view.filteringbutton.onClick.AddListener(OnClick_FilteringButton);

            view.storagePlusButton.onClick.AddListener(OnClick_StoragePlusButton);
            view.capacityPlusButton.onClick.AddListener(OnClick_CapacityPlusButton);

            view.window.onOpenStarted.AddListener(OnOpen_Window);
            view.window.onCloseStarted.AddListener(OnClose_Window);

            view.Filter(m_category);
            view.SetSortUI(m_sortType);

            firstOpen = false;
		}

		public override void Close()
		{
            // This removes every listener on the filtering toggle event, not only this
            // controller's. The other events drop just this controller's handlers.
            view.filteringToggles.onToggleOn.RemoveAllListeners();

            view.sortToggles.onToggleOn.RemoveListener(OnPress_SortToggles);
            view.ascendingToggle.onClick.RemoveListener(OnToggle_SortDir);
            view.descendingToggle.onClick.RemoveListener(OnToggle_SortDir);

            view.filteringbutton.onClick.RemoveListener(OnClick_FilteringButton);

            view.storagePlusButton.onClick.RemoveListener(OnClick_StoragePlusButton);
            view.capacityPlusButton.onClick.RemoveListener(OnClick_CapacityPlusButton);

            view.window.onOpenStarted.RemoveListener(OnOpen_Window);
            view.window.onCloseStarted.RemoveListener(OnClose_Window);

            // Re-arms firstOpen, so the next Open cycle does not save a scroll position until Open
            // has finished.
            firstOpen = true;
		}

		protected override void OnInitialize()
		{
			// Creates the buffer with 6 and a start value of 1 when the scroll rect scrolls
			// vertically, 0 otherwise. It also publishes the save and move delegates through the
			// public properties.
			scrollPos.Create(6, view.recipeScroll.ScrollRect.vertical ? 1f : 0f);
            saveScrollPosition = SaveScroll;
            moveScrollPosition = MoveScroll;
		}

		protected override void OnRelease()
		{
		}

        private void OnOpen_Window(UGUIWindow window)
        {
           
        }

        private void OnClose_Window(UGUIWindow window)
        {
            
        }

		private void OnLoad_RecipeCard(RecipeView_CommonCard card, CUserRecipeInfo model)
		{
			// A freshly loaded card gets its own card controller wired to the click and long-press
			// handlers. ShowCover runs last because it may clear that click handler.
			card.Initialize(model, new RecipeController_CardUI(OnClick_RecipeCard, OnPress_CardImage));
			card.Notify();
            ShowCover(card, model);
		}

		private void OnUpdate_RecipeCard(RecipeView_CommonCard card, CUserRecipeInfo model)
		{
            if (card == null || model == null)
                return;
            
			card.SetModel(model);
			card.Notify();
			(card.controller as RecipeController_CardUI).m_onClick = OnClick_RecipeCard;
            ShowCover(card, model);
		}

        /// <summary>
        /// Sums uiDeepFlavor_UP and uiQuantity_UP over all powder chance rows for the card. An
        /// empty or missing list leaves both sums at 0, and logs only when m_Exception is set.
        /// </summary>
        private void ShowCover(RecipeView_CommonCard card, CUserRecipeInfo model)
        {
            uint flavorUp = 0;
            uint quantityUp = 0;

            if (card.model.GetRecipeType() == RecipeUseType.Powder)
            {
                var list = Single.Table.GetPowderChanceInfo(card.model.GetRecipeID());

                if (list == null || list.Count <= 0)
                {
                    if (SelectServerSetting.m_Exception)
                        Debug.LogError(new Exception("[AcademyView_WaffleWindow - ShowCover] PowderChanceInfo Is 0"));
                }

                for (int index = 0; list != null && index < list.Count; ++index)
                {
                    flavorUp += list[index].uiDeepFlavor_UP;
                    quantityUp += list[index].uiQuantity_UP;
                }
            }

            bool isMaxState = false;

            if (flavorUp > 0)
            {
                isMaxState = mainRecipe.IsMaxFlavor();
            }

            // When both sums are positive, the quantity result overwrites the flavor result. For
            // example, with a flavor-maxed but not quantity-maxed main recipe, isMaxState ends
            // false.
            if (quantityUp > 0)
            {
                isMaxState = mainRecipe.IsMaxQuantity();
            }

            // A card is blocked if it cannot target mainRecipe, if the matching stat is maxed, or
            // if its rare star is below the main recipe's.
            bool blockMainRecipe = !card.model.IsTargetRecipe(mainRecipe)
                || isMaxState 
                || (card.model.GetRareStar() < mainRecipe.GetRareStar());

            // Blocked cards show the disable text. Protected but otherwise usable cards show the
            // lock text. Either case makes the card unclickable.
            card.ShowCover(blockMainRecipe || card.model.m_bIsProtection, blockMainRecipe ? card.model.GetDisableText() : card.model.GetLockText());

            if (blockMainRecipe || card.model.m_bIsProtection)
                (card.controller as RecipeController_CardUI).m_onClick = null;
        }

        /// <summary>
        /// Protection and the max-flavor and max-quantity checks each end with an OK message.
        /// Selection happens only when the card targets mainRecipe, and the rarity rule from
        /// ShowCover is not repeated here.
        /// </summary>
        private void OnClick_RecipeCard(RecipeView_CommonCard card)
		{
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            if (Single.Audio != null)
                Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
            
            if (card.model.m_bIsProtection)
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010050), null);
                return;
            }

            uint flavorUp = 0;
            uint quantityUp = 0;

            if (card.model.GetRecipeType() == RecipeUseType.Powder)
            {
                var list = Single.Table.GetPowderChanceInfo(card.model.GetRecipeID());

                if (list == null || list.Count <= 0)
                {
                    if (SelectServerSetting.m_Exception)
                        Debug.LogError(new Exception("[AcademyView_WaffleWindow - OnClick_Confirm] PowderChanceInfo Is 0"));
                }

                for (int index = 0; list != null && index < list.Count; ++index)
                {
                    flavorUp += list[index].uiDeepFlavor_UP;
                    quantityUp += list[index].uiQuantity_UP;
                }
            }
         
            if (flavorUp > 0 && mainRecipe.IsMaxFlavor())
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010047), null);
                return;
            }

            if (quantityUp > 0 && mainRecipe.IsMaxQuantity())
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010048), null);
                return;
            }

            if (card.model.IsTargetRecipe(mainRecipe))
            {
                if (onSelected != null)
                    onSelected(card.model);

                // onSelected runs before the view is dismissed, so the callback still sees the
                // open window.
                view.Dismiss();
            }
		}

		private void OnPress_CardImage(RecipeView_CommonCard card)
		{
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // The info popup is reset and reinitialized with this card's model. Its close callback
            // re-applies the model and cover to the card.
            Single.UIPanel.OpenPopup<RecipeView_InfoWindow>(
				(RecipeView_InfoWindow window) => {
					window.Release();
					window.Initialize(card.model , new RecipeController_UserRecipeInfoWindow());
				},
				()=>{ OnUpdate_RecipeCard(card, card.model); 
			});
        }

		/// <summary>
		/// Category 0 keeps all recipes, 1 keeps those whose first chance row raises deep flavor,
		/// and 2 keeps those whose first chance row raises quantity. Unlike ShowCover, only list[0]
		/// is inspected here.
		/// </summary>
		public void UpdateScrollContents(int category)
		{
			// The category is stored before the mainRecipe check, so MoveScroll and SaveScroll use
			// it even when the list is not rebuilt.
			m_category = category;
            Func<CUserRecipeInfo, bool> filter = null;

			switch(category)
			{
			case 0:
				filter = (recipe) =>
				{
					return true;
				}; break;
			case 1:
				filter = (recipe) =>
				{
					var list = Single.Table.GetPowderChanceInfo(recipe.m_uiRecipeID);

                    if (list.Count == 0)
                        return false;

					return list[0].uiDeepFlavor_UP != 0;
				}; break;
            case 2:
                filter = (recipe) =>
                {
                    var list = Single.Table.GetPowderChanceInfo(recipe.m_uiRecipeID);

                    if (list.Count == 0)
                        return false;

                    return list[0].uiQuantity_UP != 0;
                }; break;
			}

            if (mainRecipe == null)
                return;
            
            recipes.Clear();
			recipes = recipes = Single.User.GetRecipeInfo().Where(v => filter(v) && v.GetRecipeType() == RecipeUseType.Powder).ToList();
			recipes = view.Filter(recipes, view.m_FoodCategoryFlag, view.ThemeIDs);
			recipes = view.Sort(recipes, m_sortType, m_sortDir);

			view.ChangeButtonImage(m_sortDir);
			// Cards load at the scroll value saved for this category, with separate callbacks for
			// new and reused cards.
			view.LoadCards(scrollPos.GetValue(category), recipes, OnLoad_RecipeCard, OnUpdate_RecipeCard);
		}

        public void MoveScroll()
        {
            view.recipeScroll.MoveScrollRatio(ScrollPos.GetValue(m_category));
        }

        private void SaveScroll()
        { 
            ScrollPos.SaveScrollPos(m_category, view.recipeScroll);
        }

		private void OnPress_FilteringToggles(UGUIToggleGroup toggleGroup, int index)
		{
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // Saves the scroll position of the outgoing category before UpdateScrollContents
            // replaces m_category with the new index.
            if (!firstOpen)
                SaveScroll();

			UpdateScrollContents(index);
		}

        private void OnPress_SortToggles(UGUIToggleGroup group, int index)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // Indices 0 to 3 follow the order of AcademyStaticData.SortCategory. Any other index
            // sorts by CP.
            switch(index)
            {
                case 0: m_sortType = CRecipeSortType.STAR; break;
                case 1: m_sortType = CRecipeSortType.REGISTERDAY; break;
                case 2: m_sortType = CRecipeSortType.TASTE; break;
                case 3: m_sortType = CRecipeSortType.TIME; break;
                default: m_sortType = CRecipeSortType.CP; break;
            }
            
            UpdateScrollContents(m_category);
        }

        private void OnToggle_SortDir(UGUIButton button)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // Both direction buttons share this handler, so pressing either one inverts the
            // current direction.
            m_sortDir = -m_sortDir;

            UpdateScrollContents(m_category);
        }

        private void OnClick_FilteringButton(UGUIButton button)
		{
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // Seeds the filter popup with the view's current category flag, select-all states and
            // theme IDs. Confirming the popup calls OnConfirm_Filtering.
            Single.UIPanel.OpenPopup<AcademyView_RecipeFilteringWindow>(
				(w) => {
                    w.SetModel(model);
                    w.SetController<AcademyController_RecipeFilteringWindow>(new AcademyController_RecipeFilteringWindow(OnConfirm_Filtering, FilterThemeType.UserPowder));
					w.SetFoodCategoryFlag(view.m_FoodCategoryFlag);
                    w.SetCategorySelectAll(view.m_CategorySelectAll);
                    w.SetThemeSelectAll(view.m_ThemeSelectAll);
                    w.SetThemeIds(view.ThemeIDs);
                }
			);
        }

		private void OnConfirm_Filtering(int foodCategoryFlag, List<uint> themeIDs, bool categorySelectAll, bool themeSelectAll)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            view.m_FoodCategoryFlag = foodCategoryFlag;
            // The theme IDs are copied into the view's existing list rather than replacing it, so
            // the view keeps the same list object.
            view.ThemeIDs.Clear();

            for (int i = 0; i < themeIDs.Count; ++i)
                view.ThemeIDs.Add(themeIDs[i]);

            view.m_CategorySelectAll = categorySelectAll;
            view.m_ThemeSelectAll = themeSelectAll;
            // The scroll position is saved before the rebuild, because LoadCards reads it back for
            // the same category.
            SaveScroll();
			UpdateScrollContents(m_category);
		}

        private void OnClick_CapacityPlusButton(UGUIButton button)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // At or above the slot count from GetFirstRecipeSlotInfo only an OK message is shown.
            // Below it, a yes/no prompt can open the item shop.
            if (Single.User.CountRecipeInventory >= Single.Table.GetFirstRecipeSlotInfo())
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(9010036), null);
                return;
            }
            
            Single.UIPanel.OpenYesNoWindow(
                Single.Table.GetString((uint)5010000),
                () => {
                    Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item);
                }
            );
            
        }

        private void OnClick_StoragePlusButton(UGUIButton button)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            if (Single.User.CountRecipeStorage >= Single.Table.GetFirstRecipeStorageSlotInfo())
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(MAX_INCREASE_STORAGE_MESSAGE), null);
                return;
            }

            // The price grows with the current storage count. For example, 40 slots at an m_Price
            // of 50 gives (40 + 10) * 50 = 2500.
            int price = (Single.User.CountRecipeStorage + INCREASE_STORAGE_UNIT) * Single.Table.GetRecipeStorageInfo().m_Price;

            // Without enough coins, the confirmation is replaced by an offer to open the coin
            // shop.
            if (Single.User.Coin < price)
            {
                Single.UIPanel.OpenYesNoWindow(
                Single.Table.GetString(LACK_COIN_TEXT_MESSAGE),
                    () => {
                        Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin);
                    }
                );
                return;
            }

            Single.UIPanel.OpenYesNoWindow(
                Single.Table.GetString(INCREASE_STORAGE_MESSAGE).ReplaceByParameter(price.ToString()),
                OnClickYes
            );
        }

        /// <summary>
        /// Recalculates the price from the current storage count at confirm time rather than
        /// reusing the shown value. In the restaurant scene, it calls RequestServing(false) before
        /// sending the request.
        /// </summary>
        public void OnClickYes()
        {
            Single.UIGlobal.OpenLoadingPanel();

            if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
            {
                Single.GameScene.RequestServing(false);
            }

            int price = (Single.User.CountRecipeStorage + INCREASE_STORAGE_UNIT) * Single.Table.GetRecipeStorageInfo().m_Price;
            Single.Web.IncreaseStorageRecipe(price, OnSuccessIncreaseStorageRecipe);
        }

        public void OnSuccessIncreaseStorageRecipe(GameProtocol.Res_ExpandRecipeStoreSlot result)
        {
            Single.UIGlobal.CloseLoadingPanel();

            // The loading panel is already closed, so a failed result just ends with no local
            // changes and no message.
            if (result.Result != GameProtocol.Res_ExpandRecipeStoreSlot.ResultCode.Success)
                return;

            // On success, the slot count and goods totals come from the server response, and then
            // the storage label is redrawn.
            Single.User.CountRecipeStorage = result.SlotCount;

            CKGoodsUpdater updater = new CKGoodsUpdater();
            updater.TotalGoods(result.TotalGoods);
            view.UpdateStorageLabel();

            Single.UIPanel.OpenOkWindow(Single.Table.GetString(SUCCESS_INCREASE_STORAGE_MESSAGE).ReplaceByParameter(), null);
        }
	}
}
