/*
 * Drives a popup that lists the user's food recipes so one can be picked as the main recipe,
 * leaving out any already picked as sub recipes. Open hooks the view's events and applies the
 * category, sort type and sort direction kept in AcademyStaticData, and Close unhooks them. Each
 * category, sort or filter change rebuilds the list through UpdateScrollContents, which reopens it
 * at the scroll ratio saved for the current category. Tapping a card passes it to the selection
 * callback and dismisses the window. The storage and capacity buttons check limits and coins
 * before sending a purchase request or opening the shop.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using UniLinq;
using Cook2.MVC;



namespace Cook2.Town
{
	public class AcademyController_ToastMainRecipeWindow : IController<AcademyView_MainRecipeWindow>
	{
		/// <summary>
		/// Replaced on every UpdateScrollContents call with the filtered and sorted result.
		/// </summary>
		private List<CUserRecipeInfo> recipes = new List<CUserRecipeInfo>();
		public CUserRecipeInfo m_selectedMainRecipe = null;
		/// <summary>
		/// The constructor replaces this with the caller's list itself, so changes the caller makes
		/// to that list show up in later rebuilds.
		/// </summary>
		public List<ulong> m_selectedSubRecipes = new List<ulong>();
		private System.Action<RecipeView_CommonCard> m_onSelected;
		/// <summary>
		/// Holds one scroll ratio per slot, and the slot index is the current toast category cast
		/// to int.
		/// </summary>
		private ScrollPosBuffer scrollPos = new ScrollPosBuffer();
		private bool Is_Open = false;
		/// <summary>
		/// Stays true until Open finishes; if applying the category UI in Open raises the toggle
		/// event, OnPress_CategoryToggles skips saving a scroll position that does not belong to
		/// any category yet.
		/// </summary>
		private bool firstOpen = true;
		private System.Action saveScrollPosition = null;
		public ScrollPosBuffer ScrollPos { get { return scrollPos; } }
		public System.Action SaveScrollPosition { get { return saveScrollPosition; } }
		private System.Action moveScrollPosition;
		public System.Action MoveScrollPosition { get { return moveScrollPosition; } }
		private uint MAX_INCREASE_STORAGE_MESSAGE = 5050012;
		/// <summary>
		/// Added to the current storage count before multiplying by the table price, so with 30
		/// slots and a price of 5 a purchase costs (30 + 10) * 5 = 200 coins.
		/// </summary>
		private int INCREASE_STORAGE_UNIT = 10;
		private int INCREASE_STORAGE_MULTIPLY_UNIT = 100;
		private uint INCREASE_STORAGE_MESSAGE = 5050008;
		private uint LACK_COIN_TEXT_MESSAGE = 1010007;
		private uint SUCCESS_INCREASE_STORAGE_MESSAGE = 5050009;

		public AcademyController_ToastMainRecipeWindow(System.Action<RecipeView_CommonCard> onSelected, CUserRecipeInfo selectedMainRecipe, List<ulong> selectedSubRecipes)
		{
			m_onSelected = onSelected;
			m_selectedMainRecipe = selectedMainRecipe;
			m_selectedSubRecipes.Clear();
			m_selectedSubRecipes = selectedSubRecipes;
		}

		public override void Open()
		{
			base.Open();
			// Listeners are added before the stored state is applied below, so any events that
			// state raises reach the handlers.
			view.categoryToggles.onToggleOn.AddListener(OnPress_CategoryToggles);
			view.sortToggles.onToggleOn.AddListener(OnPress_SortToggles);
			view.ascendingToggle.onClick.AddListener(OnToggle_SortDir);
			view.descendingToggle.onClick.AddListener(OnToggle_SortDir);
			view.filteringbutton.onClick.AddListener(OnClick_FilteringButton);
			view.storagePlusButton.onClick.AddListener(OnClick_StoragePlusButton);
			view.capacityPlusButton.onClick.AddListener(OnClick_CapacityPlusButton);
			view.window.onOpenStarted.AddListener(OnOpen_Window);
			view.window.onCloseStarted.AddListener(OnClose_Window);

			//이전에 선택한 카테고리, 정렬방식으로 업데이트
			view.SetCategoryUI(AcademyStaticData.m_categoryToast);
			view.SetSortUI(AcademyStaticData.m_sortTypeToast);
			view.ChangeButtonImage(AcademyStaticData.m_sortDirToast);
			firstOpen = false;
		}
		public override void Close()
		{
			view.categoryToggles.onToggleOn.RemoveListener(OnPress_CategoryToggles);
			view.sortToggles.onToggleOn.RemoveListener(OnPress_SortToggles);
			view.ascendingToggle.onClick.RemoveListener(OnToggle_SortDir);
			view.descendingToggle.onClick.RemoveListener(OnToggle_SortDir);
			view.filteringbutton.onClick.RemoveListener(OnClick_FilteringButton);
			view.storagePlusButton.onClick.RemoveListener(OnClick_StoragePlusButton);
			view.capacityPlusButton.onClick.RemoveListener(OnClick_CapacityPlusButton);
			view.window.onOpenStarted.RemoveListener(OnOpen_Window);
			view.window.onCloseStarted.RemoveListener(OnClose_Window);
			// Reset so the next Open again skips the scroll save while it applies the stored
			// category.
			firstOpen = true;
		}

		public void MoveScroll()
		{
			view.recipeScroll.MoveScrollRatio(ScrollPos.GetValue((int)AcademyStaticData.m_categoryToast));
		}
		private void SaveScroll()
		{
			// Stores the ratio under the category that is current at the time of the call, so
			// callers must save before they change the category.
			ScrollPos.SaveScrollPos((int)AcademyStaticData.m_categoryToast, view.recipeScroll);
		}

		protected override void OnInitialize()
		{
			// Six slots, all starting at ratio 0, which is the position a category gets until it
			// has been saved once.
			scrollPos.Create(6, 0.0f);

			// Exposed through the read-only properties so other code can save or restore the
			// position without calling the private methods.
			saveScrollPosition = delegate {
				SaveScroll();
			};
			moveScrollPosition = delegate {
				MoveScroll();
			};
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

		/// <summary>
		/// A new card gets a controller wired to this window's tap and long-press handlers, while a
		/// reused card only has its model swapped in OnUpdate_RecipeCard.
		/// </summary>
		private void OnSet_RecipeCard(RecipeView_CommonCard card, CUserRecipeInfo model)
		{
			card.Initialize(model, new RecipeController_CardUI(OnClick_CardImage, OnPress_CardImage));
			card.ShowCover(IsSelectedMainRecipe(model), model.GetSelectedText());
			card.Notify();
		}
		private void OnUpdate_RecipeCard(RecipeView_CommonCard card, CUserRecipeInfo model)
		{
			card.SetModel(model);
			card.ShowCover(IsSelectedMainRecipe(model), model.GetSelectedText());
		}

		private bool IsSelectedMainRecipe(CUserRecipeInfo recipe)
		{
			// With no main recipe chosen, no card is covered.
			if(m_selectedMainRecipe == null) return false;
			return m_selectedMainRecipe.m_ulRecipeUID == recipe.m_ulRecipeUID;
		}

		public void UpdateScrollContents()
		{
			recipes.Clear();
			// Keeps only food recipes that are not already sub recipes, then applies the view's
			// category filter.
			recipes = view.Filter(Single.User.GetRecipeInfo().Where((v) => v.m_pRecipeData.useType == RecipeUseType.Food && !(m_selectedSubRecipes.Contains(v.m_ulRecipeUID))).ToList(), AcademyStaticData.m_categoryToast);
			recipes = FilterByFlag(recipes);
			recipes = view.Sort(recipes, AcademyStaticData.m_sortTypeToast, AcademyStaticData.m_sortDirToast);
			// Cards load at the ratio saved for the category, so switching back to a category
			// restores its place.
			view.LoadCards(ScrollPos.GetValue((int)AcademyStaticData.m_categoryToast), recipes, OnSet_RecipeCard, OnUpdate_RecipeCard);
		}
		private void OnPress_CategoryToggles(UGUIToggleGroup group, int index)
		{
			if(Single.UIGlobal.IsExitPanelOpened()) return;

			if(!firstOpen)
			SaveScroll();
			// Indexes 0 to 4 map to categories; any other index keeps the previous category but
			// still rebuilds the list.
			switch(index)
			{
				case 0: AcademyStaticData.m_categoryToast = CRecipeCategory.All; break;
				case 1: AcademyStaticData.m_categoryToast = CRecipeCategory.Blue; break;
				case 2: AcademyStaticData.m_categoryToast = CRecipeCategory.Green; break;
				case 3: AcademyStaticData.m_categoryToast = CRecipeCategory.Red; break;
				case 4: AcademyStaticData.m_categoryToast = CRecipeCategory.BookMark; break;
			}
			UpdateScrollContents();
		}

		private void OnPress_SortToggles(UGUIToggleGroup group, int index)
		{
			if(Single.UIGlobal.IsExitPanelOpened()) return;

			switch(index)
			{
				case 0: AcademyStaticData.m_sortTypeToast = CRecipeSortType.STAR; break;
				case 1: AcademyStaticData.m_sortTypeToast = CRecipeSortType.REGISTERDAY; break;
				case 2: AcademyStaticData.m_sortTypeToast = CRecipeSortType.TASTE; break;
				case 3: AcademyStaticData.m_sortTypeToast = CRecipeSortType.TIME; break;
				// Any index above 3 falls back to CP.
				default: AcademyStaticData.m_sortTypeToast = CRecipeSortType.CP; break;
			}
			UpdateScrollContents();
		}
		private void OnToggle_SortDir(UGUIButton button)
		{
			if(Single.UIGlobal.IsExitPanelOpened()) return;

			// Flipping the sign reverses the direction. This handler updates the sort UI and
			// button image, but does not call UpdateScrollContents itself.
			AcademyStaticData.m_sortDirToast = -AcademyStaticData.m_sortDirToast;
			view.SetSortUI(AcademyStaticData.m_sortTypeToast);
			view.ChangeButtonImage(AcademyStaticData.m_sortDirToast);
		}

		public void OnClick_CardImage(RecipeView_CommonCard card)
		{
			if(Single.UIGlobal.IsExitPanelOpened()) return;
			{
				// The sound plays whenever the exit panel is closed, even if the tapped card turns
				// out to be the current main recipe.
				if(Single.Audio != null) Single.Audio.PlayFX("ef_ui_01");
			}

			// Tapping the recipe that is already the main recipe leaves the window open and
			// changes nothing.
			if(IsSelectedMainRecipe(card.model))
			{
				return;
			}

			m_onSelected(card);
			view.Dismiss();
		}

		private void OnPress_CardImage(RecipeView_CommonCard card)
		{
			if(Single.UIGlobal.IsExitPanelOpened()) return;

			Single.UIPanel.OpenPopup<RecipeView_InfoWindow>((window)=>
			{
				window.Release();
				window.Initialize(card.model, new RecipeController_UserRecipeInfoWindow());

			}, ()=> { OnUpdate_RecipeCard(card, card.model); });
		}

		private void OnClick_FilteringButton(UGUIButton button)
		{
			if(Single.UIGlobal.IsExitPanelOpened()) return;

			Single.UIPanel.OpenPopup<AcademyView_RecipeFilteringWindow>((w) =>
			                                                            {
				// Hands the current toast filter state to the filtering window so it opens with
				// the existing choices; the confirmed values come back through
				// OnConfirm_Filtering.
				w.SetModel(model);
				w.SetController<AcademyController_RecipeFilteringWindow>(new AcademyController_RecipeFilteringWindow(OnConfirm_Filtering, FilterThemeType.UserFood));

				w.SetFoodCategoryFlag(view.m_ToastFoodCategoryFlag);
				w.SetThemeIds(view.ToastThemeIDs);
				w.SetCategorySelectAll(view.m_ToastCategorySelectAll);
				w.SetThemeSelectAll(view.m_ToastThemeSelectAll);
			}, null);
		}

		private void OnPress_ThemeToggles(uint id)
		{
			// Adds an id only if it is absent, so the list holds no duplicates.
			if(!view.ToastThemeIDs.Contains(id))
			{
				view.ToastThemeIDs.Add(id);
			}
		}

		private void OnRelease_ThemeToggles(uint id)
		{
			if(view.ToastThemeIDs.Contains(id))
			{
				view.ToastThemeIDs.Remove(id);
			}
		}

		private void OnConfirm_Filtering(int foodCategoryFlag, List<uint> themeIDs, bool categorySelectAll, bool themeSelectAll)
		{
			if(Single.UIGlobal.IsExitPanelOpened()) return;

			view.m_ToastFoodCategoryFlag = foodCategoryFlag;

			// The ids are copied one by one, so the view does not hold a reference to the list
			// passed in.
			view.ToastThemeIDs.Clear();
			for(int i=0;i<themeIDs.Count;i++)
			{
				view.ToastThemeIDs.Add(themeIDs[i]);
			}
			view.m_ToastCategorySelectAll = categorySelectAll;
			view.m_ToastThemeSelectAll = themeSelectAll;
			// Saved before the rebuild so the current category keeps its scroll place.
			SaveScroll();
			UpdateScrollContents();
		}


		private void OnClick_StoragePlusButton(UGUIButton button)
		{
			if(Single.UIGlobal.IsExitPanelOpened()) return;

			// At or above the table limit, only a message is shown and nothing is charged.
			if(Single.User.CountRecipeStorage >= Single.Table.GetFirstRecipeStorageSlotInfo())
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(MAX_INCREASE_STORAGE_MESSAGE),null, 18);
				return;
			}

			int price = (Single.User.CountRecipeStorage + INCREASE_STORAGE_UNIT)*Single.Table.GetRecipeStorageInfo().m_Price;
			if(Single.User.Coin < price)
			{
				// If the user is short of coins, the Yes answer opens the coin tab of the shop
				// instead of buying storage.
				Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(LACK_COIN_TEXT_MESSAGE), ()=>
				{
					Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin);
				});
				return;
			}

			Single.UIPanel.OpenYesNoWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(INCREASE_STORAGE_MESSAGE), price.ToString())
			                               , OnClickYes);
		}
	

		public void OnClickYes()
		{
			Single.UIGlobal.OpenLoadingPanel();
			// In the restaurant scene, serving is requested before the purchase is sent.
			if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant) Single.GameScene.RequestServing();
			// The price is computed again at confirm time with the same formula as the button
			// handler.
			int price = (Single.User.CountRecipeStorage + INCREASE_STORAGE_UNIT)*Single.Table.GetRecipeStorageInfo().m_Price;
			Single.Web.IncreaseStorageRecipe(price, OnSuccessIncreaseStorageRecipe);
		}

		public void OnSuccessIncreaseStorageRecipe(GameProtocol.Res_ExpandRecipeStoreSlot result)
		{
			Single.UIGlobal.CloseLoadingPanel();
			// On a failed result, only the loading panel is closed.
			if(result.Result != eTSResult.Success) return;
			// The slot count from the server replaces the local count, and the goods totals are
			// updated before the label is refreshed.
			Single.User.CountRecipeStorage = result.SlotCount;
			new CKGoodsUpdater().TotalGoods(result.TotalGoods);
			view.UpdateStorageLabel();
			Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(SUCCESS_INCREASE_STORAGE_MESSAGE)),null, 18);
		}

		private void OnClick_CapacityPlusButton(UGUIButton button)
		{
			if(Single.UIGlobal.IsExitPanelOpened()) return;

			// Capacity is never bought here; below the limit, the user is only offered the item
			// shop.
			if(Single.User.CountRecipeInventory >= Single.Table.GetFirstRecipeSlotInfo())
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(9010036),null, 18);
				return;
			}

			Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(5010000), ()=>
			{
				Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item);
			});
		}

		private bool IsMainRecipe(CUserRecipeInfo recipe)
		{
			var card = Single.UIPanel.Get<AcademyView_ToastWindow>().mainCard;
			// Compares against the main card shown in the toast window, and a missing card counts
			// as no match.
			return card == null ? false : recipe.m_ulRecipeUID == card.model.m_ulRecipeUID;
		}

		private bool IsFoodRecipe(CUserRecipeInfo recipe)
		{
			return recipe.GetRecipeType() == RecipeUseType.Food;
		}

		private bool IsPowderRecipe(CUserRecipeInfo recipe)
		{
			return recipe.GetRecipeType() == RecipeUseType.Powder;
		} 

		private List<CUserRecipeInfo> FilterByFlag(List<CUserRecipeInfo> list)
		{
			AcademyView_RecipeFilteringWindow filterWindow = Single.UIPanel.Get<AcademyView_RecipeFilteringWindow>();
			// Applies the view's stored toast category flag and theme ids.
			return view.Filter(list, view.m_ToastFoodCategoryFlag, view.ToastThemeIDs);
		}
	}
}
