/*
 * Shows a scrollable list of recipe cards that can be filtered and picked for selection.
 * OnInitialize replaces the default theme ids with the nonzero ids from the recipe theme table.
 * OnOpen wires the window's open and close tween callbacks to the attached controller, which is
 * either the toast or the waffle controller, and keeps that controller's scroll-save delegate for
 * later use. The Filter overloads and ShowAll return new lists and leave their input untouched.
 * SelectAll changes the m_bToggle flag on the recipes it is given, then saves the scroll position
 * and refreshes the button images and the selected-count label.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Cook2.Framework.UI;

namespace Cook2.Town
{
	public class AcademyView_SubRecipeWindow : IWindowView
	{
		//////////////////////////////////////////////////////
		// Member variable
		//////////////////////////////////////////////////////
		public UGUIScrollView	recipeScroll;	// 스크롤 화면
		public UGUIToggleGroup	categoryToggles;// 카테고리 필터
		public UGUILabel		selectedCountLabel;
		public UGUILabel		storageLabel;
		public UGUILabel		capacityLabel;
		public UGUILabel		descriptionLabel;
		
		public UGUIButton		showAllButton;
		public UGUIImage		showOnImage;
		public UGUIImage		showOffImage;
		
		public UGUIButton		selectAllButton;
		public UGUIImage		selectOnImage;
		public UGUIImage		selectOffImage;
		
		public UGUIButton		filteringButton;		
		public UGUIButton		confirmButton;
		public UGUIButton		storagePlusButton;
		public UGUIButton		capacityPlusButton;	
		public GameObject emptyBaloon;
		
		/// <summary>
		/// This field is public but hidden in the Inspector, so its value comes from this
		/// initializer or from code rather than from the scene.
		/// </summary>
		[HideInInspector]
		public int m_FoodCategoryFlag = 126;
		/// <summary>
		/// Default ids run from 10 to 500 in steps of 10. OnInitialize clears the list and refills
		/// it from the table, so these defaults only hold before initialization.
		/// </summary>
		[HideInInspector]
		List<uint>		m_ThemeIDs = new List<uint>() { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200, 210, 220, 230, 240, 250, 260, 270, 280, 290, 300, 310, 320, 330, 340, 350, 360, 370, 380, 390, 400, 410, 420, 430, 440, 450, 460, 470, 480, 490, 500 };
		
		[HideInInspector]
		public bool m_CategorySelectAll = true;
		[HideInInspector]
		public bool m_ThemeSelectAll = true;
		/// <summary>
		/// This is the cap on toggled cards. SelectAll uses it as its selection budget, and the
		/// count label shows it as the second number.
		/// </summary>
		readonly int	MAX_SELECT_COUNT	= 30;
	
		/// <summary>
		/// Returns the live list rather than a copy, so a caller that edits it changes this
		/// window's theme ids.
		/// </summary>
		public List<uint> ThemeIDs
		{
			get
			{
				return m_ThemeIDs;
			}
		}


		/// <summary>
		/// These fields are only set by SetWindowView and read back by the two getters below.
		/// </summary>
		private IWindowView m_WindowView;
		private int m_WindowViewType;

		//////////////////////////////////////////////////////
		// Open / Close, Load / Release
		//////////////////////////////////////////////////////
		protected override void OnInitialize ()
		{
			// Clearing first drops the hard-coded defaults and keeps a repeated initialization
			// from adding ids twice.
			m_ThemeIDs.Clear();
			
			var tmpthemeList = Single.Table.GetRecipeThemeList();
			for(var i = 0; i < tmpthemeList.Count; i++)
			{
				// Table entries with Id 0 are skipped, so 0 never appears in the theme list.
				if(tmpthemeList[i].Id != 0)	m_ThemeIDs.Add(tmpthemeList[i].Id);
			}	
		}

		/// <summary>
		/// Stays null until OnOpen sets it. SelectAll calls it when it is set, so the scroll
		/// position is stored before the cards refresh.
		/// </summary>
		Action SaveScrollPosition;
		protected override void OnOpen ()
		{
			// The window works with two controller types. A controller that is not the toast
			// controller is treated as the waffle controller.
			var toastController = controller as AcademyController_ToastSubRecipeWindow;
			if (toastController != null) 
			{
				this.window.onOpenTweenFinish = toastController.MoveScrollPosition;
				this.window.onCloseBefTween = toastController.SaveScrollPosition;
				SaveScrollPosition = null;
				// Binding to Invoke captures the delegate instance the controller holds at this
				// moment. If the controller later reassigns its field, this copy does not see the
				// change.
				SaveScrollPosition = toastController.SaveScrollPosition.Invoke;
			} 
			else 
			{
				var waffleController = controller as AcademyController_WaffleSubRecipes;
				this.window.onOpenTweenFinish = waffleController.MoveScrollPosition;
				this.window.onCloseBefTween = waffleController.SaveScrollPosition;
				SaveScrollPosition = null;
				SaveScrollPosition = waffleController.SaveScrollPosition.Invoke;
			}
			// The controller is opened only after the tween callbacks are in place.
			OpenController();
		}
		
		protected override void OnClose ()
		{
			// Cards are released before the controller closes. Children without a
			// RecipeView_CommonCard are skipped.
			var cards = recipeScroll.GetChildren();
			for(int i = 0; i < cards.Count; i++)
			{
				var commoncard = cards[i].GetComponent<RecipeView_CommonCard>();
				if(commoncard == null) continue;
				commoncard.Release();
			}	
			CloseController();
		}
		
		//////////////////////////////////////////////////////
		// Load UI
		//////////////////////////////////////////////////////
		public void LoadCards(float scrollPos, List<CUserRecipeInfo> recipeList,
			System.Action<RecipeView_CommonCard,CUserRecipeInfo> onLoad,
			System.Action<RecipeView_CommonCard,CUserRecipeInfo> onUpdate)
		{
			// The scroll view hands each card over as a RectTransform and its data as an object.
			// These adapters fetch the card component and cast the data, so a missing component or
			// data of another type reaches the callbacks as null.
			recipeScroll.Initialize<CUserRecipeInfo>
				(scrollPos, recipeList, 
					(RectTransform card, System.Object data) => 
					{ 
						onLoad(card.GetComponent<RecipeView_CommonCard>(), data as CUserRecipeInfo); 
					},
					(RectTransform card, System.Object data) => 
					{ 
						onUpdate(card.GetComponent<RecipeView_CommonCard>(), data as CUserRecipeInfo); 
					}
				);
			
			// The empty-list balloon is shown only when no recipes are passed in.
			if( recipeList.Count <= 0 )
			{
				emptyBaloon.SetActive( true );
			}
			else
			{
				emptyBaloon.SetActive( false );
			}
		}
		
		/// <summary>
		/// Only the capacity label uses the arguments. The storage label is built from user data
		/// exactly as in UpdateStorageLabel. Each label is two numbers on separate lines, for
		/// example 12 and 30 gives "12\n30".
		/// </summary>
		public void SetRecipeInven(int iHaveCount, int iMaxCount)
		{
			storageLabel.text = string.Format("{0}\n{1}", Single.User.m_pRecipeStorage.ToDictionary().Count,  Single.User.CountRecipeStorage);
			capacityLabel.text = string.Format("{0}\n{1}",  iHaveCount, iMaxCount);
		}
		
		public void UpdateStorageLabel()
		{
			storageLabel.text = string.Format("{0}\n{1}", Single.User.m_pRecipeStorage.ToDictionary().Count,  Single.User.CountRecipeStorage);
		}
		
		public void UpdateCapacityLabel()
		{
			// Shows the count of recipes the user holds over the inventory size, in the same
			// two-line format.
			capacityLabel.text = string.Format("{0}\n{1}",  Single.User.GetCountRecipeHave(), Single.User.CountRecipeInventory);
		}
	
		/// <summary>
		/// The images are swapped against the flag: when selectAll is true the off image shows and
		/// the on image hides.
		/// </summary>
		public void UpdateSelectAllText(bool selectAll)
		{
			selectOnImage.SetVisible(!selectAll);
			selectOffImage.SetVisible(selectAll);
		}
		
		public void UpdateShowAllText(bool showAll)
		{
			showOnImage.SetVisible( !showAll );
			showOffImage.SetVisible( showAll );
		}
	
		public void UpdateSelectedCountText(List<CUserRecipeInfo> list)
		{
			// The count covers all of the user's recipe info, not the passed list. For example,
			// five toggled recipes display "5\n30".
			int	totalCount = Single.User.GetRecipeInfo().Where(v => v.m_bToggle == true).ToList().Count;
			selectedCountLabel.text = string.Format("{0}\n{1}", totalCount, MAX_SELECT_COUNT );
		}

		//////////////////////////////////////////////////////
		// Filtering
		//////////////////////////////////////////////////////
		public void SetCategoryUI(CRecipeCategory category)
		{
			// All toggles are cleared before one is set. All maps to index 0, Blue to 1, Green to
			// 2, Red to 3 and BookMark to 4. Any other category leaves every toggle off.
			categoryToggles.SetAllToggles(false);

			switch(category)
			{
			case CRecipeCategory.All:
				categoryToggles.SetToggle( 0, true );
				break;
			case CRecipeCategory.Red:
				categoryToggles.SetToggle( 3, true );
				break;
			case CRecipeCategory.Blue:
				categoryToggles.SetToggle( 1, true );
				break;
			case CRecipeCategory.Green:
				categoryToggles.SetToggle( 2, true );
				break;
			case CRecipeCategory.BookMark:
				categoryToggles.SetToggle( 4, true );
				break;
			}
		}	
	
		public List<CUserRecipeInfo> Filter(List<CUserRecipeInfo> list, CRecipeCategory category)
		{
			return list.Where(v => v.HasCategory(category)).ToList();
		}

		public List<CUserRecipeInfo> Filter(List<CUserRecipeInfo> list, int foodCategoryFlag, List<uint> themeIDs)
		{
			// A recipe is kept only when it matches both the food category flag and the theme
			// list.
			return list.Where(v => v.HasFoodCategory(foodCategoryFlag) && v.HasTheme(themeIDs)).ToList();
		}

		//////////////////////////////////////////////////////
		// Tab event
		//////////////////////////////////////////////////////
		public void SelectAll(List<CUserRecipeInfo> list, bool selectAll)
		{
			// Only recipes for which IsTargetRecipe holds against the toast window's main card
			// model can be selected.
			CUserRecipeInfo target = Single.UIPanel.Get<AcademyView_ToastWindow>().mainCard.model;			
			//선택된 카드 개수 확인
			int	selectCount = MAX_SELECT_COUNT - list.Where(v => v.m_bToggle == true).ToList().Count;	
	
			// The budget is 30 minus the cards already toggled in this list. For example, 26
			// toggled leaves 4, so at most four more are switched on. If 30 or more are already
			// toggled, the loop stops at once.
			if(selectAll == true)
			{
				for(var i = 0; i < list.Count; i++)
				{						
					if(selectCount <= 0) break;	
					// Only cards of 2 stars or fewer are auto-selected. Already toggled,
					// non-target and protected cards are skipped without using up the budget.
					if(list[i].GetRareStar() <= 2)
					{
						if(list[i].m_bToggle == true) continue;
						if(!list[i].IsTargetRecipe(target)) continue;
						if(list[i].m_bIsProtection) continue;
						
						list[i].m_bToggle = true;				
						selectCount--;
					}												
				}
			}
			else
			{
				// Deselecting clears every card in the list, whatever its rarity or protection.
				for(int i = 0; i < list.Count; i++)
				{		
					list[i].m_bToggle = false;
				}
			}

			if(SaveScrollPosition != null)
				SaveScrollPosition();
			UpdateSelectAllText(selectAll);
			UpdateSelectedCountText(list);
		} 

		public List<CUserRecipeInfo> ShowAll(List<CUserRecipeInfo> list, bool showAll)
		{
			UpdateShowAllText(showAll);
			
			// When showAll is true, every recipe comes back in a new list. Otherwise only cards of
			// 2 stars or fewer are kept, so a 3-star card drops out.
			return list.Where( ( v ) => showAll || v.GetRareStar() <= 2 ).ToList();
		}
		
		public List<CUserRecipeInfo> SelectRareCard(List<CUserRecipeInfo> list, bool show)
		{
			return null;
		}

		public void SetWindowView(IWindowView windowView, int windowViewType)
		{
			m_WindowView = windowView;
			m_WindowViewType = windowViewType;
		}
		
		public IWindowView GetWindowView()
		{
			return m_WindowView;
		}
		
		public int GetWindowViewType()
		{
			return m_WindowViewType;
		}
	}
}
