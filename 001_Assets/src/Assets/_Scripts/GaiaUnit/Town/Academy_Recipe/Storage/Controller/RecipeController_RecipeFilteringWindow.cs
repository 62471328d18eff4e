/*
 * Drives the recipe storage filter window, which has three toggle groups: main category, food
 * category and theme. Opening the window restores the two category bit flags and the selected
 * theme IDs kept on the view onto the toggles. Depending on the RecipeLocation passed in, it then
 * shows the theme toggles for the user's recipes or for the recipe storage. Press and release
 * handlers edit those flags and the ID list in place, and confirm passes all three to the caller's
 * callback and closes the window. One static RecipeStoragePanel flag drives select-all for both
 * category groups, and another drives it for themes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using UniLinq;
using Cook2Network;
using Cook2;
using Cook2.MVC;
using Cook2.Town;

/// <summary>
/// Uses the same view type as the Gonro filter controller, but it also drives mainCategoryToggles
/// and mainCategoryFlag, and select-all here does not depend on the recipe show type.
/// </summary>
public class RecipeController_RecipeFilteringWindow : IController<AcademyView_RecipeFilteringWindow>
{
    /// <summary>
    /// Chooses the theme source on open: UserRecipe and Store each have a list, and any other value
    /// leaves the theme toggles as they were.
    /// </summary>
    private RecipeLocation filterType;
    private Action<int, int, List<uint>> m_onConfirm;

    public RecipeController_RecipeFilteringWindow(Action<int, int, List<uint>> onConfirm, RecipeLocation filterType)
    {
        m_onConfirm = onConfirm;
        this.filterType = filterType;
    }

    /// <summary>
    /// Each AddListener here, for the buttons, all three toggle groups and the window events, has a
    /// matching RemoveListener in OnRelease.
    /// </summary>
    protected override void OnInitialize()
    {
        // 버튼 추가
        this.view.categorySelectAllButton.onClick.AddListener(OnClick_CategorySelectAll);
        this.view.themeSelectAllButton.onClick.AddListener(OnClick_ThemeSelectAll);
        this.view.confirmButton.onClick.AddListener(OnClick_ConfirmButton);

        // 토글 추가
        this.view.mainCategoryToggles.onToggleOn.AddListener(OnPress_MainCategoryToggles);
        this.view.mainCategoryToggles.onToggleOff.AddListener(OnRelease_MainCategoryToggles);
        this.view.foodCategoryToggles.onToggleOn.AddListener(OnPress_FoodCategoryToggles);
        this.view.foodCategoryToggles.onToggleOff.AddListener(OnRelease_FoodCategoryToggles);
        this.view.themeToggles.onToggleOn.AddListener(OnPress_ThemeToggles);
        this.view.themeToggles.onToggleOff.AddListener(OnRelease_ThemeToggles);


        // 윈도우 이벤트
        this.view.window.onOpenStarted.AddListener(OnOpenStarted_Window);
        this.view.window.onOpeneEnded.AddListener(OnOpenEnded_Window);
    }

    protected override void OnRelease()
    {
        // 버튼 이벤트
        this.view.categorySelectAllButton.onClick.RemoveListener(OnClick_CategorySelectAll);
        this.view.themeSelectAllButton.onClick.RemoveListener(OnClick_ThemeSelectAll);
        this.view.confirmButton.onClick.RemoveListener(OnClick_ConfirmButton);

        // 토글 이벤트
        this.view.mainCategoryToggles.onToggleOn.RemoveListener(OnPress_MainCategoryToggles);
        this.view.mainCategoryToggles.onToggleOff.RemoveListener(OnRelease_MainCategoryToggles);
        this.view.foodCategoryToggles.onToggleOn.RemoveListener(OnPress_FoodCategoryToggles);
        this.view.foodCategoryToggles.onToggleOff.RemoveListener(OnRelease_FoodCategoryToggles);
        this.view.themeToggles.onToggleOn.RemoveListener(OnPress_ThemeToggles);
        this.view.themeToggles.onToggleOff.RemoveListener(OnRelease_ThemeToggles);

        // 윈도우 이벤트
        this.view.window.onOpenStarted.RemoveListener(OnOpenStarted_Window);
        this.view.window.onOpeneEnded.RemoveListener(OnOpenEnded_Window);
    }

    /// <summary>
    /// 필터링 윈도우 시작하는 곳
    /// </summary>
    private void OnOpenStarted_Window(UGUIWindow window)
    {
        this.view.filteringScroll.SetVisible(false);

        // 스크롤 아이템 위치 초기화
        this.view.SetCategoryPosition(FilterFoodType.All);
        this.view.SetThemePosition(FilterFoodType.All);

        // Both category groups are restored from the view's flags before the themes, using the
        // same bit test of 1 << enum value.
        SetMainCategory(this.view.mainCategoryFlag);
        SetFoodCategory(this.view.foodCategoryFlag);

        // For any RecipeLocation other than UserRecipe and Store, SetTheme does not run, so the
        // theme toggles keep their visibility and on/off state from their last setup.
        if (this.filterType == RecipeLocation.UserRecipe)
        {
            var listTheme = GetUserThemeList();
            if (listTheme != null)
                SetTheme(listTheme);
        }
        else if (this.filterType == RecipeLocation.Store)
        {
            SetTheme(GetStorageThemeList());
        }            

        // 사이즈 초기화
        this.view.filteringScroll.ResizeFilteringContent();
        this.view.filteringScroll.Reposition();

        SetCategoryButtonText();
        SetThemeButtonText();
    }

    /// <summary>
    /// 필터링 윈도우 끝나는 곳 
    /// </summary>
    private void OnOpenEnded_Window(UGUIWindow window)
    {
        this.view.filteringScroll.verticalNormalizedPosition = 1f;
        this.view.filteringScroll.SetVisible(true);
    }

    /// <summary>
    /// 카테고리 전체선택
    /// </summary>
    private void OnClick_CategorySelectAll()
    {
        if (Single.UIGlobal.IsExitPanelOpened()) return;
        // A single static flag flips for both category groups, so main and food select-all always
        // move together, and the state carries over into the next window.
        RecipeStoragePanel.bMainAndFoodCategoryAll = !RecipeStoragePanel.bMainAndFoodCategoryAll;

        this.view.categorySelectAll = RecipeStoragePanel.bMainAndFoodCategoryAll;

        SetCategoryButtonText();
        // Both groups get the same value: with the flag now true every main and food toggle is set
        // on, and with false every one is set off.
        this.view.mainCategoryToggles.SetAllToggles(this.view.categorySelectAll);
        this.view.foodCategoryToggles.SetAllToggles(this.view.categorySelectAll);
    }

    /// <summary>
    /// 테마 전체선택
    /// </summary>
    private void OnClick_ThemeSelectAll()
    {
        if (Single.UIGlobal.IsExitPanelOpened())
            return;

        RecipeStoragePanel.bThemeCategoryAll = !RecipeStoragePanel.bThemeCategoryAll;

        this.view.themeSelectAll = RecipeStoragePanel.bThemeCategoryAll;

        if (SelectServerSetting.m_ShowLog)
            Debug.Log(this.view.themeSelectAll);

        SetThemeButtonText();
        this.view.themeToggles.SetAllToggles(this.view.themeSelectAll);
    }

    /// <summary>
    /// 메인 카테고리 Press
    /// </summary>
    private void OnPress_MainCategoryToggles(UGUIToggleGroup group, int index)
    {
        if (Single.UIGlobal.IsExitPanelOpened())
            return;

        // Uses the same index + 1 offset as the food handlers. SetMainCategory reads the flag back
        // as bit 1 << enum value.
        FlagUtility.Add(ref this.view.mainCategoryFlag, index + 1);
    }

    /// <summary>
    /// 메인 카테고리 Release
    /// </summary>
    private void OnRelease_MainCategoryToggles(UGUIToggleGroup group, int index)
    {
        if (Single.UIGlobal.IsExitPanelOpened())
            return;

        FlagUtility.Remove(ref this.view.mainCategoryFlag, index + 1);
    }

    /// <summary>
    /// 요리분류 Press
    /// </summary>
    private void OnPress_FoodCategoryToggles(UGUIToggleGroup group, int index)
    {
        if (Single.UIGlobal.IsExitPanelOpened())
            return;

        FlagUtility.Add(ref this.view.foodCategoryFlag, index + 1);
    }

    /// <summary>
    /// 요리분류 Release
    /// </summary>
    private void OnRelease_FoodCategoryToggles(UGUIToggleGroup group, int index)
    {
        if (Single.UIGlobal.IsExitPanelOpened())
            return;

        FlagUtility.Remove(ref this.view.foodCategoryFlag, index + 1);
    }

    /// <summary>
    /// 테마별 Press
    /// </summary>
    private void OnPress_ThemeToggles(UGUIToggleGroup group, int index)
    {
        if (Single.UIGlobal.IsExitPanelOpened())
            return;

        RecipeThemeModel model = group.GetToggle(index).GetComponent<ThemeView_RecipeToggle>().model;

        // The Contains check keeps at most one copy of each ID, so the single Remove in the
        // release handler clears it.
        if (this.view.themeIDs.Contains(model.GetID()) == false)
            this.view.themeIDs.Add(model.GetID());
    }

    /// <summary>
    /// 테마별 Release
    /// </summary>
    private void OnRelease_ThemeToggles(UGUIToggleGroup group, int index)
    {
        if (Single.UIGlobal.IsExitPanelOpened())
            return;

        RecipeThemeModel model = group.GetToggle(index).GetComponent<ThemeView_RecipeToggle>().model;

        if (this.view.themeIDs.Contains(model.GetID()))
            this.view.themeIDs.Remove(model.GetID());
    }


    /// <summary>
    /// 필터 확인 버튼
    /// </summary>
    private void OnClick_ConfirmButton()
    {
        if (Single.UIGlobal.IsExitPanelOpened())
            return;

        // Passes the view's current flag values and its themeIDs list object, not a copy. After
        // the call the callback field is set to null and the window is dismissed.
        this.m_onConfirm.Invoke(this.view.mainCategoryFlag, this.view.foodCategoryFlag, this.view.themeIDs);
        this.m_onConfirm = null;
        this.view.Dismiss();
    }

    /// <summary>
    /// 메인카테고리 토글설정
    /// </summary>
    public void SetMainCategory(int mainCategoryFlag)
    {
        Array categoryArray = System.Enum.GetValues(typeof(CRecipeCategory));
        foreach (var category in categoryArray)
        {
            CRecipeCategory categoryType = (CRecipeCategory)(int)category;
            // With mainCategoryFlag 6 (bits 1 and 2 set), enum values 1 and 2 read true and every
            // other value reads false.
            bool value = ((mainCategoryFlag & (1 << (int)categoryType)) != 0);

            // Enum values other than Blue, Green and Red have no toggle and are skipped.
            switch (categoryType)
            {
                case CRecipeCategory.Blue: this.view.mainCategoryToggles.SetToggle(0, value); break;
                case CRecipeCategory.Green: this.view.mainCategoryToggles.SetToggle(1, value); break;
                case CRecipeCategory.Red: this.view.mainCategoryToggles.SetToggle(2, value); break;
            }
        }
    }

    /// <summary>
    /// 요리분류 토글설정
    /// </summary>
    public void SetFoodCategory(int foodCategoryFlag)
    {
        Array categoryArray = System.Enum.GetValues(typeof(CRecipeFoodCategory));
        foreach (var category in categoryArray)
        {
            CRecipeFoodCategory categoryType = (CRecipeFoodCategory)(int)category;
            bool value = ((foodCategoryFlag & (1 << (int)categoryType)) != 0);

            switch (categoryType)
            {
                case CRecipeFoodCategory.Appetizer: this.view.foodCategoryToggles.SetToggle(0, value); break;
                case CRecipeFoodCategory.Soup: this.view.foodCategoryToggles.SetToggle(1, value); break;
                case CRecipeFoodCategory.Main_1: this.view.foodCategoryToggles.SetToggle(2, value); break;
                case CRecipeFoodCategory.Main_2: this.view.foodCategoryToggles.SetToggle(3, value); break;
                case CRecipeFoodCategory.Dessert: this.view.foodCategoryToggles.SetToggle(4, value); break;
                case CRecipeFoodCategory.Beverage: this.view.foodCategoryToggles.SetToggle(5, value); break;
            }
        }
    }

    /// <summary>
    /// 테마 토글설정
    /// </summary>
    public void SetTheme(List<uint> themeIDs)
    {
        var toggles = this.view.themeToggles.GetToggls();

        // 활성화/비활성화 설정
        for (int i = 0; i < toggles.Count; i++)
        {
            var view = toggles[i].GetComponent<ThemeView_RecipeToggle>();

            // 토글 상태 설정
            toggles[i].isOn = this.view.themeIDs.Contains(view.model.GetID());

            // 노출 상태 설정
            bool visible = themeIDs.Contains(view.model.GetID());
            toggles[i].SetVisible(visible);
        }

    }

    /// <summary>
    /// 카테고리 버튼 텍스트 설정 
    /// </summary>
    public void SetCategoryButtonText()
    {
        // Rereads the static flag on each call, so the label matches it even if the flag changed
        // while this window was closed.
        this.view.categorySelectAll = RecipeStoragePanel.bMainAndFoodCategoryAll;

        //AcademyRecipe2m02
        if (this.view.categorySelectAll)
            this.view.categorySelectText.text = Single.Table.GetString(1010054); //전체선택
        else
            this.view.categorySelectText.text = Single.Table.GetString(1010053); //전체해제
    }

    /// <summary>
    /// 테마 버튼 텍스트 설정 
    /// </summary>
    public void SetThemeButtonText()
    {
        this.view.themeSelectAll = RecipeStoragePanel.bThemeCategoryAll;

        if (this.view.themeSelectAll)
            this.view.themeSelectText.text = Single.Table.GetString(1010054); //전체선택
        else
            this.view.themeSelectText.text = Single.Table.GetString(1010053); //전체해제
    }



    /// <summary>
    /// 내가 가지고 있는 테마 리스트 만들기
    /// </summary>
    private List<uint> GetUserThemeList()
    {
        List<CUserRecipeInfo> listRecipeInfo = Single.User.GetRecipeInfo();
        if (listRecipeInfo == null || listRecipeInfo.Count <= 0)
            return new List<uint>();
        // There is no use-type filter here, so every user recipe contributes its theme ID. Null or
        // empty recipe info yields an empty list, not null.
        return listRecipeInfo.Select(v => v.GetThemeID()).Distinct().ToList();
    }

    /// <summary>
    /// 재료획득처에 있는 테마 리스트 만들기
    /// </summary>
    private List<uint> GetStorageThemeList()
    {
        // Collects the theme of every entry in the user's recipe storage, listing each ID once.
        return Single.User.m_pRecipeStorage.ToList().Select(v => v.GetThemeID()).Distinct().ToList();
    }
}
