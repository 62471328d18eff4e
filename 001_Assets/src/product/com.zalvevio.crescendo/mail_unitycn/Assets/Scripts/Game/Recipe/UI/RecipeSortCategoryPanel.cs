/*
 * Runs a panel that lets the player pick recipe categories, themes and a sort direction, then
 * filters and orders a recipe list to match. Labels are filled once in Initialize. Event listeners
 * are attached only after the bring-in ends and are removed when dismiss starts. The toggle
 * callbacks change the toggles, the labels and SortType. Filter later reads those toggles and
 * SortType to build its result. The confirm button only re-dispatches a CONFIRM event from this
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;

using Cook2;

public class RecipeSortCategoryPanel : BasePanel
{
    #region event
    /// <summary>
    /// SELECTED is the event name listened for on the toggles and the confirm button; CONFIRM is
    /// the event this panel dispatches outward.
    /// </summary>
    const string SELECTED = "selected";
    const string CONFIRM = "confirm";
    #endregion

    const int DISPLAY_TITLE_MESSAGE = 1010052;
    const int THEME_TITLE_MESSAGE = 1010057;

    /// <summary>
    /// Text ids looked up through Single.Table.GetString; the callbacks swap each on/off and
    /// ascending/descending pair according to toggle state.
    /// </summary>
    const int SELECT_ALL_ON_MESSAGE = 1010053;
    const int SELECT_ALL_OFF_MESSAGE = 1010054;

    const int SORT_ASCENDING_MESSAGE = 1010055;
    const int SORT_DESCENDING_MESSAGE = 1010056;

    #region public member
    public ToggleButton[] MainCategoryGroup;
    public ToggleButton ToggleMainSwitchAll;
    public ToggleButton ToggleMainASC;
    public ToggleButton ToggleThemeSwitchAll;
    public RecipeSortScrollRect ThemeScrollRect;
    public BaseUIButton ConfirmButton;
    public UnityEngine.UI.Text MainTitleLabel;
    public UnityEngine.UI.Text MainSwitchAllLabel;
    public UnityEngine.UI.Text MainASCLabel;
    public UnityEngine.UI.Text ThemeTitleLabel;
    public UnityEngine.UI.Text ThemeSwitchAllLabel;
    #endregion

    #region private member
    /// <summary>
    /// Written only by OnMainCategoryASCCallback and read by FilterRecipeOrder when Filter runs.
    /// </summary>
    SORT_TYPE SortType;
    #endregion

    protected override void Initialize()
    {
        base.Initialize();
        InitializeLabel();
    }

    protected override void onStartBringIn()
    {
        base.onStartBringIn();
        // The theme list stays disabled while the panel is being brought in; onEndedBringIn turns
        // it back on after listeners are attached.
        ThemeScrollRect.SetEnable(false);
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();
        // Listeners are attached only once bring-in ends, and onStartDismiss removes them before
        // the base dismiss, so each showing registers them once.
        RegistEvent();
        
        ThemeScrollRect.SetEnable(true);
    }

    protected override void onStartDismiss()
    {
        UnRegistEvent();
        base.onStartDismiss();
    }

    void RegistEvent()
    {
        // 토글 이벤트
        ToggleMainSwitchAll.AddEventListener(SELECTED, OnMainSwitchAllCallback);
        ToggleThemeSwitchAll.AddEventListener(SELECTED, OnThemeSwitchAllCallback);
        ToggleMainASC.AddEventListener(SELECTED, OnMainCategoryASCCallback);

        // 버튼 이벤트
        ConfirmButton.AddEventListener(SELECTED, OnSelectedConfirm);
    }

    void UnRegistEvent()
    {
        // Clears every listener on these controls, not only the ones RegistEvent added.
        ToggleMainSwitchAll.RemoveAllEventListener();
        ToggleThemeSwitchAll.RemoveAllEventListener();
        ToggleMainASC.RemoveAllEventListener();

        // 버튼 이벤트
        ConfirmButton.RemoveAllEventListener();
    }

    void InitializeLabel()
    {
        MainTitleLabel.text = Single.Table.GetString(DISPLAY_TITLE_MESSAGE);
        // These starting texts match the branch each callback takes when its toggle is off.
        MainSwitchAllLabel.text = Single.Table.GetString(SELECT_ALL_OFF_MESSAGE);
        MainASCLabel.text = Single.Table.GetString(SORT_DESCENDING_MESSAGE);

        ThemeTitleLabel.text = Single.Table.GetString(THEME_TITLE_MESSAGE);
        ThemeSwitchAllLabel.text = Single.Table.GetString(SELECT_ALL_OFF_MESSAGE);
    }

    /// <summary>
    /// 설정 기능 토대로 레시피 필터링 시키는 작업
    /// </summary>
    public List<CollectionData> Filter(List<CollectionData> list)
    {
        // A fresh list is built, so the caller's list is never reordered or shrunk.
        List<CollectionData> result = new List<CollectionData>();
        result.Clear();
        
        // 주요 카테고리 : Blue, Green, Red
        // 체크된 카테고리에 한해서 리스트에 입력 시킨다.
        if (MainCategoryGroup[(int)RecipeCategory.Blue].GetToggle().isOn)
        {
            FilterRecipeMainCategory(list, CRecipeCategory.Blue, ref result); 
        }

        if (MainCategoryGroup[(int)RecipeCategory.Green].GetToggle().isOn)
        {
            FilterRecipeMainCategory(list, CRecipeCategory.Green, ref result);
        }

        if (MainCategoryGroup[(int)RecipeCategory.Red].GetToggle().isOn)
        {
            FilterRecipeMainCategory(list, CRecipeCategory.Red, ref result);
        }

        // Theme removal runs on the category-selected items, and sorting runs last on what
        // remains.
        FilterRecipeTheme(ref result);
        FilterRecipeOrder(ref result);
        FilterEventRecipe(ref result);
        return result;
    }

    /// <summary>
    /// Items whose id has no RecipeData are dropped here, since they can match no category.
    /// </summary>
    void FilterRecipeMainCategory(List<CollectionData> list, CRecipeCategory type, ref List<CollectionData> result)
    {
        for (int i=0; i<list.Count; i++)
        {
            RecipeData data = Single.Table.GetRecipeData((int)list[i].Id);
            if (data == null)
            {
                continue;
            }

            if (data.mainCategory == type)
            {
                result.Add(list[i]);
            }
        }
    }

    void FilterRecipeTheme(ref List<CollectionData> list)
    {
        List<RecipeThemeData> ThemeList = Single.Table.GetRecipeThemeList();
        for (int i=0; i<ThemeList.Count; i++)
        {
            // A toggle that is on keeps its theme; only themes toggled off cause removals.
            bool value = ThemeScrollRect.GetToggle(ThemeList[i].Id);
            if (value)
            {
                continue;
            }

            // Walks backward so RemoveAt does not shift items not yet visited; recipes with no
            // data are kept.
            for (int j=list.Count-1; j>=0; j--)
            {
                RecipeData recipe = Single.Table.GetRecipeData((int)list[j].Id);
                if (recipe == null)
                {
                    continue;
                }

                if (recipe.themeID == (int)ThemeList[i].Id)
                {
                    list.RemoveAt(j);
                }
            }
        }
    }

    void FilterRecipeOrder(ref List<CollectionData> list)
    {
        // If SortType is neither value, the list keeps the grouped order built by Filter.
        switch (SortType)
        {
        case SORT_TYPE.Ascending:
        {
            list.Sort(new Sorter.SortRecipeInfoByOrderASC(SORT_TYPE.Ascending));
        }
        break;
        case SORT_TYPE.Descending:
        {
            list.Sort(new Sorter.SortRecipeInfoByOrderASC(SORT_TYPE.Descending));
        }
        break;
        }
    }

    void FilterEventRecipe(ref List<CollectionData> list)
    {
    }

    /// <summary>
    /// Fills the theme toggles and rows from the same theme table that FilterRecipeTheme iterates,
    /// matching them by theme Id.
    /// </summary>
    public void SetTheme()
    {
        List<RecipeThemeData> themeList = Single.Table.GetRecipeThemeList();

        ThemeScrollRect.SetToggleList(themeList);
        ThemeScrollRect.SetContents(themeList);
    }

    #region event handle function

    void OnMainSwitchAllCallback(BaseEvent _event)
    {
        DispatcherObject sender = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        // Ignores events whose target is not this switch; the other handlers make the same check
        // against their own control.
        if (sender != ToggleMainSwitchAll)
        {
            return;
        }

        for (int i = 0; i < MainCategoryGroup.Length; i++)
        {
            // Each category toggle is set to the opposite of the switch, so switching it on turns
            // every category off.
            MainCategoryGroup[i].SetToggleOn(!ToggleMainSwitchAll.GetToggle().isOn);
        }

        if (ToggleMainSwitchAll.GetToggle().isOn)
        {
            MainSwitchAllLabel.text = Single.Table.GetString(SELECT_ALL_ON_MESSAGE);
        }
        else
        {
            MainSwitchAllLabel.text = Single.Table.GetString(SELECT_ALL_OFF_MESSAGE);
        }
    }

    void OnMainCategoryASCCallback(BaseEvent _event)
    {
        DispatcherObject sender = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (sender != ToggleMainASC)
        {
            return;
        }

        // Toggle on selects Descending and shows the ascending text; off selects Ascending with
        // the descending text.
        if (ToggleMainASC.GetToggle().isOn)
        {
            SortType = SORT_TYPE.Descending;
            MainASCLabel.text = Single.Table.GetString(SORT_ASCENDING_MESSAGE);
        }
        else
        {
            SortType = SORT_TYPE.Ascending;
            MainASCLabel.text = Single.Table.GetString(SORT_DESCENDING_MESSAGE);
        }
    }

    void OnThemeSwitchAllCallback(BaseEvent _event)
    {
        DispatcherObject sender = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (sender != ToggleThemeSwitchAll)
        {
            return;
        }

        // Every theme toggle is set to the opposite of the switch state, as the main switch does
        // for categories.
        ThemeScrollRect.SetToggle(!ToggleThemeSwitchAll.GetToggle().isOn);
        if (ToggleThemeSwitchAll.GetToggle().isOn)
        {
            ThemeSwitchAllLabel.text = Single.Table.GetString(SELECT_ALL_ON_MESSAGE);
        }
        else
        {
            ThemeSwitchAllLabel.text = Single.Table.GetString(SELECT_ALL_OFF_MESSAGE);
        }
    }

    void OnSelectedConfirm(BaseEvent _event)
    {
        DispatcherObject sender = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (sender != ConfirmButton)
        {
            return;
        }

        // Forwards the press as CONFIRM with this panel's gameObject as target.
        DispatchEvent(new BaseEvent(CONFIRM, gameObject));
    }
    #endregion

    /// <summary>
    /// Values index MainCategoryGroup, so that array must hold at least three entries in Blue,
    /// Green, Red order.
    /// </summary>
    enum RecipeCategory
    {
        Blue,
        Green,
        Red
    }
}
