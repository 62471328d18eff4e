/*
 * Runs a recipe filter dialog with two groups of toggles, food categories and themes, plus a
 * select-all button for each. The filter state lives on the view: a category bit flag, a list of
 * theme IDs and two select-all flags. When the window starts opening, the toggles are set from
 * that state, and only the theme toggles whose ID is in a source list are shown; the source list
 * depends on the FilterThemeType passed in. Toggle events then edit the view state directly.
 * Confirm passes the state to the caller's callback and dismisses the window.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Cook2.MVC;
using GameProtocol;
using UniLinq;

namespace Cook2.Town
{
	public class AcademyController_RecipeFilteringWindow : IController<AcademyView_RecipeFilteringWindow>
	{
		/// <summary>
		/// Called on confirm with the category flag, the selected theme IDs, the category
		/// select-all flag and the theme select-all flag, in that order.
		/// </summary>
		private Action<int, List<uint>, bool, bool> m_onConfirm;
		private FilterThemeType m_filterThemeType = FilterThemeType.None;
		
		public AcademyController_RecipeFilteringWindow(Action<int, List<uint>, bool, bool> onConfirm, FilterThemeType filterThemeType) 
		{
			m_onConfirm = onConfirm;
			m_filterThemeType = filterThemeType;
		}

		protected override void OnInitialize()
		{
			view.categorySelectAllButton.onClick.AddListener(OnClick_CategorySelectAll);
			view.themeSelectAllButton.onClick.AddListener(OnClick_ThemeSelectAll);
			view.confirmButton.onClick.AddListener(OnClick_ConfirmButton);

			view.foodCategoryToggles.onToggleOn.AddListener(OnPress_FoodCategoryToggles);
			view.foodCategoryToggles.onToggleOff.AddListener(OnRelease_FoodCategoryToggles);
			view.themeToggles.onToggleOn.AddListener(OnPress_ThemeToggles);
			view.themeToggles.onToggleOff.AddListener(OnRelease_ThemeToggles);

			view.window.onOpenStarted.AddListener(OnOpenStarted_Window);
			view.window.onOpeneEnded.AddListener(OnOpenEnded_Window);
		}

		protected override void OnRelease()
		{
			view.categorySelectAllButton.onClick.RemoveListener(OnClick_CategorySelectAll);
			view.themeSelectAllButton.onClick.RemoveListener(OnClick_ThemeSelectAll);
			view.confirmButton.onClick.RemoveListener(OnClick_ConfirmButton);

			view.foodCategoryToggles.onToggleOn.RemoveListener(OnPress_FoodCategoryToggles);
			view.foodCategoryToggles.onToggleOff.RemoveListener(OnRelease_FoodCategoryToggles);
			view.themeToggles.onToggleOn.RemoveListener(OnPress_ThemeToggles);
			view.themeToggles.onToggleOff.RemoveListener(OnRelease_ThemeToggles);

			view.window.onOpenStarted.RemoveListener(OnOpenStarted_Window);
			view.window.onOpeneEnded.RemoveListener(OnOpenEnded_Window);
		}

		/// <summary>
		/// The scroll is hidden while the toggles are rebuilt and is shown again in
		/// OnOpenEnded_Window.
		/// </summary>
		private void OnOpenStarted_Window(UGUIWindow window)
		{
			view.filteringScroll.SetVisible(false);

			view.SetCategoryPosition(FilterFoodType.Food);
			view.SetThemePosition(FilterFoodType.Food);

			SetFoodCategory(view.foodCategoryFlag);

			if (m_filterThemeType == FilterThemeType.UserFood)
			{
				SetTheme(GetUserThemeListOnlyFood());
			}
			else if (m_filterThemeType == FilterThemeType.UserPowder)
			{
				SetTheme(GetUserThemeListOnlyPowder());
			}
			else if (m_filterThemeType == FilterThemeType.UserFoodAndPowder)
			{
				SetTheme(GetUserThemeListAll());
			}
			else if (m_filterThemeType == FilterThemeType.Mixer)
			{
				SetTheme(GetMixerThemeList());
			}
			else
			{
				// Fallback for None or any other value: every theme key in the table is offered
				// except 0.
				Debug.LogWarning("Enter Here!!!");
				List<uint> themeIdList = Single.Table.GetRecipeThemeKeys();
				themeIdList.Remove(0);
				SetTheme(themeIdList);
			}

			SetCategoryButtonText();
			SetThemeButtonText();
			// Resize and Reposition run after SetTheme so the layout matches the set of theme
			// toggles that is now visible.
			view.filteringScroll.ResizeFilteringContent();
			view.filteringScroll.Reposition();
		}

		private void OnOpenEnded_Window(UGUIWindow window)
		{
			// The scroll is reset to a normalized position of 1 after the open animation finishes,
			// and only then made visible.
			view.filteringScroll.verticalNormalizedPosition = 1f;
			view.filteringScroll.SetVisible(true);
		}

		/// <summary>
		/// Flips the select-all flag, relabels the button from the new value, then sets every
		/// category toggle to match it.
		/// </summary>
		private void OnClick_CategorySelectAll()
		{
			if (Single.UIGlobal.IsExitPanelOpened()) return;

			view.categorySelectAll = !view.categorySelectAll;

			SetCategoryButtonText();

			view.foodCategoryToggles.SetAllToggles(view.categorySelectAll);
		}

		private void OnClick_ThemeSelectAll()
		{
			if (Single.UIGlobal.IsExitPanelOpened()) return;

			view.themeSelectAll = !view.themeSelectAll;

			SetThemeButtonText();

			view.themeToggles.SetAllToggles(view.themeSelectAll);
		}

		private void OnPress_FoodCategoryToggles(UGUIToggleGroup group, int index)
		{
			if (Single.UIGlobal.IsExitPanelOpened()) return;

			// Toggle index i is passed as i + 1. SetFoodCategory reads each category's bit as 1 <<
			// (int)category, so these two stay consistent only while the enum values and the
			// toggle order agree with this offset.
			FlagUtility.Add(ref view.foodCategoryFlag, index + 1);
		}

		private void OnRelease_FoodCategoryToggles(UGUIToggleGroup group, int index)
		{
			if (Single.UIGlobal.IsExitPanelOpened()) return;

			FlagUtility.Remove(ref view.foodCategoryFlag, index + 1);
		}

		private void OnPress_ThemeToggles(UGUIToggleGroup group, int index)
		{
			if (Single.UIGlobal.IsExitPanelOpened()) return;

			// The theme ID comes from the toggle's model rather than its index, because SetTheme
			// can hide toggles and the index does not map to a fixed theme.
			RecipeThemeModel model = group.GetToggle(index).GetComponent<ThemeView_RecipeToggle>().model;
			// The Contains check keeps the list free of duplicates if the on event fires more than
			// once for the same toggle.
			if (!view.themeIDs.Contains(model.GetID()))
			{
				view.themeIDs.Add(model.GetID());
			}
		}

		private void OnRelease_ThemeToggles(UGUIToggleGroup group, int index)
		{
			if (Single.UIGlobal.IsExitPanelOpened()) return;

			RecipeThemeModel model = group.GetToggle(index).GetComponent<ThemeView_RecipeToggle>().model;
			if (view.themeIDs.Contains(model.GetID()))
			{
				view.themeIDs.Remove(model.GetID());
			}
		}

		private void OnClick_ConfirmButton()
		{
			if (Single.UIGlobal.IsExitPanelOpened()) return;

			// themeIDs can still hold IDs whose toggles SetTheme hid, and those are passed to the
			// callback too.
			m_onConfirm(view.foodCategoryFlag, view.themeIDs, view.categorySelectAll, view.themeSelectAll);
			view.Dismiss();
		}

		/// <summary>
		/// Walks every value of CRecipeFoodCategory and sets the toggle assigned to it from its bit
		/// in the flag. For example, if (int)Soup were 2, a flag of 4 would turn on toggle 1. Enum
		/// values not listed in the switch are skipped.
		/// </summary>
		public void SetFoodCategory(int foodCategoryFlag)
		{
			Array recipeFoodCategories = Enum.GetValues(typeof(CRecipeFoodCategory));

			foreach (object item in recipeFoodCategories)
			{
				CRecipeFoodCategory category = (CRecipeFoodCategory)(int)item;

				bool isOn = ((foodCategoryFlag & (1 << (int)category)) != 0);

				switch (category)
				{
					case CRecipeFoodCategory.Appetizer:
						view.foodCategoryToggles.SetToggle(0, isOn);
						break;
					case CRecipeFoodCategory.Soup:
						view.foodCategoryToggles.SetToggle(1, isOn);
						break;
					case CRecipeFoodCategory.Main_1:
						view.foodCategoryToggles.SetToggle(2, isOn);
						break;
					case CRecipeFoodCategory.Main_2:
						view.foodCategoryToggles.SetToggle(3, isOn);
						break;
					case CRecipeFoodCategory.Dessert:
						view.foodCategoryToggles.SetToggle(4, isOn);
						break;
					case CRecipeFoodCategory.Beverage:
						view.foodCategoryToggles.SetToggle(5, isOn);
						break;
				}
			}
		}

		/// <summary>
		/// A toggle whose ID is not in themeIDs is hidden and its on state is left as it was.
		/// Visible toggles are switched on exactly when their ID is already in the view's
		/// selection.
		/// </summary>
		public void SetTheme(List<uint> themeIDs)
		{
			List<UGUIToggle> toggles = view.themeToggles.GetToggls();
			for (int i = 0; i < toggles.Count; i++)
			{
				ThemeView_RecipeToggle toggle = toggles[i].GetComponent<ThemeView_RecipeToggle>();
				bool isContain = themeIDs.Contains(toggle.model.GetID());
				toggles[i].SetVisible(isContain);
				if (!isContain)
				{
					continue;
				}
				
				toggles[i].isOn = view.themeIDs.Contains(toggle.model.GetID());
			}
		}

		/// <summary>
		/// Both select-all buttons use the same pair of strings, chosen by their own select-all
		/// flag.
		/// </summary>
		public void SetCategoryButtonText()
		{
			if (view.categorySelectAll)
			{
				view.categorySelectText.text = Single.Table.GetString(1010054);
			}
			else
			{
				view.categorySelectText.text = Single.Table.GetString(1010053);
			}
		}

		public void SetThemeButtonText()
		{
			if (view.themeSelectAll)
			{
				view.themeSelectText.text = Single.Table.GetString(1010054);
			}
			else
			{
				view.themeSelectText.text = Single.Table.GetString(1010053);
			}
		}


		/// <summary>
		/// Returns each theme ID once, taken from the user's recipes whose use type is Food; the
		/// Powder variant below differs only in the use type it matches.
		/// </summary>
		private List<uint> GetUserThemeListOnlyFood()
		{
			List<CUserRecipeInfo> list = new List<CUserRecipeInfo>();
			list = Single.User.GetRecipeInfo().Where(v => v.m_pRecipeData.useType == RecipeUseType.Food).ToList();
			return list.Select(v => v.GetThemeID()).Distinct().ToList();
		}
		private List<uint> GetUserThemeListOnlyPowder()
		{
			List<CUserRecipeInfo> list = new List<CUserRecipeInfo>();
			list = Single.User.GetRecipeInfo().Where(v => v.m_pRecipeData.useType == RecipeUseType.Powder).ToList();
			return list.Select(v => v.GetThemeID()).Distinct().ToList();
		}
		/// <summary>
		/// Same as the two methods above but without a use-type filter.
		/// </summary>
		private List<uint> GetUserThemeListAll()
		{
			return Single.User.GetRecipeInfo().Select(v => v.GetThemeID()).Distinct().ToList();

		}

		/// <summary>
		/// Gathers the recipes that synthesis can produce, from the event, jackpot and success
		/// units of both the normal and the event synthesis tables. The unit's Name is used as the
		/// recipe ID. A unit is skipped when its Name, Type or Count is zero, or when that Name is
		/// already in the dictionary, so each recipe is counted once.
		/// </summary>
		private List<uint> GetMixerThemeList()
		{
			Dictionary<uint, RecipeData> dic = new Dictionary<uint, RecipeData>();
			List<RecipeSynthesisData> recipeSynthesisDatas = Single.Table.GetRecipeSynthesisDatas();
			
			int i = 0;
			for (; i < recipeSynthesisDatas.Count; i++)
			{
				if (!dic.ContainsKey(recipeSynthesisDatas[i].EventUnit.Name) && recipeSynthesisDatas[i].EventUnit.Name != 0 && recipeSynthesisDatas[i].EventUnit.Type != 0 && recipeSynthesisDatas[i].EventUnit.Count != 0)
				{
					dic.Add(recipeSynthesisDatas[i].EventUnit.Name, Single.Table.GetRecipeData((int)recipeSynthesisDatas[i].EventUnit.Name));
				}
				if (!dic.ContainsKey(recipeSynthesisDatas[i].JackpotUnit.Name) && recipeSynthesisDatas[i].JackpotUnit.Name != 0 && recipeSynthesisDatas[i].JackpotUnit.Type != 0 && recipeSynthesisDatas[i].JackpotUnit.Count != 0)
				{
					dic.Add(recipeSynthesisDatas[i].JackpotUnit.Name, Single.Table.GetRecipeData((int)recipeSynthesisDatas[i].JackpotUnit.Name));
				}
				if (!dic.ContainsKey(recipeSynthesisDatas[i].SuccessUnit.Name) && recipeSynthesisDatas[i].SuccessUnit.Name != 0 && recipeSynthesisDatas[i].SuccessUnit.Type != 0 && recipeSynthesisDatas[i].SuccessUnit.Count != 0)
				{
					dic.Add(recipeSynthesisDatas[i].SuccessUnit.Name, Single.Table.GetRecipeData((int)recipeSynthesisDatas[i].SuccessUnit.Name));
				}
			}

			List<RecipeSynthesisData> eventRecipeSynthesisDatas = Single.Table.GetEventRecipeSynthesisDatas();
			for (int e = 0; e < eventRecipeSynthesisDatas.Count; e++)
			{
				if (!dic.ContainsKey(eventRecipeSynthesisDatas[e].EventUnit.Name) && eventRecipeSynthesisDatas[e].EventUnit.Name != 0 && eventRecipeSynthesisDatas[e].EventUnit.Type != 0 && eventRecipeSynthesisDatas[e].EventUnit.Count != 0)
				{
					dic.Add(eventRecipeSynthesisDatas[e].EventUnit.Name, Single.Table.GetRecipeData((int)eventRecipeSynthesisDatas[e].EventUnit.Name));
				}
				if (!dic.ContainsKey(eventRecipeSynthesisDatas[e].JackpotUnit.Name) && eventRecipeSynthesisDatas[e].JackpotUnit.Name != 0 && eventRecipeSynthesisDatas[e].JackpotUnit.Type != 0 && eventRecipeSynthesisDatas[e].JackpotUnit.Count != 0)
				{
					dic.Add(eventRecipeSynthesisDatas[e].JackpotUnit.Name, Single.Table.GetRecipeData((int)eventRecipeSynthesisDatas[e].JackpotUnit.Name));
				}
				if (!dic.ContainsKey(eventRecipeSynthesisDatas[e].SuccessUnit.Name) && eventRecipeSynthesisDatas[e].SuccessUnit.Name != 0 && eventRecipeSynthesisDatas[e].SuccessUnit.Type != 0 && eventRecipeSynthesisDatas[e].SuccessUnit.Count != 0)
				{
					dic.Add(eventRecipeSynthesisDatas[e].SuccessUnit.Name, Single.Table.GetRecipeData((int)eventRecipeSynthesisDatas[e].SuccessUnit.Name));
				}
			}

			// Entries whose themeID is 0 are assigned 10 before the theme IDs are collected.
			dic.Values.ToList().ForEach(v => 
				{
					if (v.themeID == 0)
					{
						v.themeID = 10;
					}
				});

			// Distinct makes each theme appear once even when several recipes share it.
			return dic.Values.Select(v => (uint)v.themeID).Distinct().ToList();
		}
	}
}
