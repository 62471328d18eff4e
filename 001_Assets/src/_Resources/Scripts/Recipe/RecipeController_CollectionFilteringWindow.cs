/*
 * Runs the recipe filtering window. OnInitialize hooks button, toggle-group, window and switch
 * events, and OnRelease unhooks the same ones. The view holds the working filter state: two
 * category bit flags, a theme ID list, two select-all flags and the retention switch. Toggle
 * handlers edit this state, and OnOpenStarted pushes it back into the controls each time the
 * window opens. Opening also rebuilds which theme toggles are visible, using the table's theme
 * keys minus a fixed set of IDs. Confirm hands the state to two callbacks once, clears them and
 * dismisses the window.
 */
using System;
using System.Collections.Generic;
using Cook2;
using Cook2.MVC;

public class RecipeController_CollectionFilteringWindow : IController<Cook2.Town.AcademyView_RecipeFilteringWindow>
{
	/// <summary>
	/// Receives the main-category flags, the food-category flags and the view's theme ID list.
	/// </summary>
	System.Action<int, int, List<uint>> m_onConfirm;
	/// <summary>
	/// Receives the category select-all flag, the retention switch and the theme select-all flag,
	/// in that order.
	/// </summary>
	System.Action<bool, bool, bool> m_onConfirmSelectAll;

	public RecipeController_CollectionFilteringWindow(System.Action<int, int, List<uint>> onConfirm, System.Action<bool, bool, bool> onConfirmSelectAll)
	{
		this.m_onConfirm = onConfirm;
		this.m_onConfirmSelectAll = onConfirmSelectAll;
	}

	protected override void OnInitialize()
	{
		// 初期化
		view.categorySelectAllButton.onClick.AddListener(OnClick_CategorySelectAll);
		view.themeSelectAllButton.onClick.AddListener(OnClick_ThemeSelectAll);
		view.confirmButton.onClick.AddListener(OnClick_ConfirmButton);

		view.mainCategoryToggles.onToggleOn.AddListener(OnPress_MainCategoryToggles);
		view.mainCategoryToggles.onToggleOff.AddListener(OnRelease_MainCategoryToggles);

		view.foodCategoryToggles.onToggleOn.AddListener(OnPress_FoodCategoryToggles);
		view.foodCategoryToggles.onToggleOff.AddListener(OnRelease_FoodCategoryToggles);

		view.themeToggles.onToggleOn.AddListener(OnPress_ThemeToggles);
		view.themeToggles.onToggleOff.AddListener(OnRelease_ThemeToggles);

		view.window.onOpenStarted.AddListener(OnOpenStarted_Window);
		view.window.onOpeneEnded.AddListener(OnOpenEnded_Window);
		view.window.onCloseEnded.AddListener(OnCloseEnded_Window);

		view.retentionSwitchToggle.onValueChanged.AddListener(OnRetentionValueChanged);
	}

	protected override void OnRelease()
	{
		view.categorySelectAllButton.onClick.RemoveListener(OnClick_CategorySelectAll);
		view.themeSelectAllButton.onClick.RemoveListener(OnClick_ThemeSelectAll);
		view.confirmButton.onClick.RemoveListener(OnClick_ConfirmButton);

		view.mainCategoryToggles.onToggleOn.RemoveListener(OnPress_MainCategoryToggles);
		view.mainCategoryToggles.onToggleOff.RemoveListener(OnRelease_MainCategoryToggles);

		view.foodCategoryToggles.onToggleOn.RemoveListener(OnPress_FoodCategoryToggles);
		view.foodCategoryToggles.onToggleOff.RemoveListener(OnRelease_FoodCategoryToggles);

		view.themeToggles.onToggleOn.RemoveListener(OnPress_ThemeToggles);
		view.themeToggles.onToggleOff.RemoveListener(OnRelease_ThemeToggles);

		view.window.onOpenStarted.RemoveListener(OnOpenStarted_Window);
		view.window.onOpeneEnded.RemoveListener(OnOpenEnded_Window);
		view.window.onCloseEnded.RemoveListener(OnCloseEnded_Window);

		view.retentionSwitchToggle.onValueChanged.RemoveListener(OnRetentionValueChanged);
	}

	void OnOpenStarted_Window(UGUIWindow window)
	{
		UGUIExtension.SetVisible(view.retentionSwitchToggle, true); // 「高齢者〜」ボタンを表示する
		// The scroll stays hidden while toggles are reset and resized; OnOpenEnded_Window reveals
		// it after the open animation.
		UGUIExtension.SetVisible(view.filteringScroll, false);
		view.SetCategoryPosition(FilterFoodType.All);
		view.SetThemePosition(FilterFoodType.All);
		SetMainCategory(view.mainCategoryFlag);
		SetFoodCategory(view.foodCategoryFlag);
		SetRetentionSort(view.retentionSort);

		// Every theme key from the table is a candidate before the listed IDs are dropped.
		// List.Remove returns false for an absent ID, so a key missing from the table is harmless.
		List<uint> themeIDs = Single.Table.GetRecipeThemeKeys();
		themeIDs.Remove(0);	// 高齢者向け

		themeIDs.Remove(230);	// リリース焚き火テーマ

		themeIDs.Remove(240);   // リリース不気味な洋館テーマ
        themeIDs.Remove(270);   // リリース寺院テーマ
        themeIDs.Remove(280);   // リリース禁断の地テーマ
        themeIDs.Remove(300);	// リリース砂漠のオアシステーマ
        themeIDs.Remove(310);

        // The trimmed list decides only which toggles are visible; their checked state comes from
        // view.themeIDs inside SetTheme.
        SetTheme( themeIDs );
        // Resize and reposition run after SetTheme, so they work on the final set of visible theme
        // toggles.
        view.filteringScroll.ResizeFilteringContent();
		view.filteringScroll.Reposition();
		SetCategoryButtonText();
		SetThemeButtonText();
	}

	void OnOpenEnded_Window(UGUIWindow window)
	{
		// The position is reset while the scroll is still hidden, so the list never shows at the
		// spot it was last left.
		view.filteringScroll.verticalNormalizedPosition = 1f;
		UGUIExtension.SetVisible(view.filteringScroll, true);
	}

	void OnCloseEnded_Window(UGUIWindow window)
	{
		UGUIExtension.SetVisible(view.retentionSwitchToggle, false); // 「高齢者〜」ボタンを非表示にする
	}

	private void OnClick_CategorySelectAll()
	{
		// 退避中は動かせない
		if (Single.UIGlobal.IsExitPanelOpened())
		{
			return;
		}

		// One flag covers both category groups, so one tap sets every main and food toggle to the
		// same value.
		view.categorySelectAll = !view.categorySelectAll;
		SetCategoryButtonText();
		view.mainCategoryToggles.SetAllToggles(view.categorySelectAll);
		view.foodCategoryToggles.SetAllToggles(view.categorySelectAll);
	}

	private void OnClick_ThemeSelectAll()
	{
		// 退避中は動かせない
		if (Single.UIGlobal.IsExitPanelOpened())
		{
			return;
		}

		view.themeSelectAll = !view.themeSelectAll;
		SetThemeButtonText();
		view.themeToggles.SetAllToggles(view.themeSelectAll);
	}
	private void OnPress_MainCategoryToggles(UGUIToggleGroup group, int index)
	{
		// 退避中は動かせない
		if (Single.UIGlobal.IsExitPanelOpened())
		{
			return;
		}

		// The value passed to FlagUtility is index + 1, so the first toggle, index 0, is recorded
		// as 1.
		FlagUtility.Add(ref view.mainCategoryFlag, index + 1);
	}
	private void OnRelease_MainCategoryToggles(UGUIToggleGroup group, int index)
	{
		// 退避中は動かせない
		if (Single.UIGlobal.IsExitPanelOpened())
		{
			return;
		}

		FlagUtility.Remove(ref view.mainCategoryFlag, index + 1);
	}

	private void OnPress_FoodCategoryToggles(UGUIToggleGroup group, int index)
	{
		// 退避中は動かせない
		if (Single.UIGlobal.IsExitPanelOpened())
		{
			return;
		}

		FlagUtility.Add(ref view.foodCategoryFlag, index + 1);
	}
	private void OnRelease_FoodCategoryToggles(UGUIToggleGroup group, int index)
	{
		// 退避中は動かせない
		if (Single.UIGlobal.IsExitPanelOpened())
		{
			return;
		}

		FlagUtility.Remove(ref view.foodCategoryFlag, index + 1);
	}

	private void OnPress_ThemeToggles(UGUIToggleGroup group, int index)
	{
		// 退避中は動かせない
		if (Single.UIGlobal.IsExitPanelOpened())
		{
			return;
		}

		var themeModel = group.GetToggle(index).GetComponent<Cook2.Town.ThemeView_RecipeToggle>().model;
		// The Contains check keeps each theme ID in the list at most once, so the single Remove in
		// the release handler clears it fully.
		if(!view.themeIDs.Contains(themeModel.GetID())) {
			view.themeIDs.Add(themeModel.GetID());
		}
	}
	private void OnRelease_ThemeToggles(UGUIToggleGroup group, int index)
	{
		// 退避中は動かせない
		if (Single.UIGlobal.IsExitPanelOpened())
		{
			return;
		}

		var themeModel = group.GetToggle(index).GetComponent<Cook2.Town.ThemeView_RecipeToggle>().model;
		if (view.themeIDs.Contains(themeModel.GetID()))
		{
			view.themeIDs.Remove(themeModel.GetID());
		}
	}

	private void OnRetentionValueChanged(bool isOn)
	{
		// Stored on the view so the next open restores it through SetRetentionSort. Unlike the
		// other handlers, this one is not gated by the exit-panel check.
		view.retentionSort = isOn;
	}

	private void OnClick_ConfirmButton()
	{
		// 退避中は動かせない
		if (Single.UIGlobal.IsExitPanelOpened())
		{
			return;
		}
		
		// Both callbacks must be set. They are nulled after use, so a second tap before the window
		// closes does nothing.
		if (m_onConfirm == null || m_onConfirmSelectAll == null) { return; }
		m_onConfirmSelectAll( view.categorySelectAll, view.retentionSort, view.themeSelectAll);
		// The view's own list object is passed, so the receiver holds the same list that later
		// theme toggles edit.
		m_onConfirm(view.mainCategoryFlag, view.foodCategoryFlag, view.themeIDs);
		m_onConfirm = null;
		m_onConfirmSelectAll = null;
		view.Dismiss();
	}

	/// <summary>
	/// Walks every CRecipeCategory value and tests bit (1 &lt;&lt; value) of the flag. Only Blue,
	/// Green and Red have toggles, at positions 0, 1 and 2; other values are skipped. A flag of 0
	/// turns all three off.
	/// </summary>
	public void SetMainCategory(int mainCategoryFlag)
	{
		// メインカテゴリ
		var mainValuesArray = Enum.GetValues(typeof(CRecipeCategory));
		foreach (var val in mainValuesArray)
		{
			CRecipeCategory category = (CRecipeCategory)(int)val;

			bool isOn = (mainCategoryFlag & (1 << (int)category)) != 0;

			switch (category)
			{
				case CRecipeCategory.Blue:
					view.mainCategoryToggles.SetToggle(0, isOn);
					break;
				case CRecipeCategory.Green:
					view.mainCategoryToggles.SetToggle(1, isOn);
					break;
				case CRecipeCategory.Red:
					view.mainCategoryToggles.SetToggle(2, isOn);
					break;
			}
		}
	}

	/// <summary>
	/// Same bit test as SetMainCategory. Six food categories map to toggle positions 0 to 5, and
	/// any other enum value is skipped.
	/// </summary>
	public void SetFoodCategory(int foodCategoryFlag)
	{
		// フードカテゴリ
		var foodValuesArray = Enum.GetValues(typeof(CRecipeFoodCategory));
		foreach (var val in foodValuesArray)
		{
			CRecipeFoodCategory category = (CRecipeFoodCategory)(int)val;
			bool isOn = (foodCategoryFlag & (1 << (int)category)) != 0;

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
	/// For each theme toggle, the checked state comes from view.themeIDs and visibility comes from
	/// the argument. A selected theme whose ID is not in the argument is therefore checked but
	/// hidden.
	/// </summary>
	public void SetTheme(List<uint> themeIDs)
	{
		// テーマ
		var toggles = view.themeToggles.GetToggls();
		for (int index = 0; index < toggles.Count; index++)
		{
			var themeModel = toggles[index].GetComponent<Cook2.Town.ThemeView_RecipeToggle>().model;
			toggles[index].isOn = view.themeIDs.Contains(themeModel.GetID());

			bool flag = themeIDs.Contains(themeModel.GetID());
			UGUIExtension.SetVisible(toggles[index], flag);
		}
	}

	public void SetRetentionSort(bool retentionSort)
	{
		view.retentionSwitchToggle.isOn = retentionSort;
	}

	/// <summary>
	/// The label's string ID is picked by categorySelectAll. SetThemeButtonText makes the same
	/// choice between the same two IDs for the theme button.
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
}
