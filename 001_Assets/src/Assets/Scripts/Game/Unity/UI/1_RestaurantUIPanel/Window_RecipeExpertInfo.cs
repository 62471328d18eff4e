/*
 * Window listing a cook-point indicator for each of the user's recipes, filtered by food category
 * with an optional toggle to include mastered recipes. Opening selects the first category tab,
 * which refreshes the expert indicator and filters. It then starts a coroutine that creates the
 * indicators hidden, one per frame, and filters them again with the stored category and master
 * flag once done. The master toggle re-filters the current category with the flag set or cleared.
 * Closing destroys every indicator, so each opening rebuilds the list from the current user data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Cook2.Restaurant
{
    public class Window_RecipeExpertInfo : UGUIWindow
    {
        public static Window_RecipeExpertInfo Instance { get; private set; }

        /// <summary>
        /// Prefab name passed to UIFactory.CreateObject for every indicator.
        /// </summary>
        public const string COOKPOINT_INDICATOR_PREFAB_NAME = "RecipeUI_CookPointIndicator";

        public UGUIToggleGroup  categoryToggles;
        public UGUIScrollList   recipeIndicatorScrollList;
        public RecipeUI_ExpertIndicator expertIndicator;
        public UGUIToggle       masterShowToggle;
        public UGUILabel        titleLabel;

        /// <summary>
        /// m_masterShow and m_category hold the last filter so toggle handlers and the loading
        /// coroutine can reapply it. Both keep their values across openings.
        /// </summary>
        private bool m_masterShow;
        private CRecipeFoodCategory m_category;

        protected override void OnInitialize()
        {
            Instance = this;

            categoryToggles.SetAllTogglesOff();
            categoryToggles.onToggleOn.AddListener(OnPress_CategoryToggles);
            masterShowToggle.onOn.AddListener(OnPress_MasterShowToggle);
            masterShowToggle.onOff.AddListener(OnRelease_MasterShowToggle);
        }
        protected override void OnOpenStarted()
        {
            categoryToggles.SetToggle(0, true);
            StartCoroutine(LoadCookPointIndicator());
        }
        protected override void OnCloseStarted()
        {
            recipeIndicatorScrollList.DestroyChildren();
        }

        private void UpdateExpertIndicator(CRecipeFoodCategory foodCategory)
        {
            expertIndicator.SetCategory(foodCategory);
        }

        /// <summary>
        /// An indicator stays visible only if its recipe has the food category and, unless
        /// masterShow is true, the recipe is not mastered. The arguments are stored first so later
        /// re-filters reuse them.
        /// </summary>
        public void FilterByCategory(CRecipeFoodCategory foodCategory, bool masterShow)
        {
            m_category   = foodCategory;
            m_masterShow = masterShow;
            List<RecipeUI_CookPointIndicator> indicatorList = recipeIndicatorScrollList.GetChildList<RecipeUI_CookPointIndicator>();
            for (int i = 0; i < indicatorList.Count; i++)
            {
                bool bActive = indicatorList[i].recipe.HasFoodCategory(foodCategory);
                indicatorList[i].gameObject.SetActive(bActive);
                if (bActive && masterShow == false && indicatorList[i].recipe.IsMaster())
                {
                    indicatorList[i].gameObject.SetActive(false);
                }
            }
            recipeIndicatorScrollList.ResizeContent();
            recipeIndicatorScrollList.Reposition();
        }
        /// <summary>
        /// Indexes 0 to 5 follow the same category order that RecipeUI_ExpertIndicator uses when it
        /// opens this window. Each case updates the expert indicator and then filters, keeping the
        /// current master flag.
        /// </summary>
        private void OnPress_CategoryToggles(UGUIToggleGroup group, int index)
        {
            switch (index)
            {
                case 0:
                    UpdateExpertIndicator(CRecipeFoodCategory.Appetizer);
                    FilterByCategory(CRecipeFoodCategory.Appetizer, m_masterShow);
                    break;
                case 1:
                    UpdateExpertIndicator(CRecipeFoodCategory.Soup);
                    FilterByCategory(CRecipeFoodCategory.Soup, m_masterShow);
                    break;
                case 2:                                            
                    UpdateExpertIndicator(CRecipeFoodCategory.Main_1);
                    FilterByCategory(CRecipeFoodCategory.Main_1, m_masterShow);
                    break;
                case 3:                                            
                    UpdateExpertIndicator(CRecipeFoodCategory.Main_2);
                    FilterByCategory(CRecipeFoodCategory.Main_2, m_masterShow);
                    break;
                case 4:                                            
                    UpdateExpertIndicator(CRecipeFoodCategory.Dessert);
                    FilterByCategory(CRecipeFoodCategory.Dessert, m_masterShow);
                    break;
                case 5:                                            
                    UpdateExpertIndicator(CRecipeFoodCategory.Beverage);
                    FilterByCategory(CRecipeFoodCategory.Beverage, m_masterShow);
                    break;
            }
        }
        private void OnPress_MasterShowToggle(UGUIToggle toggle)
        {
            FilterByCategory(m_category, true);
        }
        private void OnRelease_MasterShowToggle(UGUIToggle toggle)
        {
            FilterByCategory(m_category, false);
        }

        /// <summary>
        /// Recipes are keyed by recipe ID, so entries sharing an ID produce one indicator, holding
        /// the last entry with that ID. Indicators are added hidden and one per frame, and the
        /// final FilterByCategory decides which become visible.
        /// </summary>
        private IEnumerator LoadCookPointIndicator()
        {
            List<CUserRecipeInfo> recipeList = Single.User.GetRecipeInfo();
            Dictionary<int, CUserRecipeInfo> recipeDic = new Dictionary<int, CUserRecipeInfo>(recipeList.Count);
            for (int i = 0; i < recipeList.Count; i++)
            {
                recipeDic[(int)recipeList[i].GetRecipeID()] = recipeList[i];
            }
            foreach (CUserRecipeInfo recipe in recipeDic.Values)
            {
                RecipeUI_CookPointIndicator cookPointIndicator = UIFactory.CreateObject<RecipeUI_CookPointIndicator>(COOKPOINT_INDICATOR_PREFAB_NAME);
                cookPointIndicator.SetRecipe(recipe);
                cookPointIndicator.gameObject.SetActive(false);
                recipeIndicatorScrollList.AddChild(cookPointIndicator.transform);
                yield return null;
            }
            // Applies the filter chosen while loading was still running, because the earlier
            // filters ran before all indicators existed.
            FilterByCategory(m_category, m_masterShow);
        }
    }
}
