/*
 * Lets the player pick the main recipe for the waffle maker from their food recipes with at least
 * three stars. Category, sort type and sort direction live in static AcademyStaticData fields, so
 * they survive reopening, while food-category flags and theme IDs are kept on the view.
 * UpdateScrollContents filters and sorts the list, then hands it to the view, which calls
 * OnSet_RecipeCard or OnUpdate_RecipeCard per card. Clicking an eligible card passes it to
 * onSelected and dismisses the window. The same controller also handles buying more recipe storage
 * and sending the player to the shop for more recipe slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cook2.MVC;

namespace Cook2.Town
{
    public class AcademyController_WaffleMainRecipes : IController<AcademyView_MainRecipeWindow>
    {
        /// <summary>
        /// The card whose UID matches this one is covered with its selected text and cannot be
        /// chosen again.
        /// </summary>
        public CUserRecipeInfo selectedMainRecipe = null;
        public Action<CUserRecipeInfo> onSelected = null;
        Action saveScrollPosition, moveScrollPosition;

        private List<CUserRecipeInfo> recipes = new List<CUserRecipeInfo>();                
        private ScrollPosBuffer scrollPos = new ScrollPosBuffer();
        /// <summary>
        /// Stays true until Open finishes, so a category toggle event raised while Open restores
        /// the UI does not save a scroll position.
        /// </summary>
        private bool firstOpen = true;

        // Capacity Increase Window
        #region Capacity Increase
        uint MAX_INCREASE_STORAGE_MESSAGE = 5050012;
        int INCREASE_STORAGE_UNIT = 10;
        int INCREASE_STORAGE_MULTIPLY_UNIT = 100;
        uint INCREASE_STORAGE_MESSAGE = 5050008;
        uint LACK_COIN_TEXT_MESSAGE = 1010007;
        uint SUCCESS_INCREASE_STORAGE_MESSAGE = 5050009;

        public ScrollPosBuffer ScrollPos { get { return scrollPos; } }
        public Action SaveScrollPosition { get { return saveScrollPosition; } }

        public Action MoveScrollPosition { get { return moveScrollPosition; } }

        /// <summary>
        /// Registers every view listener and restores the toggles and sort button from the static
        /// state; Close removes the same listeners.
        /// </summary>
        public override void Open()
        {
            base.Open();
            // fitler type toggle
            view.categoryToggles.onToggleOn.AddListener(OnPress_CategoryToggles);

            // sort type toggle
            view.sortToggles.onToggleOn.AddListener(OnPress_SortToggles);

            // asend toggle
            view.ascendingToggle.onClick.AddListener(OnToggle_SortDir);

            // descent toggle            
            view.descendingToggle.onClick.AddListener(OnToggle_SortDir);

            // filteringbutton
            view.filteringbutton.onClick.AddListener(OnClick_FilteringButton);

            // storagePlusButton
            view.storagePlusButton.onClick.AddListener(OnClick_StoragePlusButton);

            // capacityPlusButton
            view.capacityPlusButton.onClick.AddListener(OnClick_CapacityPlusButton);

            view.window.onOpenStarted.AddListener(OnOpen_Window);
            view.window.onCloseStarted.AddListener(OnClose_Window);
            view.SetCategoryUI(AcademyStaticData.m_categoryWaffle);
            view.SetSortUI(AcademyStaticData.m_sortTypeWaffle);
            view.ChangeButtonImage(AcademyStaticData.m_sortDirWaffle);

            firstOpen = false;
        }
        public override void Close()
        {
            // fitler type toggle
            view.categoryToggles.onToggleOn.RemoveListener(OnPress_CategoryToggles);

            // sort type toggle
            view.sortToggles.onToggleOn.RemoveListener(OnPress_SortToggles);

            // asend toggle
            view.ascendingToggle.onClick.RemoveListener(OnToggle_SortDir);

            // descent toggle            
            view.descendingToggle.onClick.RemoveListener(OnToggle_SortDir);

            // filteringbutton
            view.filteringbutton.onClick.RemoveListener(OnClick_FilteringButton);

            // storagePlusButton
            view.storagePlusButton.onClick.RemoveListener(OnClick_StoragePlusButton);

            // capacityPlusButton
            view.capacityPlusButton.onClick.RemoveListener(OnClick_CapacityPlusButton);

            view.window.onOpenStarted.RemoveListener(OnOpen_Window);
            view.window.onCloseStarted.RemoveListener(OnClose_Window);

            firstOpen = true;
        }

        protected override void OnInitialize()
        {
            // Scroll positions are stored per category, keyed by the category cast to int; the
            // start value depends on whether the scroll rect is vertical.
            scrollPos.Create(6, view.recipeScroll.ScrollRect.vertical ? 1.0f : 0);
            saveScrollPosition = SaveScroll;
            moveScrollPosition = MoveScroll;
        }
        protected override void OnRelease()
        {
        }

        private void OnOpen_Window(UGUIWindow window)
        {
        }

        /// <summary>
        /// The cover shows when the recipe is already selected or already maxed. It uses the
        /// selected text for the selected recipe and the disable text otherwise.
        /// </summary>
        private void OnSet_RecipeCard(RecipeView_CommonCard card, CUserRecipeInfo model)
        {
            card.Initialize(model, new RecipeController_CardUI(OnClick_RecipeCard, OnPress_CardImage));
            card.ShowCover(IsSelectedMainRecipe(model) || IsMaxFlavorAndQuantity(model), IsSelectedMainRecipe(model) == false ? model.GetDisableText() : model.GetSelectedText());
            card.Notify();
        }

        private void OnUpdate_RecipeCard(RecipeView_CommonCard card, CUserRecipeInfo model)
        {
            card.SetModel(model);
            card.ShowCover(IsSelectedMainRecipe(model) || IsMaxFlavorAndQuantity(model), IsSelectedMainRecipe(model) == false ? model.GetDisableText() : model.GetSelectedText());
            card.Notify();
        }

        /// <summary>
        /// Checks run in order: exit panel open, click sound, already selected (ignored silently),
        /// maxed (message), not a food recipe (message). Only a recipe passing all of them is
        /// reported and closes the window.
        /// </summary>
        private void OnClick_RecipeCard(RecipeView_CommonCard card)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            if (Single.Audio != null)
                Single.Audio.PlayFX("ef_ui_01", false);

            // 이미 선택된 레시피라면 선택하지 않음
            if (IsSelectedMainRecipe(card.model))
                return;

            // 레시피의 플레이버와 퀀티티가 이미 최대치로 올라가 있다면 선택하지 않음
            if (IsMaxFlavorAndQuantity(card.model))
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010053), null, 18);
                return;
            }

            if (IsFoodRecipe(card.model))
            {
                if (onSelected != null)
                    onSelected(card.model);

                view.Dismiss();
            }
            else
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010027), null, 18);
            }
        }

        void OnPress_CardImage(RecipeView_CommonCard card)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // The info window is reset and initialised with this card's model, and the card is
            // refreshed when that window closes.
            Single.UIPanel.OpenPopup<RecipeView_InfoWindow>((RecipeView_InfoWindow window) =>
            {
                window.Release();
                window.Initialize(card.model, new RecipeController_UserRecipeInfoWindow());
            }, () =>
            {
                OnUpdate_RecipeCard(card, card.model);
            });
        }

        bool IsSelectedMainRecipe(CUserRecipeInfo recipe)
        {
            if (selectedMainRecipe == null)
                return false;

            return selectedMainRecipe.m_ulRecipeUID == recipe.m_ulRecipeUID;
        }

        /// <summary>
        /// Both limits must be reached. For example, a table flavor of 50 plus a max deep flavor of
        /// 10 gives 60. A recipe with flavor 52 and deep flavor 8 reaches 60, but it still counts
        /// as maxed only if IsMaxQuantity is also true.
        /// </summary>
        bool IsMaxFlavorAndQuantity(CUserRecipeInfo recipe)
        {
            int flavorMax = Single.Table.GetRecipeFlavor(recipe.m_iLevel, recipe.GetRareStar()) + recipe.GetMaxDeepFlavor();
            if (recipe.m_iFlavor + recipe.GetDeepFlavor() >= flavorMax && recipe.IsMaxQuantity())
            {
                return true;
            }
            return false;
        }

        bool IsFoodRecipe(CUserRecipeInfo recipe)
        {
            return (recipe.GetRecipeType() == RecipeUseType.Food);
        }

        private void OnClose_Window(UGUIWindow window)
        {
        }

        public void MoveScroll()
        {
            view.recipeScroll.MoveScrollRatio(ScrollPos.GetValue((int)AcademyStaticData.m_categoryWaffle));
        }

        void SaveScroll()
        {
            ScrollPos.SaveScrollPos((int)AcademyStaticData.m_categoryWaffle, view.recipeScroll);
        }

        /// <summary>
        /// Pipeline: food recipes with rareStar of 3 or more, then the current category, then the
        /// flag and theme filter, then sorting. The cards are then loaded at the scroll position
        /// saved for the category.
        /// </summary>
        public void UpdateScrollContents()
        {
            recipes.Clear();
            recipes = view.Filter(Single.User.GetRecipeInfo().Where(v => v.m_pRecipeData.useType == RecipeUseType.Food && 
                                                                         v.m_pRecipeData.rareStar >= 3).ToList(), AcademyStaticData.m_categoryWaffle);

            recipes = FilterByFlag(recipes);

            recipes = view.Sort(recipes, AcademyStaticData.m_sortTypeWaffle, AcademyStaticData.m_sortDirWaffle);

            view.LoadCards(scrollPos.GetValue((int)AcademyStaticData.m_categoryWaffle), recipes, OnSet_RecipeCard, OnUpdate_RecipeCard);
        }

        /// <summary>
        /// The scroll position is saved under the old category before switching, so each category
        /// keeps its own position. An unknown index leaves the category unchanged but still reloads
        /// the list.
        /// </summary>
        void OnPress_CategoryToggles(UGUIToggleGroup group, int index)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            if (firstOpen == false)
                SaveScroll();

            switch (index)
            {
                case (int)AcademyStaticData.FoodCategory.ALL:
                    AcademyStaticData.m_categoryWaffle = CRecipeCategory.All;
                    break;
                case (int)AcademyStaticData.FoodCategory.BLUE:
                    AcademyStaticData.m_categoryWaffle = CRecipeCategory.Blue;
                    break;
                case (int)AcademyStaticData.FoodCategory.GREEN:
                    AcademyStaticData.m_categoryWaffle = CRecipeCategory.Green;
                    break;
                case (int)AcademyStaticData.FoodCategory.RED:
                    AcademyStaticData.m_categoryWaffle = CRecipeCategory.Red;
                    break;
                case (int)AcademyStaticData.FoodCategory.BOOKMARK:
                    AcademyStaticData.m_categoryWaffle = CRecipeCategory.BookMark;
                    break;
            }

            UpdateScrollContents();
        }

        /// <summary>
        /// Any index outside the four listed cases sorts by CP.
        /// </summary>
        void OnPress_SortToggles(UGUIToggleGroup group, int index)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            switch (index)
            {
                case (int)AcademyStaticData.SortCategory.STAR:
                    AcademyStaticData.m_sortTypeWaffle = CRecipeSortType.STAR;
                    break;
                case (int)AcademyStaticData.SortCategory.REGIST:
                    AcademyStaticData.m_sortTypeWaffle = CRecipeSortType.REGISTERDAY;
                    break;
                case (int)AcademyStaticData.SortCategory.TASTE:
                    AcademyStaticData.m_sortTypeWaffle = CRecipeSortType.TASTE;
                    break;
                case (int)AcademyStaticData.SortCategory.TIME:
                    AcademyStaticData.m_sortTypeWaffle = CRecipeSortType.TIME;
                    break;
                default:
                    AcademyStaticData.m_sortTypeWaffle = CRecipeSortType.CP;
                    break;
            }

            UpdateScrollContents();
        }

        /// <summary>
        /// The stored direction is negated, and the sort toggles and direction button image are
        /// refreshed.
        /// </summary>
        void OnToggle_SortDir(UGUIButton button)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            AcademyStaticData.m_sortDirWaffle = -AcademyStaticData.m_sortDirWaffle;

            view.SetSortUI(AcademyStaticData.m_sortTypeWaffle);
            view.ChangeButtonImage(AcademyStaticData.m_sortDirWaffle);
        }

        void OnClick_FilteringButton(UGUIButton button)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // The filtering window is seeded with the view's current filter state and reports back
            // through OnConfirm_Filtering.
            Single.UIPanel.OpenPopup<AcademyView_RecipeFilteringWindow>((AcademyView_RecipeFilteringWindow w) =>
            {
                w.SetModel(model);
                w.SetController(new AcademyController_RecipeFilteringWindow(OnConfirm_Filtering, FilterThemeType.UserFood));
                w.SetFoodCategoryFlag(view.m_WaffleFoodCategoryFlag);
                w.SetCategorySelectAll(view.m_WaffleCategorySelectAll);
                w.SetThemeSelectAll(view.m_WaffleThemeSelectAll);
                w.SetThemeIds(view.WaffleThemeIDs);
            });
        }

        /// <summary>
        /// Theme IDs are copied into the view's existing list rather than replacing it. The scroll
        /// is then saved for the current category and the list reloaded.
        /// </summary>
        void OnConfirm_Filtering(int foodCategoryFlag, List<uint> themeIDs, bool categorySelectAll, bool themeSelectAll)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            view.m_WaffleFoodCategoryFlag = foodCategoryFlag;

            view.WaffleThemeIDs.Clear();
            for (int i = 0; i < themeIDs.Count; i++)
            {
                view.WaffleThemeIDs.Add(themeIDs[i]);
            }
            view.m_WaffleCategorySelectAll = categorySelectAll;
            view.m_WaffleThemeSelectAll = themeSelectAll;

            SaveScroll();
            UpdateScrollContents();
        }

        /// <summary>
        /// Once the inventory count reaches the table's slot value, only a message is shown.
        /// Otherwise the player is offered the shop's item tab.
        /// </summary>
        void OnClick_CapacityPlusButton(UGUIButton button)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            if (Single.User.CountRecipeInventory >= Single.Table.GetFirstRecipeSlotInfo())
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(9010036), null, 18);
                return;
            }

            Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(5010000), () =>
            {
                Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item, null);
            }, null);
        }

        List<CUserRecipeInfo> FilterByFlag(List<CUserRecipeInfo> list)
        {
            AcademyView_RecipeFilteringWindow window = Single.UIPanel.Get<AcademyView_RecipeFilteringWindow>();

            return view.Filter(list, view.m_WaffleFoodCategoryFlag, view.WaffleThemeIDs);
        }

        /// <summary>
        /// Price = (current storage + INCREASE_STORAGE_UNIT) × table price. For example, storage 40
        /// at price 5 gives 50 × 5 = 250. If the player has too few coins they are offered the coin
        /// shop; otherwise they confirm a message that includes the price.
        /// </summary>
        void OnClick_StoragePlusButton(UGUIButton button)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            if (Single.User.CountRecipeStorage >= Single.Table.GetFirstRecipeStorageSlotInfo())
            {
                Single.UIPanel.OpenOkWindow(Single.Table.GetString(MAX_INCREASE_STORAGE_MESSAGE), null, 18);
                return;
            }

            int price = (Single.User.CountRecipeStorage + INCREASE_STORAGE_UNIT) * Single.Table.GetRecipeStorageInfo().m_Price;
            if (Single.User.Coin < price)
            {
                Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(LACK_COIN_TEXT_MESSAGE), () =>
                {
                    Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin, null);
                }, null);
                return;
            }

            Single.UIPanel.OpenYesNoWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(INCREASE_STORAGE_MESSAGE), price.ToString()), OnClickYes, null);
        }

        /// <summary>
        /// The price is computed again from the current storage count when the player confirms. In
        /// the Restaurant scene, RequestServing(false) is called before the request is sent.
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

        /// <summary>
        /// The loading panel is closed before the result is checked, so a non-zero result simply
        /// returns without changes. On success the slot count and goods are updated, then the label
        /// and a confirmation message follow.
        /// </summary>
        public void OnSuccessIncreaseStorageRecipe(GameProtocol.Res_ExpandRecipeStoreSlot result)
        {
            Single.UIGlobal.CloseLoadingPanel();
            if (result.Result != 0)
                return;

            Single.User.CountRecipeStorage = result.SlotCount;

            CKGoodsUpdater updater = new CKGoodsUpdater();
            updater.TotalGoods(result.TotalGoods);

            view.UpdateStorageLabel();
            Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(SUCCESS_INCREASE_STORAGE_MESSAGE)), null, 18);
        }
        #endregion
    }
}
