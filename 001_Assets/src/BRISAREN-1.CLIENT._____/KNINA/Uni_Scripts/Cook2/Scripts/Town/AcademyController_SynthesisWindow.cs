/*
 * Drives the academy synthesis window: it wires the view's toggles, buttons and window events to
 * handlers, and keeps the selected category, a have-materials flag and per-category scroll
 * positions between them. Opening the window picks the starting category, shows a loading panel
 * and requests synthesis bonus rates; the response writes those rates into the user's synthesis
 * inventories and then filters the view. Category toggles, the filter popup and the mixer toggle
 * all rebuild the card list through OnPress_CategoryToggles. That method narrows by materials,
 * then by food category and theme, then removes duplicate result recipes.
 */
using UnityEngine;

using System.Collections.Generic;
using System;
using GameProtocol;
using UniLinq;
using Cook2.MVC;

namespace Cook2.Town
{
    public class AcademyController_SynthesisWindow : IController<AcademyView_SynthesisWindow>
    {
        /// <summary>
        /// Category whose recipes are listed; it also keys the saved scroll position and is passed
        /// to each card and to the mixer popup.
        /// </summary>
        public SynthesisCategory m_category;

        /// <summary>
        /// When true, FilterToHasMaterials keeps only recipes the user has materials for;
        /// OnClickEventToMixer flips it.
        /// </summary>
        private bool m_bShowHasMaterials;

        public AcademyController_SynthesisWindow() { }

        protected override void OnInitialize()
        {
            // Listeners are added before window.Open() so that this open can reach OnOpen_Window.
            view.m_pCategoryToggles.onToggleOn.AddListener(OnPress_CategoryToggles);
            view.window.onOpenStarted.AddListener(OnOpen_Window);
            view.window.onCloseStarted.AddListener(OnClose_Window);

            view.window.Open();

            view.m_pToggleMixer.isOn = false;
            view.m_pToggleMixer.onValueChanged.AddListener(OnClickEventToMixer);

            view.m_pButtonFilter.onClick.AddListener(OnClickEventToCategory);

            // The scroll buffer is created here, before any handler reads or saves a position
            // through it.
            scrollPos.Create(4, view.m_pRecipeScroll.ScrollRect.vertical ? 1 : 0);

            m_bShowHasMaterials = false;
        }

        protected override void OnRelease()
        {
            view.m_pCategoryToggles.onToggleOn.RemoveListener(OnPress_CategoryToggles);
            view.window.onOpenStarted.RemoveListener(OnOpen_Window);
            view.window.onCloseStarted.RemoveListener(OnClose_Window);

            view.m_pToggleMixer.onValueChanged.RemoveListener(OnClickEventToMixer);
            view.m_pButtonFilter.onClick.RemoveListener(OnClickEventToCategory);
        }

        public float GetScrollPos()
        {
            // Reads the buffered position stored under the current category's integer value.
            return scrollPos.GetValue((int)m_category);
        }

        private ScrollPosBuffer scrollPos = new ScrollPosBuffer();
        /// <summary>
        /// Cleared at the end of OnOpen_Window and set again on close; while it is set, a category
        /// change does not save the scroll position.
        /// </summary>
        private bool firstOpen = true;
        private void OnOpen_Window(UGUIWindow window)
        {
            // 이벤트 추출
            m_category = SynthesisCategory.Success;

            // 이벤트 중 이벤트 알림이 몇 개나 있는지 계산한다.
            int eventRawData = Single.User.m_pSynthesisInven.Event.ToList()
                .Where(v => v.Id != 1u).Count();

            if (eventRawData <= 0)
            {
                // 이벤트 조합 결과가 없다. 애니메이션을 꺼준다.
                view.m_pEventAlarm.Stop();
            }
            else
            {
                // 에벤트 결과가 있다! 보여준다.
                m_category = SynthesisCategory.Event;
                view.m_pEventAlarm.Play();
            }

            Single.UIGlobal.OpenLoadingPanel();
            
            // The loading panel opened above is closed only in OnSuccess_GetSynthesisEffectList.
            Single.Web.GetSynthesisEffectList(OnSuccess_GetSynthesisEffectList);

            firstOpen = false;
        }

        private void OnClose_Window(UGUIWindow window)
        {
            // Saves the position under the category shown at close time, so it can be restored on
            // the next open.
            scrollPos.SaveScrollPos((int)m_category, view.m_pRecipeScroll);
            firstOpen = true;
        }

        private void OnSuccess_GetSynthesisEffectList(Res_GetSynthesisEffectList result)
        {
            // Each effect is matched by SynthesisId in all four inventories. A model missing from
            // one of them is skipped only there.
            for (int i = 0; i < result.SynthesisEffectList.Count; ++i)
            {
                NSynthesisEffect eff = result.SynthesisEffectList[i];

                SynthesisModel e = Single.User.m_pSynthesisInven.Event.GetItem(eff.SynthesisId);
                if (e != null)
                    e.BonusRate = eff.AddEventRatio;

                SynthesisModel j = Single.User.m_pSynthesisInven.Jackpot.GetItem(eff.SynthesisId);
                if (j != null)
                    j.BonusRate = eff.AddJackpotRatio;

                SynthesisModel s = Single.User.m_pSynthesisInven.Success.GetItem(eff.SynthesisId);
                if (s != null)
                    s.BonusRate = eff.AddSuccessRatio;

                SynthesisModel f = Single.User.m_pSynthesisInven.Fail.GetItem(eff.SynthesisId);
                if (f != null)
                    f.BonusRate = -eff.SubFailRatio;
            }

            view.Filter(m_category);

            Single.UIGlobal.CloseLoadingPanel();

            // Restores the scroll position saved for the category chosen in OnOpen_Window.
            view.m_pRecipeScroll.MoveScrollRatio(scrollPos.GetValue((int)m_category));
        }

        // 카드를 로드한다.
        private void LoadRecipeCards(List<SynthesisModel> synthesisList)
        {
            // The first argument is the saved position for the current category. The two callbacks
            // that follow fill a pooled item with a mini card whose controller captures m_category
            // at fill time.
            view.m_pRecipeScroll.Initialize(
                scrollPos.GetValue((int)m_category),
                synthesisList,

                (item, data) =>
                {
                    SynthesisModel model = data as SynthesisModel;

                    if (model == null)
                    {
                        if (SelectServerSetting.m_ShowLog)
                            Debug.LogError("[RecipeView_MiniCard - UpdateItem] SynthesisModel Is Null");
                    }

                    if (model.ResultRecipe == null)
                    {
                        if (SelectServerSetting.m_ShowLog)
                            Debug.LogError("[RecipeView_MiniCard - UpdateItem] CUserRecipeInfo Is Null");
                    }

                    RecipeView_MiniCard card = item.GetComponent<RecipeView_MiniCard>();
                    // The controller gets OnClick_RecipeCard, so tapping the card opens the mixer
                    // popup.
                    card.Initialize(
                        model.ResultRecipe,
                        new RecipeController_SynthesisCard(
                            model,
                            m_category,
                            OnClick_RecipeCard) //model, category
                    );

                    return;
                },

                // * 타이틀카드는 레시피조합창에서 사용하지 않는다.
                (item, data) =>
                {
                    SynthesisModel model = data as SynthesisModel;

                    if (model == null)
                    {
                        if (SelectServerSetting.m_ShowLog)
                            Debug.LogError("[RecipeView_MiniCard - UpdateItem] SynthesisModel Is Null");
                    }

                    if (model.ResultRecipe == null)
                    {
                        if (SelectServerSetting.m_ShowLog)
                            Debug.LogError("[RecipeView_MiniCard - UpdateItem] CUserRecipeInfo Is Null");
                    }

                    RecipeView_MiniCard card = item.GetComponent<RecipeView_MiniCard>();
                    card.Initialize(
                        model.ResultRecipe,
                        new RecipeController_SynthesisCard(
                            model,
                            m_category,
                            OnClick_RecipeCard) //model, category
                    );

                    return;
                });

            // 레시피가 한 장도 없다면 EmptyBaloon을 보여준다.
            if (synthesisList.Count <= 0)
            {
                view.m_pEmptyBaloon.SetActive(true);
            }
            else
            {
                view.m_pEmptyBaloon.SetActive(false);
            }
        }

        // 카테고리로 필터링 
        private List<SynthesisModel> FilterToCategory(List<SynthesisModel> pList)
        {
            // A null input gives a new empty list rather than null.
            if (pList == null)
                return new List<SynthesisModel>();

            List<SynthesisModel> pFilterList = new List<SynthesisModel>();

            for (int i = 0; i < pList.Count; ++i)
            {
                // Every element is copied in order, so the result is a new list with the same
                // models. No category test is applied here.
                pFilterList.Add(pList[i]);
            }

            return pFilterList;
        }

        private List<SynthesisModel> FilterToHasMaterials(List<SynthesisModel> pList)
        {
            if (m_bShowHasMaterials == false)
                return pList;

            List<SynthesisModel> pFilterList = new List<SynthesisModel>();

            for (int i = 0; i < pList.Count; i++)
            {
                if (Single.User.HasMaterialsForSynthesis(pList[i]) == false)
                    continue;

                pFilterList.Add(pList[i]);
            }

            return pFilterList;
        }

        private void OnClick_RecipeCard(RecipeController_SynthesisCard cardController)
        {
            // Ignored while the exit panel is open; every other input handler here has the same
            // guard.
            if (Single.UIGlobal.IsExitPanelOpened())    return;
            Single.UIPanel.OpenPopup<AcademyView_MixerWindow>(
                (window) =>
                {
                    window.Initialize();
                    // The mixer controller receives the result recipe id, an exp of 0 and the
                    // current category.
                    window.SetController<AcademyController_MixerWindow>(
                        new AcademyController_MixerWindow(
                            cardController.m_synthesisModel.ResultRecipe.m_pRecipeData.id,
                            0, //exp
                            m_category));
                },

                () => { cardController.Notify(); });
        }

        private void OnPress_CategoryToggles(UGUIToggleGroup group, int index)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            // Keeps the old category's position before m_category changes.
            if (!firstOpen)
                scrollPos.SaveScrollPos((int)m_category, view.m_pRecipeScroll);

            // Index 0 maps to Event, 1 to Jackpot and 2 to Success. Any other integer leaves
            // m_category unchanged, so the list is rebuilt for the current category.
            switch (index)
            {
                case 0: m_category = SynthesisCategory.Event; break;
                case 1: m_category = SynthesisCategory.Jackpot; break;
                case 2: m_category = SynthesisCategory.Success; break;
            }

            List<SynthesisModel> syntheticList = Single.User.m_pSynthesisInven.ToList(m_category);

            // 가진 재료로 조합하기 필터
            syntheticList = FilterToHasMaterials(syntheticList);

            // 메뉴 분류, 테마 분류
            syntheticList = view.Filter(view.m_FoodCategoryFlag, view.ThemeIDs, syntheticList);

            // 이벤트 결과에서의 중복 처리를 위한 임시 딕셔너리
            Dictionary<int, SynthesisModel> tmp = new Dictionary<int, SynthesisModel>();
            // Models are keyed by result recipe id, and the first one seen wins. For example, two
            // models that both yield recipe 7 produce a single card.
            for (int i = 0; i < syntheticList.Count; ++i)
            {
                if (tmp.ContainsKey(syntheticList[i].ResultRecipe.m_pRecipeData.id))
                    continue;

                tmp.Add(syntheticList[i].ResultRecipe.m_pRecipeData.id, syntheticList[i]);
            }

            LoadRecipeCards(tmp.Values.ToList());
        }

        public void OnClickEventToCategory()
        {
            if (Single.UIGlobal.IsExitPanelOpened()) return;

            Single.UIPanel.OpenPopup<AcademyView_RecipeFilteringWindow>(w =>
            {
                // The popup receives the controller's model and the current food-category flag,
                // theme ids and select-all states. It reports back through OnConfirm_Filtering
                // with the Mixer theme type.
                w.SetModel(model);
                w.SetController<AcademyController_RecipeFilteringWindow>(
                    new AcademyController_RecipeFilteringWindow(OnConfirm_Filtering, FilterThemeType.Mixer));
                
                w.SetFoodCategoryFlag(view.m_FoodCategoryFlag);
                w.SetCategorySelectAll(view.m_CategorySelectAll);
                w.SetThemeSelectAll(view.m_ThemeSelectAll);
                w.SetThemeIds(view.ThemeIDs);
            });
        }

        private void OnConfirm_Filtering(int foodCategoryFlag, List<uint> themeIDs, bool categorySelectAll, bool themeSelectAll)
        {
            if (Single.UIGlobal.IsExitPanelOpened())
                return;

            view.m_FoodCategoryFlag = foodCategoryFlag;

            // The view's theme list is cleared and refilled, so it keeps its own list instance
            // rather than taking the caller's.
            view.ThemeIDs.Clear();
            for (int i = 0; i < themeIDs.Count; i++)
            {
                view.ThemeIDs.Add(themeIDs[i]);
            }

            view.m_CategorySelectAll = categorySelectAll;
            view.m_ThemeSelectAll = themeSelectAll;

            // The position is saved before the rebuild, and the rebuild then lists recipes under
            // the new filters.
            scrollPos.SaveScrollPos((int)m_category, view.m_pRecipeScroll);
            // The category's enum value is passed as the toggle index and goes through the switch
            // in OnPress_CategoryToggles.
            OnPress_CategoryToggles(null, (int)m_category);       
        }

        private void OnClickEventToMixer(bool value)
        {
            if (Single.UIGlobal.IsExitPanelOpened()) return;

            // 재료를 가지고 조합 가능한 결과만 보여줄 것인지
            m_bShowHasMaterials = !m_bShowHasMaterials;

            // Rebuilds the list so the changed materials filter applies to the current category.
            OnPress_CategoryToggles(null, (int)m_category);
        }
    }
}
