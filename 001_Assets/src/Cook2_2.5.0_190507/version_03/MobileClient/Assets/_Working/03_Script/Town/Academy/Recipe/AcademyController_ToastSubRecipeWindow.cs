/*
 * Runs a window for picking material recipes in the academy: on open it lists the user's
 * Synthesis, Food and three-star-or-higher Breakthrough recipes, narrows them by category tab,
 * food/theme flags and the show-all switch, and always leaves out the main card's recipe. Cards
 * toggle each recipe's m_bToggle, which is shared state on the user's recipe objects, and confirm
 * passes the toggled, unprotected recipes to the callback. Open wires the view listeners and Close
 * removes them and clears the toggles, so the two must be called in pairs. Scroll positions are
 * kept per category, and two buttons lead to storage and capacity expansion prompts.
 */
using System;
using System.Collections.Generic;

using UniRx;
using UniLinq;
using UnityEngine.Events;
using UnityEngine.UI;

using GameProtocol;
using Cook2.MVC;

using Debug = UnityEngine.Debug;

namespace Cook2.Town
{
	public class AcademyController_ToastSubRecipeWindow : IController<AcademyView_SubRecipeWindow>
	{
		/// <summary>
		/// Current category tab; its int value also indexes the scroll position buffer, so each
		/// category keeps its own scroll spot.
		/// </summary>
		private CRecipeCategory m_category					= CRecipeCategory.All;
		/// <summary>
		/// Reset on Open, flipped by the select-all button and cleared whenever a single card is
		/// toggled.
		/// </summary>
		private bool m_selectAll							= false;
		private bool m_showAll								= false;
		/// <summary>
		/// Rebuilt on every Open; Close clears m_bToggle on every entry here.
		/// </summary>
		private List<CUserRecipeInfo> recipes				= new List<CUserRecipeInfo>();
		private Action<CUserRecipeInfo[]> m_onConfirm		= null;
		/// <summary>
		/// Table string ids passed to Single.Table.GetString for storage expansion messages.
		/// </summary>
		private uint MAX_INCREASE_STORAGE_MESSAGE			= 5050012;
		/// <summary>
		/// Added to the current storage count before multiplying by the table price in both the
		/// prompt and the request.
		/// </summary>
		private int INCREASE_STORAGE_UNIT					= 10;
    private int INCREASE_STORAGE_MULTIPLY_UNIT =100;
		private uint INCREASE_STORAGE_MESSAGE				= 5050008;
		private uint LACK_COIN_TEXT_MESSAGE					= 1010007;
		private uint SUCCESS_INCREASE_STORAGE_MESSAGE		= 5050009;

		private ScrollPosBuffer scrollPos = new ScrollPosBuffer();
		/// <summary>
		/// True while closed and false once Open has loaded its first cards; category toggles only
		/// save the scroll position when it is false.
		/// </summary>
		private bool firstOpen = true;

		/// <summary>
		/// Both actions are created in OnInitialize, so the public getters return null before it
		/// runs.
		/// </summary>
		private Action saveScrollPosition;
		private Action moveScrollPosition;

		public ScrollPosBuffer ScrollPos	{ get { return scrollPos; } }
		public Action SaveScrollPosition	{ get { return saveScrollPosition; } }
		public Action MoveScrollPosition	{ get { return moveScrollPosition; } }

		/// <summary>
		/// Marks every recipe already registered as toggled so the cards show it as selected; a
		/// null list is skipped.
		/// </summary>
		public AcademyController_ToastSubRecipeWindow(Action<CUserRecipeInfo[]> onConfirm, List<CUserRecipeInfo> registRecipes)
		{
			m_onConfirm = onConfirm;
            //m_bToggle 초기화 - 레시피 이외 다른 팝업에서 초기화를 해주지 않음
		    if (registRecipes != null )
		    {
                for (var i = 0 ; i < registRecipes.Count ; i++) 
                {
                    if (registRecipes[i].m_bToggle == false)
                    {
                        registRecipes[i].m_bToggle = true;
                    }
                }
		    }
		}

        /// <summary>
        /// Same marking as the constructor, but registRecipes must not be null here because it is
        /// not checked.
        /// </summary>
        public void SetRecipeAction(Action<CUserRecipeInfo[]> onConfirm, List<CUserRecipeInfo> registRecipes)
        {
            m_onConfirm = onConfirm;
            for (var i = 0; i < registRecipes.Count; i++)
            {
                if (registRecipes[i].m_bToggle == false)
                {
                    registRecipes[i].m_bToggle = true;
                }
            }
		}

		override public void Open()
		{
			base.Open();

			recipes.Clear();
			m_selectAll = false;
			m_showAll	= false;

			// Breakthrough recipes need a rare star of 3 or more, so a two-star Breakthrough
			// recipe is left out while any Food or Synthesis recipe stays.
			recipes = Single.User.GetRecipeInfo().Where(v => 
				v.GetRecipeType() == RecipeUseType.Synthesis ||
				v.GetRecipeType() == RecipeUseType.Food ||
				(v.GetRecipeType() == RecipeUseType.Breakthrough && v.GetRareStar() >= 3)).ToList();

			// The index argument is not read; the filter uses m_category.
			List<CUserRecipeInfo> curRecipes = GetRecipeWithFilterResult((int)m_category);

			view.UpdateSelectAllText(m_selectAll);
			view.UpdateSelectedCountText(curRecipes);

            // Cards open at the saved scroll value for the current category; the two callbacks set
            // up and refresh each card.
            view.LoadCards(scrollPos.GetValue((int)m_category), curRecipes, OnLoad_RecipeCard, OnUpdate_RecipeCard);
            
			firstOpen = false;

			view.SetCategoryUI(m_category);

			// Listeners are added on each Open and removed in Close; opening twice without closing
			// would make every handler fire twice.
			view.categoryToggles.onToggleOn.AddListener(OnPress_CategoryToggles);
			view.showAllButton.onClick.AddListener(OnClick_ShowAll);
			view.selectAllButton.onClick.AddListener(OnClick_SelectAll);
			view.confirmButton.onClick.AddListener(OnClick_Confirm);
			view.filteringButton.onClick.AddListener(OnClick_FilteringButton);

			view.window.onOpenStarted.AddListener(OnOpen_Window);
			view.window.onCloseStarted.AddListener(OnClose_Window);

			view.storagePlusButton.onClick.AddListener(OnClick_StoragePlusButton);
			view.capacityPlusButton.onClick.AddListener(OnClick_CapacityPlusButton);
		}

		override public void Close()
		{
			view.categoryToggles.onToggleOn.RemoveListener(OnPress_CategoryToggles);
			view.showAllButton.onClick.RemoveListener(OnClick_ShowAll);
			view.selectAllButton.onClick.RemoveListener(OnClick_SelectAll);
			view.confirmButton.onClick.RemoveListener(OnClick_Confirm);
			view.filteringButton.onClick.RemoveListener(OnClick_FilteringButton);

			view.window.onOpenStarted.RemoveListener(OnOpen_Window);
			view.window.onCloseStarted.RemoveListener(OnClose_Window);

			view.storagePlusButton.onClick.RemoveListener(OnClick_StoragePlusButton);
			view.capacityPlusButton.onClick.RemoveListener(OnClick_CapacityPlusButton);

			firstOpen = true;

			// Clears selections so they do not carry into the next opening of this window.
			for (int i = 0; i < recipes.Count; i++)
			{
				recipes[i].m_bToggle = false;
			}
		}

		protected override void OnInitialize()
		{
			// Six buffer slots, with the axis argument taken from whether the recipe scroll rect
			// scrolls vertically.
			scrollPos.Create(6, view.recipeScroll.ScrollRect.vertical == false ? 0 : 1);
			saveScrollPosition = new Action(SaveScroll);
			moveScrollPosition = new Action(MoveScroll);
		}
		protected override void OnRelease()
		{
		}
		void OnOpen_Window(UGUIWindow window)
		{

		}

		void OnClose_Window(UGUIWindow window)
		{
		}

        /// <summary>
        /// 카테고리 클릭시마다 카드 갱신 후 카드별로 초기화 되는것 갱신
        /// </summary>
        void OnLoad_RecipeCard(RecipeView_CommonCard card, CUserRecipeInfo model)
		{
            // Card clicks go to OnClick_RecipeCard and image presses to OnPress_CardImage.
            card.Initialize(model, new RecipeController_CardUI(

                OnClick_RecipeCard, 
                OnPress_CardImage));

            var mainCard = Single.UIPanel.Get<AcademyView_ToastWindow>().mainCard.model;
			// isSameModel holds when the card's recipe is not a valid target for the main card;
			// such cards get the disable text and a hidden toggle, while protected target cards
			// get the lock text.
			var isSameModel = !card.model.IsTargetRecipe(mainCard);

			card.ShowCover(
				isSameModel || card.model.m_bIsProtection, 
				!isSameModel ? card.model.GetLockText() : card.model.GetDisableText());

			card.subSelectToggle.SetVisible(!isSameModel);

			//보호 기능 등록 레시피 실수로 선택하는 경우 리셋
			if (card.model.m_bIsProtection)
				card.model.m_bToggle = false;
			card.subSelectToggle.isOn = card.model.m_bToggle;

			card.Notify();
		}

		/// <summary>
		/// Same cover, toggle and protection handling as OnLoad_RecipeCard, but reuses the card
		/// with SetModel instead of Initialize.
		/// </summary>
		void OnUpdate_RecipeCard(RecipeView_CommonCard card, CUserRecipeInfo model)
		{
			card.SetModel(model);

			var mainCard = Single.UIPanel.Get<AcademyView_ToastWindow>().mainCard.model;
			var isSameModel = !card.model.IsTargetRecipe(mainCard);

			card.ShowCover(
				isSameModel || card.model.m_bIsProtection, 
				!isSameModel ? card.model.GetLockText() : card.model.GetDisableText());
			
			card.subSelectToggle.SetVisible(!isSameModel);

			//보호 기능 등록 레시피 실수로 선택하는 경우 리셋
			if (card.model.m_bIsProtection)
				card.model.m_bToggle = false;
			card.subSelectToggle.isOn = card.model.m_bToggle;

			card.Notify();
		}

        bool IsPowderRecipe(CUserRecipeInfo recipe)
        {
            if (recipe.GetRecipeType() == RecipeUseType.Powder)
                return true;
            else
                return false;
        }

        /// <summary>
        /// A protected recipe shows a message and stops; a non-target recipe plays the sound and
        /// returns without change.
        /// </summary>
        void OnClick_RecipeCard(RecipeView_CommonCard card)
		{
			if(Single.UIGlobal.IsExitPanelOpened())
				return;

			if (card.model.m_bIsProtection)
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010050), null);
				return;
			}

			if((Single.Audio != null))
				Single.Audio.PlayFX("ef_ui_01", false);

			var mainCard = Single.UIPanel.Get<AcademyView_ToastWindow>().mainCard.model;

			if(!card.model.IsTargetRecipe(mainCard))
				return;

			if(m_selectAll)
				m_selectAll = false;

			card.model.m_bToggle = !card.model.m_bToggle;

			// The limit counts toggled recipes across all the user's recipes, not only this list;
			// with 30 already selected, a 31st toggle gives a count of 31 and is reverted.
			var toggleRecipes = Single.User.GetRecipeInfo().Where(v => v.m_bToggle == true).ToList();
			if(toggleRecipes.Count > 30)
			{
				card.model.m_bToggle = false;
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(14010049), null);
				return;
			}

			card.subSelectToggle.isOn = card.model.m_bToggle;

			view.UpdateSelectAllText(m_selectAll);
			// The count text uses the whole recipes list here, not the filtered one.
			view.UpdateSelectedCountText(recipes);
		}

		void OnPress_CardImage(RecipeView_CommonCard card)
		{
			if(Single.UIGlobal.IsExitPanelOpened())
				return;

			//말풍선 숫자 갱신을 위해 토글로 볼수 있는 팝업 호출
			Single.UIPanel.OpenPopup<RecipeView_InfoWindow>(window =>
			{
				window.Release();
				window.Initialize(card.model, new RecipeController_UserRecipeInfoWindow());
			}, () => 
			{
				OnUpdate_RecipeCard(card, card.model);
				view.UpdateSelectedCountText(recipes);
  
			});
		}

		/// <summary>
		/// Restores the saved ratio for the current category, pairing with SaveScroll.
		/// </summary>
		public void MoveScroll()
		{
            view.recipeScroll.MoveScrollRatio(ScrollPos.GetValue((int)m_category));
       
        }

        void SaveScroll()
		{
            ScrollPos.SaveScrollPos((int)m_category, view.recipeScroll);
        }

        void OnPress_CategoryToggles(UGUIToggleGroup group, int index)
		{
			if(Single.UIGlobal.IsExitPanelOpened())
				return;

			// Saves the outgoing category's position before m_category changes, so the next
			// LoadCards reads the new category's slot.
			if(firstOpen == false)
				SaveScroll();

			// An index outside 0 to 4 leaves the category unchanged.
			switch(index)
			{
				case 0: m_category = CRecipeCategory.All;		break;
				case 1: m_category = CRecipeCategory.Blue;		break;
				case 2: m_category = CRecipeCategory.Green;		break;
				case 3: m_category = CRecipeCategory.Red;		break;
				case 4: m_category = CRecipeCategory.BookMark;	break;
			}

			var curRecipes = GetRecipeWithFilterResult((int)m_category);

			view.UpdateSelectAllText(m_selectAll);
			view.UpdateSelectedCountText(curRecipes);
			view.LoadCards(scrollPos.GetValue((int)m_category), curRecipes, OnLoad_RecipeCard, OnUpdate_RecipeCard);
		}

        /// <summary>
        /// Order is category filter, then food/theme flags with the main recipe removed, then the
        /// show-all step.
        /// </summary>
        List<CUserRecipeInfo> GetRecipeWithFilterResult(int index)
		{
			var curRecipes = view.Filter(recipes, m_category);
			curRecipes = FilterByFlag(curRecipes);
			curRecipes = view.ShowAll(curRecipes, m_showAll);

			return curRecipes;
		}

		void OnClick_FilteringButton(UGUIButton button)
		{
			if(Single.UIGlobal.IsExitPanelOpened())
				return;

			// The popup starts from the view's current flags and themes and reports back through
			// OnConfirm_Filtering.
			Single.UIPanel.OpenPopup<AcademyView_RecipeFilteringWindow>(window =>
			{
				window.SetModel(model);
				window.SetController(new AcademyController_RecipeFilteringWindow(OnConfirm_Filtering, FilterThemeType.UserFoodAndPowder));

				window.SetFoodCategoryFlag(view.m_FoodCategoryFlag);
				window.SetCategorySelectAll(view.m_CategorySelectAll);
				window.SetThemeSelectAll(view.m_ThemeSelectAll);
				window.SetThemeIds(view.ThemeIDs);
			});
		}

		void OnConfirm_Filtering(int foodCategoryFlag, List<uint> themeIDs, bool categorySelectAll, bool themeSelectAll)
		{
			if(Single.UIGlobal.IsExitPanelOpened())
				return;

			// Copies the popup's choices into the view, where FilterByFlag reads them, before
			// rebuilding the list.
			view.m_FoodCategoryFlag = foodCategoryFlag;

			view.ThemeIDs.Clear();
			for(int i = 0; i < themeIDs.Count; i++)
				view.ThemeIDs.Add(themeIDs[i]);

			view.m_CategorySelectAll = categorySelectAll;
			view.m_ThemeSelectAll = themeSelectAll;

			// Saves the current position before reloading, so the reload opens where the list was.
			SaveScroll();

			var curRecipes = view.Filter(recipes, m_category);
			curRecipes = FilterByFlag(curRecipes);
			curRecipes = view.ShowAll(curRecipes, m_showAll);
			
			view.UpdateSelectAllText(m_selectAll);
			view.UpdateSelectedCountText(curRecipes);

            view.LoadCards(scrollPos.GetValue((int)m_category), curRecipes, OnLoad_RecipeCard, OnUpdate_RecipeCard);
            
		}

		void OnClick_ShowAll(UGUIButton button)
		{
			if(Single.UIGlobal.IsExitPanelOpened())
				return;

			m_showAll = !m_showAll;

			var curRecipes = view.Filter(recipes, m_category);
			curRecipes = FilterByFlag(curRecipes);
			curRecipes = view.ShowAll(curRecipes, m_showAll);

			view.UpdateSelectedCountText(curRecipes);
			view.LoadCards(scrollPos.GetValue((int)m_category), curRecipes, OnLoad_RecipeCard, OnUpdate_RecipeCard);
		}

		void OnClick_SelectAll(UGUIButton button)
		{
			if(Single.UIGlobal.IsExitPanelOpened())
				return;

			m_selectAll = !m_selectAll;

			var curRecipes = view.Filter(recipes, m_category);
			curRecipes = FilterByFlag(curRecipes);

			// Selection is applied after the category and flag filters but before ShowAll, so it
			// covers the filtered list whatever show-all later trims.
			view.SelectAll(curRecipes, m_selectAll);
			curRecipes = view.ShowAll(curRecipes, m_showAll);

			view.UpdateSelectedCountText(curRecipes);
			view.LoadCards(scrollPos.GetValue((int)m_category), curRecipes, OnLoad_RecipeCard, OnUpdate_RecipeCard);
		}

		void OnClick_Confirm(UGUIButton button)
		{
			if(Single.UIGlobal.IsExitPanelOpened())
				return;

			// Protected recipes are dropped even if toggled; the window is dismissed whether or
			// not a callback was given.
			var curRecipes = recipes.Where(v => v.m_bToggle == true && v.m_bIsProtection == false).ToList();
			if(m_onConfirm != null)
				m_onConfirm(curRecipes.ToArray());

			view.Dismiss();
		}

		List<CUserRecipeInfo> FilterByFlag(List<CUserRecipeInfo> list)
		{
			list = view.Filter(list, view.m_FoodCategoryFlag, view.ThemeIDs);

			//선택한 메인 레시피는 필터 문제로 목록에서 제외될 수 있음
			var selectedMainRecipe = Single.UIPanel.Get<AcademyView_ToastWindow>().mainCard.model;
			// Compared by UID, so the main recipe is removed even when the filters would otherwise
			// keep it.
			list = list.Where(v => v.m_ulRecipeUID != selectedMainRecipe.m_ulRecipeUID).ToList();
            
            return list;
		}

		void OnClick_StoragePlusButton(UGUIButton button)
		{
			if(Single.UIGlobal.IsExitPanelOpened())
				return;

			// At or above the table's storage limit only a message is shown.
			if(Single.User.CountRecipeStorage >= Single.Table.GetFirstRecipeStorageSlotInfo())
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(MAX_INCREASE_STORAGE_MESSAGE), null);
				return;
			}

			// With 20 storage slots and a table price of 100, the cost is (20 + 10) * 100 = 3000
			// coins.
			int money = (Single.User.CountRecipeStorage + INCREASE_STORAGE_UNIT) * Single.Table.GetRecipeStorageInfo().m_Price;
			if(Single.User.Coin < money)
			{
				UnityAction action = new UnityAction(()=>
				{
					Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin);
				});

				// Choosing yes here opens the coin shop tab instead of buying.
				Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(LACK_COIN_TEXT_MESSAGE), action);
			}
			else
			{
				Single.UIPanel.OpenYesNoWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(INCREASE_STORAGE_MESSAGE), new string[1] { money.ToString() }), OnClickYes);
			}
		}

		public void OnClickYes()
		{
			Single.UIGlobal.OpenLoadingPanel();
			// In the restaurant scene a serving request is sent before the storage request.
			if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
				Single.GameScene.RequestServing();

			// Recomputed with the same formula as the prompt, so the amount matches what the user
			// saw as long as the storage count has not changed.
			int money = (Single.User.CountRecipeStorage + INCREASE_STORAGE_UNIT) * Single.Table.GetRecipeStorageInfo().m_Price;
			Single.Web.IncreaseStorageRecipe(money, OnSuccessIncreaseStorageRecipe);
		}

		public void OnSuccessIncreaseStorageRecipe(Res_ExpandRecipeStoreSlot result)
		{
			Single.UIGlobal.CloseLoadingPanel();

			// On a non-zero result only the loading panel is closed and nothing else changes.
			if(result.Result != 0)
				return;

			// Slot count and goods totals come from the server response, then the storage label is
			// redrawn.
			Single.User.CountRecipeStorage = result.SlotCount;

			CKGoodsUpdater updater = new CKGoodsUpdater();
			updater.TotalGoods(result.TotalGoods);

			view.UpdateStorageLabel();

			Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(SUCCESS_INCREASE_STORAGE_MESSAGE), new string[0]), null);
		}

		void OnClick_CapacityPlusButton(UGUIButton button)
		{
			if(Single.UIGlobal.IsExitPanelOpened())
				return;

			// At the table's inventory limit only a message is shown; otherwise choosing yes opens
			// the item shop tab.
			if(Single.User.CountRecipeInventory >= Single.Table.GetFirstRecipeSlotInfo())
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(9010036), null);
				return;
			}

			UnityAction action = new UnityAction(()=>
			{
				Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item);
			});

			Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(5010000), action);
		}
	}
}
