/*
 * Drives the Gonro-contest recipe filter window. On initialize it wires the view's buttons, toggle
 * groups and window-open events, and on release it unhooks the same set. When the window starts
 * opening, the food-category bit flag and the selected theme IDs kept on the view are pushed back
 * onto the toggles, and the constructor's filter theme type decides which theme toggles are
 * visible. Press and release handlers edit that flag and ID list in place, and confirm hands both
 * to the caller's callback. Select-all state lives in static RecipePanel fields chosen by the
 * user's recipe show type, so it carries over from one window to the next.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using UniLinq;

using Cook2.MVC;

namespace Cook2.Town
{
    /// <summary>
    /// 곤로대회 전용 필터링 컨트롤러
    /// </summary>
    public class RecipeController_GonroFilteringWindow : IController<AcademyView_RecipeFilteringWindow>
    {
        /// <summary>
        /// Receives the food-category flag and the selected theme IDs on confirm. It is invoked
        /// without a null check, so the constructor must be given a non-null delegate.
        /// </summary>
        private Action<int, List<uint>> m_onConfirm;
        /// <summary>
        /// Picks the theme source in OnOpenStarted_Window: None and Mixer each have their own list,
        /// and every other value falls through to the fixed ID list.
        /// </summary>
        private FilterThemeType m_filterThemeType = FilterThemeType.None;

        public RecipeController_GonroFilteringWindow(Action<int, List<uint>> onConfirm, FilterThemeType filterThemeType)
        {
            m_onConfirm = onConfirm;
            m_filterThemeType = filterThemeType;
        }

        /// <summary>
        /// Each listener added here has a matching RemoveListener in OnRelease. A handler added in
        /// one method but not the other stays attached to the view after release.
        /// </summary>
        protected override void OnInitialize()
        {
            // 버튼 추가
            this.view.categorySelectAllButton.onClick.AddListener(OnClick_CategorySelectAll);
            this.view.themeSelectAllButton.onClick.AddListener(OnClick_ThemeSelectAll);
            this.view.confirmButton.onClick.AddListener(OnClick_ConfirmButton);

            // 토글 추가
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
            // The scroll stays hidden while the toggles are rebuilt and resized.
            // OnOpenEnded_Window makes it visible again once opening ends.
            this.view.filteringScroll.SetVisible(false);

            // 스크롤 아이템 위치 초기화
            this.view.SetCategoryPosition(FilterFoodType.Food);
            this.view.SetThemePosition(FilterFoodType.Food);

            // Restores the category toggles from the flag stored on the view rather than from a
            // fresh default.
            SetFoodCategory(this.view.foodCategoryFlag);

            // Each branch changes only which theme toggles are visible. Whether each toggle is on
            // still comes from view.themeIDs inside SetTheme.
            switch (m_filterThemeType)
            {
                case FilterThemeType.None:
                    // 골드칼라 필터링
                    SetTheme(GetUserThemeList());
                    break;
                case FilterThemeType.Mixer:
                    // 믹서기 필터링
                    SetTheme(GetMixerThemeList());
                    break;
                default:
                    // 요리왕 필터링
                    SetTheme(new List<uint>() { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200, 210, 220, 230, 240, 250, 260 });
                    break;
            }
            // 사이즈 초기화
            this.view.filteringScroll.ResizeFilteringContent();
            this.view.filteringScroll.Reposition();

            // Labels are set last. They reread the static select-all fields and overwrite
            // view.categorySelectAll and view.themeSelectAll.
            SetCategoryButtonText();
            SetThemeButtonText();
        }

        /// <summary>
        /// 필터링 윈도우 끝나는 곳 
        /// </summary>
        private void OnOpenEnded_Window(UGUIWindow window)
        {
            // Scrolls to the top end (1 on the vertical normalized axis) before the list is shown,
            // so each opening starts at the first entry.
            this.view.filteringScroll.verticalNormalizedPosition = 1f;
            this.view.filteringScroll.SetVisible(true);
        }

        /// <summary>
        /// 카테고리 전체선택
        /// </summary>
        private void OnClick_CategorySelectAll()
        {
            // Every input handler in this class returns early while the exit panel is open, so no
            // flag, ID or callback changes at that time.
            if (Single.UIGlobal.IsExitPanelOpened()) return;

            // Normal and GurumeHunter each flip their own static field. For any other show type
            // nothing flips, and the current view.categorySelectAll is reapplied unchanged.
            if (Single.User.GetRecipeShowType() == Cook2.CRecipeShowType.Normal)
            {
                RecipePanel.bFoodCategoryAll_Gonro = !RecipePanel.bFoodCategoryAll_Gonro;
                this.view.categorySelectAll = RecipePanel.bFoodCategoryAll_Gonro;
            }
            else if(Single.User.GetRecipeShowType() == Cook2.CRecipeShowType.GurumeHunter)
            {
                RecipePanel.bFoodCategoryAll_Challenge = !RecipePanel.bFoodCategoryAll_Challenge;
                this.view.categorySelectAll = RecipePanel.bFoodCategoryAll_Challenge;
            }

            // The label is refreshed before the toggles are set. SetCategoryButtonText rereads the
            // static field that was just flipped, so the label and the toggles agree.
            SetCategoryButtonText();
            this.view.foodCategoryToggles.SetAllToggles(this.view.categorySelectAll);
        }

        /// <summary>
        /// 테마 전체선택
        /// </summary>
        private void OnClick_ThemeSelectAll()
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            if (Single.User.GetRecipeShowType() == Cook2.CRecipeShowType.Normal)
            {
                RecipePanel.bThemeCategoryAll_Gonro = !RecipePanel.bThemeCategoryAll_Gonro;
                this.view.themeSelectAll = RecipePanel.bThemeCategoryAll_Gonro;
            }
            else if (Single.User.GetRecipeShowType() == Cook2.CRecipeShowType.GurumeHunter)
            {
                RecipePanel.bThemeCategoryAll_Challenge = !RecipePanel.bThemeCategoryAll_Challenge;
                this.view.themeSelectAll = RecipePanel.bThemeCategoryAll_Challenge;
            }

            if (SelectServerSetting.m_ShowLog)
                Debug.Log(this.view.themeSelectAll);

            SetThemeButtonText();
            this.view.themeToggles.SetAllToggles(this.view.themeSelectAll);
        }

        /// <summary>
        /// 요리분류 Press
        /// </summary>
        private void OnPress_FoodCategoryToggles(UGUIToggleGroup group, int index)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // The toggle index is shifted up by one before it reaches FlagUtility, so toggle 0 is
            // passed as 1. SetFoodCategory reads the flag back as 1 << category enum value, so the
            // two mappings must stay in step.
            FlagUtility.Add(ref this.view.foodCategoryFlag, index + 1);
        }

        /// <summary>
        /// 요리분류 Release
        /// </summary>
        private void OnRelease_FoodCategoryToggles(UGUIToggleGroup group, int index)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // Mirrors the press handler with the same index + 1 offset, so it clears what the
            // press added.
            FlagUtility.Remove(ref this.view.foodCategoryFlag, index + 1);
        }

        /// <summary>
        /// 테마별 Press
        /// </summary>
        private void OnPress_ThemeToggles(UGUIToggleGroup group, int index)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // The theme ID comes from the ThemeView_RecipeToggle model on the pressed toggle, not
            // from the index, so the order of toggles in the group does not matter.
            RecipeThemeModel model = group.GetToggle(index).GetComponent<ThemeView_RecipeToggle>().model;

            // The Contains check keeps themeIDs free of duplicates even if the same toggle reports
            // on more than once.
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

            // List.Remove drops only the first match. Because the press handler keeps at most one
            // copy of each ID, one removal is enough.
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

            // Passes the view's own themeIDs list object, not a copy, so the callback and the view
            // share the same list afterwards.
            this.m_onConfirm.Invoke(this.view.foodCategoryFlag, this.view.themeIDs);

            this.view.Dismiss();
        }

        /// <summary>
        /// 요리분류 토글설정
        /// </summary>

        public void SetFoodCategory(int foodCategoryFlag)
        {
            // Walks every CRecipeFoodCategory value and tests bit 1 << value in the flag. For a
            // value of 3 the test is flag & 8, so flag 8 turns that category's toggle on, and flag
            // 0 turns all six toggles off.
            Array categoryArray = System.Enum.GetValues(typeof(CRecipeFoodCategory));
            foreach (var category in categoryArray)
            {
                CRecipeFoodCategory categoryType = (CRecipeFoodCategory)(int)category;
                bool value = ((foodCategoryFlag & (1 << (int)categoryType)) != 0);

                // Enum values without a case are skipped. The six listed values map to toggle
                // slots 0 to 5.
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
            // For each theme toggle, on/off follows view.themeIDs while visibility follows the
            // themeIDs argument. A theme can therefore be hidden yet stay selected, and it is
            // still passed on confirm.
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
            // For show types other than Normal and GurumeHunter, view.categorySelectAll keeps its
            // previous value and only the label is refreshed from it.
            if (Single.User.GetRecipeShowType() == Cook2.CRecipeShowType.Normal)
            {
                this.view.categorySelectAll = RecipePanel.bFoodCategoryAll_Gonro;
            }
            else if (Single.User.GetRecipeShowType() == Cook2.CRecipeShowType.GurumeHunter)
            {
                this.view.categorySelectAll = RecipePanel.bFoodCategoryAll_Challenge;
            }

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
            // Follows the same show-type rule as SetCategoryButtonText, but reads the theme
            // select-all fields.
            if (Single.User.GetRecipeShowType() == Cook2.CRecipeShowType.Normal)
            {
                this.view.themeSelectAll = RecipePanel.bThemeCategoryAll_Gonro;
            }
            else if (Single.User.GetRecipeShowType() == Cook2.CRecipeShowType.GurumeHunter)
            {
                this.view.themeSelectAll = RecipePanel.bThemeCategoryAll_Challenge;
            }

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
            List<CUserRecipeInfo> listRecipeInfo = new List<CUserRecipeInfo>();
            // Only recipes whose use type is Food contribute, and Distinct on the next line lists
            // each theme ID once.
            listRecipeInfo = Single.User.GetRecipeInfo().Where(v => v.m_pRecipeData.useType == RecipeUseType.Food).ToList();
            return listRecipeInfo.Select(v => v.GetThemeID()).Distinct().ToList();
        }

        /// <summary>
        /// 재료획득처에 있는 테마 리스트 만들기
        /// </summary>
        private List<uint> GetMixerThemeList()
        {
            // Keyed by the unit's Name passed to GetRecipeData, so a recipe reached from several
            // units or rows is fetched and counted once, and the first occurrence wins.
            Dictionary<uint, RecipeData> listRecipeData = new Dictionary<uint, RecipeData>();

            List<RecipeSynthesisData> listRecipeSynthesis = Single.Table.GetRecipeSynthesisDatas();
            // Each synthesis row offers three units (Event, Jackpot, Success), and a unit counts
            // only if its Name, Type and Count are all non-zero. A row whose EventUnit and
            // SuccessUnit both have Name 5 with non-zero Type and Count adds 5 once, while a unit
            // with Count 0 is ignored.
            for(int i = 0; i < listRecipeSynthesis.Count; i++)
            {
                if (listRecipeData.ContainsKey(listRecipeSynthesis[i].EventUnit.Name) == false &&
                    listRecipeSynthesis[i].EventUnit.Name != 0 &&
                    listRecipeSynthesis[i].EventUnit.Type != 0 &&
                    listRecipeSynthesis[i].EventUnit.Count != 0)
                {
                    listRecipeData.Add(listRecipeSynthesis[i].EventUnit.Name, Single.Table.GetRecipeData((int)listRecipeSynthesis[i].EventUnit.Name));
                }

                if (listRecipeData.ContainsKey(listRecipeSynthesis[i].JackpotUnit.Name) == false &&
                    listRecipeSynthesis[i].JackpotUnit.Name != 0 &&
                    listRecipeSynthesis[i].JackpotUnit.Type != 0 &&
                    listRecipeSynthesis[i].JackpotUnit.Count != 0)
                {
                    listRecipeData.Add(listRecipeSynthesis[i].JackpotUnit.Name, Single.Table.GetRecipeData((int)listRecipeSynthesis[i].JackpotUnit.Name));
                }

                if (listRecipeData.ContainsKey(listRecipeSynthesis[i].SuccessUnit.Name) == false && 
                    listRecipeSynthesis[i].SuccessUnit.Name != 0 &&
                    listRecipeSynthesis[i].SuccessUnit.Type != 0&&
                    listRecipeSynthesis[i].SuccessUnit.Count != 0)
                {
                    listRecipeData.Add(listRecipeSynthesis[i].SuccessUnit.Name, Single.Table.GetRecipeData((int)listRecipeSynthesis[i].SuccessUnit.Name));
                }
            }

            // Event synthesis rows go through the same three checks into the same dictionary, so a
            // recipe found in both tables is still listed once.
            List<RecipeSynthesisData> listEventRecipeSynthesis = Single.Table.GetEventRecipeSynthesisDatas();
            for (int i = 0; i < listEventRecipeSynthesis.Count; i++)
            {
                if (listRecipeData.ContainsKey(listEventRecipeSynthesis[i].EventUnit.Name) == false && 
                    listEventRecipeSynthesis[i].EventUnit.Name != 0 &&
                    listEventRecipeSynthesis[i].EventUnit.Type != 0 &&
                    listEventRecipeSynthesis[i].EventUnit.Count != 0)
                {
                    listRecipeData.Add(listEventRecipeSynthesis[i].EventUnit.Name, Single.Table.GetRecipeData((int)listEventRecipeSynthesis[i].EventUnit.Name));
                }

                if (listRecipeData.ContainsKey(listEventRecipeSynthesis[i].JackpotUnit.Name) == false && 
                    listEventRecipeSynthesis[i].JackpotUnit.Name != 0 &&
                    listEventRecipeSynthesis[i].JackpotUnit.Type != 0 &&
                    listEventRecipeSynthesis[i].JackpotUnit.Count != 0)
                {
                    listRecipeData.Add(listEventRecipeSynthesis[i].JackpotUnit.Name, Single.Table.GetRecipeData((int)listEventRecipeSynthesis[i].JackpotUnit.Name));
                }

                if (listRecipeData.ContainsKey(listEventRecipeSynthesis[i].SuccessUnit.Name) == false && 
                    listEventRecipeSynthesis[i].SuccessUnit.Name != 0 &&
                    listEventRecipeSynthesis[i].SuccessUnit.Type != 0 &&
                    listEventRecipeSynthesis[i].SuccessUnit.Count != 0)
                {
                    listRecipeData.Add(listEventRecipeSynthesis[i].SuccessUnit.Name, Single.Table.GetRecipeData((int)listEventRecipeSynthesis[i].SuccessUnit.Name));
                }
            }

            // themeID가 0인경우 10으로 설정해 표기한다.
            listRecipeData.Values.ToList().ForEach(v => { if (v.themeID == 0) v.themeID = 10; });
            
            // Distinct collapses recipes that share a theme: three recipes with theme 20 give a
            // single 20.
            return listRecipeData.Values.Select(v => (uint)v.themeID).Distinct().ToList();
        }
    }
}
