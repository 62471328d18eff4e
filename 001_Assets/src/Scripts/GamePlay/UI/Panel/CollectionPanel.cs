/*
 * Shows the player's collection in three tabs (chefs, recipes and synthesis recipes). Each tab
 * lists the filtered entries in a scroll view and sets its category and reward buttons. Picking a
 * tab goes through OnChangeCategory, which saves the outgoing tab's scroll ratio, sets
 * CategoryType and starts Run. Run filters the list, fills the scroll view with mini cards,
 * updates the retention counter and rewires the buttons. On bring-in, the base animation is held
 * back until the first Run has built the list. Dismiss clears the "new" marks for visited tabs and
 * saves the scroll ratio. The reward button waits for idle web traffic, requests reward info and
 * applies the returned slot and ruby totals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2Network;
using Cook2.Framework.UI;
using Cook2.Town;

public class CollectionPanel : BasePanel
{
    /// <summary>
    /// Values are cast to int and used as toggle indices, scrollPos slots and the collection type
    /// in the reward request. Their order must match the toggle order that InitailizeFixedText
    /// labels (0 Chef, 1 Recipe, 2 Synthesis).
    /// </summary>
    public enum TAB_CATEGORY
    {
        Chef,
        Recipe,
        Synthesis
    }
    /// <summary>
    /// Keys passed to Single.Table.GetString for the three tab labels and the two reward titles.
    /// </summary>
    private const uint CHEF_TEXT_MESSAGE = 5070000;
    private const uint RECIPE_TEXT_MESSAGE = 5070001;
    private const uint SYNTHESIS_RECIPE_TEXT_MESSAGE = 5070002;
    private const uint CHEF_RETENTION_TEXT_MESSAGE = 5070010;
    private const uint RECIPE_RETENTION_TEXT_MESSAGE = 5070011;

    public CKToggleGroup CategoryToggleGroup;
    public BaseUIButton CategoryButton;
    public GameObject RewardIndicator;
    public BaseUIButton RewardButton;
    public Text RewardTitleText;
    public Text RewardCountText;
    public UGUIScrollView ScrollRect;

    [HideInInspector]
    public int m_RecipeMainCategoryFlag = 14;
    [HideInInspector]
    public int m_RecipeFoodCategoryFlag = 126;
    [HideInInspector]
    public bool m_RecipeRetentionSort = false;
    [HideInInspector]
    private List<uint> m_RecipeThemeIDs = new List<uint>()
    {
        10,
        20,
        30,
        40,
        50,
        60,
        70,
        80,
        90,
        100,
        110,
        120,
        130,
        140,
        150,
        160,
        170,
        180,
        190,
        200,
        210,
        220,
        250,
        260,
        290,
        320,
        330,
        340,
        350,
        360,
        370,
        380,
        390,
        400,
        410,
        420,
        430,
        440,
        450,
        460,
        470,
        480,
        490,
        500
    };
    [HideInInspector]
    public bool m_RecipeCategorySelectAll = true;
    [HideInInspector]
    public bool m_RecipeThemeSelectAll = true;
    [HideInInspector]
    public int m_SynthesisMainCategoryFalg = 14;
    [HideInInspector]
    public int m_SynthesisFoodCategoryFlag = 126;
    [HideInInspector]
    public bool m_SynthesisRetentionSort = false;
    [HideInInspector]
    private List<uint> m_SynthesisThemeIDs = new List<uint>()
    {
        10,
        20,
        30,
        40,
        50,
        60,
        70,
        80,
        90,
        100,
        110,
        120,
        130,
        140,
        150,
        160,
        170,
        180,
        190,
        200,
        210,
        220,
        250,
        260,
        290,
        320,
        330,
        340,
        350,
        360,
        370,
        380,
        390,
        400,
        410,
        420,
        430,
        440,
        450,
        460,
        470,
        480,
        490,
        500
    };
    [HideInInspector]
    public bool m_SynthesisCategorySelectAll = true;
    [HideInInspector]
    public bool m_SynthesisThemeSelectAll = true;

    /// <summary>
    /// Run sets these when it shows a tab. UpdateNewItemInfo reads them on dismiss, so "new" marks
    /// are cleared only for tabs viewed during this open, and then resets them.
    /// </summary>
    [HideInInspector]
    private bool isOpenedChefCategory = false;
    [HideInInspector]
    private bool isOpenedRecipeCategory = false;
    [HideInInspector]
    private bool isOpenedSynthesisCategory = false;

    private ChefSortCategoryPanel m_ChefSortCategoryPanel;
    /// <summary>
    /// Created lazily on first access, so even the dismiss path can instantiate it. Create returns
    /// null when the prefab or component is missing, and bPreventPanelInstantiate stops creation,
    /// so callers may get null.
    /// </summary>
    public ChefSortCategoryPanel ChefSortCategoryPanel
    {
        get
        {

            if (null == m_ChefSortCategoryPanel && !bPreventPanelInstantiate)
            {
                m_ChefSortCategoryPanel = Create<ChefSortCategoryPanel>("Panel_SortChefCategory");
            }
            return m_ChefSortCategoryPanel;
        }
    }
    private CollectionRewardPanel m_CollectionRewardPanel;
    /// <summary>
    /// Same lazy pattern as ChefSortCategoryPanel; OnCompleteCollectionRewardInfo is its only user
    /// here.
    /// </summary>
    public CollectionRewardPanel CollectionRewardPanel
    {
        get
        {

            if (null == m_CollectionRewardPanel && !bPreventPanelInstantiate)
            {
                m_CollectionRewardPanel = Create<CollectionRewardPanel>("Panel_CollectionReward");
            }
            return m_CollectionRewardPanel;
        }
    }

    /// <summary>
    /// Tab that Run builds. OnChangeCategory changes it, and it survives between opens, so the
    /// panel reopens on the last tab.
    /// </summary>
    public TAB_CATEGORY CategoryType { get; set; }

    /// <summary>
    /// Holds one scroll ratio per toggle. In this class the value 2f marks a tab whose filtered
    /// list came out empty, and that mark is never overwritten by a saved position.
    /// </summary>
    private ScrollPosBuffer scrollPos = new ScrollPosBuffer();
    /// <summary>
    /// Makes base.onStartBringIn run only once per open, from the first Run after bring-in begins;
    /// reset on bring-in start and on dismiss end.
    /// </summary>
    private bool Is_Open = false;
    /// <summary>
    /// Keeps the reopened tab's saved ratio across the forced tab invoke, because OnChangeCategory
    /// writes the live scroll ratio into the same slot before Run.
    /// </summary>
    private float firstOpenTabPosition = 0;
    public override void Awake()
    {
        base.Awake();
        CategoryType = TAB_CATEGORY.Chef;
    }

    protected override void Initialize()
    {
        base.Initialize();

        // Passes the toggle count and a starting ratio of 1.0 when the scroll view is vertical,
        // else 0.
        scrollPos.Create(CategoryToggleGroup.m_Toggles.Count(), ScrollRect.ScrollRect.vertical ? 1.0f : 0);
        InitailizeFixedText();
        // Both theme lists are rebuilt with the same ids: every theme in the table except id 0 and
        // the fixed ids listed in the condition.
        m_RecipeThemeIDs.Clear();
        m_SynthesisThemeIDs.Clear();
        List<RecipeThemeData> dataList = Single.Table.GetRecipeThemeList();
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].Id != 0 && dataList[i].Id != 230 && dataList[i].Id != 240 && dataList[i].Id != 270 && dataList[i].Id != 280 && dataList[i].Id != 300 && dataList[i].Id != 310)
            {
                m_RecipeThemeIDs.Add(dataList[i].Id);
                m_SynthesisThemeIDs.Add(dataList[i].Id);
            }
        }
    }
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
    }

    protected override void onStartBringIn()
    {
        // The base bring-in is not called here; Run calls it once the list is built, so the panel
        // animates in with its content ready.
        StartCoroutine(CoonStartBringIn());
    }

    private IEnumerator CoonStartBringIn()
    {
        // Cleared so the Run triggered below starts the base bring-in.
        Is_Open = false;

        yield return null;
        // The scroll view stays disabled until onEndedBringIn, so it is hidden while being filled.
        this.ScrollRect.SetEnable(false);
        yield return null;

        // Added on each bring-in and removed in onStartDismiss, so repeated opens do not stack
        // handlers.
        CategoryToggleGroup.onValueChanged.AddListener(OnChangeCategory);
        CategoryToggleGroup.SetVisible(true);

        // Read before CompulsionInvoke, because the resulting OnChangeCategory saves the current
        // (disabled) scroll ratio over this slot.
        firstOpenTabPosition = scrollPos.GetValue((int)CategoryType);
        yield return null;
        // Selects the stored tab, which leads to OnChangeCategory and Run to build the list and
        // start the base bring-in.
        CategoryToggleGroup.CompulsionInvoke((int)CategoryType);
    }

    protected override void onEndedBringIn()
    {
        // Popped again in onEndedDismiss.
        Cook2StateManager.Instance.PushState(Cook2State.Res_CollectionPanel);
        this.ScrollRect.SetEnable(true);
        base.onEndedBringIn();
        // Puts back the ratio captured before the forced tab invoke, then moves the view to it.
        scrollPos.SetValue((int)CategoryType, firstOpenTabPosition);
        this.ScrollRect.MoveScrollRatio(scrollPos.GetValue((int)CategoryType));
    }

    protected override void onStartDismiss()
    {
        // Listeners are removed before the base dismiss. The current tab's scroll ratio is saved
        // so the next open can restore it.
        CategoryToggleGroup.onValueChanged.RemoveListener(OnChangeCategory);
        CategoryButton.RemoveAllEventListener();
        RewardButton.RemoveAllEventListener();
        // Reading this property here can create the sort panel if it was never opened.
        this.ChefSortCategoryPanel.RemoveAllEventListener();
        UpdateNewItemInfo();
        scrollPos.SaveScrollPos((int)CategoryType, ScrollRect);

        base.onStartDismiss();
    }

    protected override void onEndedDismiss()
    {
        Is_Open = false;
        base.onEndedDismiss();
        Cook2StateManager.Instance.PopState();
        // Set so the getter returns only an existing sort panel instead of creating one just to
        // close it; cleared right after.
        bPreventPanelInstantiate = true;
        if(ChefSortCategoryPanel != null)
        {
            this.ChefSortCategoryPanel.ForcedClose(true);
        }
        bPreventPanelInstantiate = false;
    }

    /// <summary>
    /// For each visited tab, clears IsNew in memory and sets the stored pref to 0. A pref is
    /// written only when its key already exists, so no new keys are created.
    /// </summary>
    private void UpdateNewItemInfo()
    {
        if (isOpenedChefCategory)
        {
            foreach (CCharacterInfo data in Single.User.CollectionChefs.Values)
            {
                data.IsNew = false;
                if (CKPlayerPrefs.HasKey("Collection_Chef_" + data.CharacterID.ToString()) == true)
                {
                    CKPlayerPrefs.SetInt("Collection_Chef_" + data.CharacterID.ToString(), 0);
                }
            }
        }
        if (isOpenedRecipeCategory)
        {
            foreach (RecipeData data in Single.User.CollectionRecipes.Values)
            {
                data.IsNew = false;
                if (CKPlayerPrefs.HasKey("Collection_Recipe_" + data.id.ToString()) == true)
                {
                    CKPlayerPrefs.SetInt("Collection_Recipe_" + data.id.ToString(), 0);
                }
            }
        }
        if (isOpenedSynthesisCategory)
        {
            foreach (RecipeData data in Single.User.CollectionSynthesisRecipes.Values)
            {
                data.IsNew = false;
                if (CKPlayerPrefs.HasKey("Collection_Recipe_" + data.id.ToString()) == true)
                {
                    CKPlayerPrefs.SetInt("Collection_Recipe_" + data.id.ToString(), 0);
                }
            }
        }
        // Reset so the next open tracks visits from scratch.
        this.isOpenedChefCategory = this.isOpenedRecipeCategory = this.isOpenedSynthesisCategory = false;
    }

    private void InitailizeFixedText()
    {
        // Needs at least three toggles; labels them in enum order.
        CategoryToggleGroup.m_Toggles[0].text = Single.Table.GetString(CHEF_TEXT_MESSAGE);
        CategoryToggleGroup.m_Toggles[1].text = Single.Table.GetString(RECIPE_TEXT_MESSAGE);
        CategoryToggleGroup.m_Toggles[2].text = Single.Table.GetString(SYNTHESIS_RECIPE_TEXT_MESSAGE);
    }
    private int GetRetentionCount(List<CollectionData> list)
    {
        int retentionCount = 0;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Retention == true)
                retentionCount += 1;
        }
        return retentionCount;
    }
    /// <summary>
    /// Synthesis hides the indicator and ignores the counts. The other tabs show their title and
    /// "retained / total": retentionCount 3 and totalCount 10 give "3 / 10".
    /// </summary>
    private void SetRewardIndicator(TAB_CATEGORY category, int retentionCount, int totalCount)
    {
        if (category == TAB_CATEGORY.Synthesis)
        {
            RewardIndicator.SetActive(false);
            return;
        }
        RewardIndicator.SetActive(true);
        switch (category)
        {
            case TAB_CATEGORY.Chef:
                RewardTitleText.text = Single.Table.GetString(CHEF_RETENTION_TEXT_MESSAGE);
                break;
            case TAB_CATEGORY.Recipe:
                RewardTitleText.text = Single.Table.GetString(RECIPE_RETENTION_TEXT_MESSAGE);
                break;
        }
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(retentionCount);
        stringBuilder.Append(" / ");
        stringBuilder.Append(totalCount);
        RewardCountText.text = stringBuilder.ToString();
    }

    private void OnChangeCategory(int groupIndex)
    {
        // The loading panel opened here is closed at the end of Run.
        Single.UIGlobal.OpenLoadingPanel();
        // The outgoing tab's ratio is saved unless the tab is marked empty (2f), so the empty mark
        // stays until Run replaces it.
        if (scrollPos.GetValue((int)CategoryType) != 2f)
        {
            scrollPos.SaveScrollPos((int)CategoryType, ScrollRect);
        }
        // The toggle index is cast straight to the enum, so indices past 2 match no case in Run.
        CategoryType = (TAB_CATEGORY)groupIndex;
        StartCoroutine(Run());
    }

    /// <summary>
    /// Run has a single yield, after all the work, so the whole body runs inside the StartCoroutine
    /// call in the same frame.
    /// </summary>
    private IEnumerator Run()
    {
        switch (CategoryType)
        {
            case TAB_CATEGORY.Chef:
                isOpenedChefCategory = true;
                CategoryType = TAB_CATEGORY.Chef;
                {
                    // The chef list is filtered by the sort panel's own settings; reading the
                    // property may create that panel.
                    List<CCharacterInfo> list = Single.User.CollectionChefs.Select(v => v.Value).ToList();
                    list = this.ChefSortCategoryPanel.Filter(list);
                    // An empty list marks the slot with 2f. A list that is no longer empty after
                    // being marked starts at ratio 1f instead of the mark: for example, a slot
                    // holding 2f with 4 chefs now listed becomes 1f.
                    if (list == null || list.Count <= 0)
                    {
                        scrollPos.SetValue((int)CategoryType, 2f);
                    }
                    else if (scrollPos.GetValue((int)CategoryType) == 2f)
                    {
                        scrollPos.SetValue((int)CategoryType, 1f);
                    }
                    // The first callback fully rebuilds a card (Release, then Initialize with a
                    // new chef controller); the second only swaps the model on the card's existing
                    // controller. Both call Notify to refresh the view.
                    ScrollRect.Initialize<CCharacterInfo>(scrollPos.GetValue((int)CategoryType), list,
                        (RectTransform card, object data) =>
                        {
                            CollectionView_MiniCard miniCard = card.GetComponent<CollectionView_MiniCard>();
                            miniCard.Release();
                            miniCard.Initialize(data as CCharacterInfo, new CollectionController_ChefMiniCard());
                            miniCard.controller.Notify();
                        },
                        (RectTransform card, object data) =>
                        {
                            CollectionView_MiniCard miniCard = card.GetComponent<CollectionView_MiniCard>();
                            miniCard.SetModel(data as CCharacterInfo);
                            miniCard.controller.Notify();
                        });
                    // Counts chefs with RetentionIndex above -1 as retained out of the filtered
                    // total, so the counter follows the current filter.
                    SetRewardIndicator(TAB_CATEGORY.Chef, list.Where(v=>v.RetentionIndex > -1).ToList().Count, list.Count);
                }
                // Listeners are removed before adding, so switching tabs never leaves two handlers
                // on a button.
                CategoryButton.RemoveAllEventListener();
                CategoryButton.AddEventListener("selected", OnSortChefCategoryCallback);
                RewardButton.RemoveAllEventListener();
                RewardButton.AddEventListener("selected", OnChefRewardCallback);
                break;
            case TAB_CATEGORY.Recipe:
                isOpenedRecipeCategory = true;
                CategoryType = TAB_CATEGORY.Recipe;
                {
                    List<RecipeData> list = Single.User.CollectionRecipes.Select(v => v.Value).ToList();
                    // The recipe tab filters with its own flags, theme list and retention sort.
                    list = Filter(list, m_RecipeMainCategoryFlag, m_RecipeFoodCategoryFlag, m_RecipeThemeIDs, m_RecipeRetentionSort);
                    if (list == null || list.Count <= 0)
                    {
                        scrollPos.SetValue((int)CategoryType, 2f);
                    }
                    else if (scrollPos.GetValue((int)CategoryType) == 2f)
                    {
                        scrollPos.SetValue((int)CategoryType, 1f);
                    }
                    // Same two-callback pattern as the chef tab, with a recipe controller.
                    ScrollRect.Initialize<RecipeData>(scrollPos.GetValue((int)CategoryType), list,
                        (RectTransform card, object data) =>
                        {
                            CollectionView_MiniCard miniCard = card.GetComponent<CollectionView_MiniCard>();
                            miniCard.Release();
                            miniCard.Initialize(data as RecipeData, new CollectionController_RecipeMiniCard());
                            miniCard.controller.Notify();
                        },
                        (RectTransform card, object data) =>
                        {
                            CollectionView_MiniCard miniCard = card.GetComponent<CollectionView_MiniCard>();
                            miniCard.SetModel(data as RecipeData);
                            miniCard.controller.Notify();
                        });
                    SetRewardIndicator(TAB_CATEGORY.Recipe, list.Where(v => v.RetentionIndex > -1).ToList().Count, list.Count);
                }
                CategoryButton.RemoveAllEventListener();
                CategoryButton.AddEventListener("selected", OnSortRecipeCategoryCallback);
                RewardButton.RemoveAllEventListener();
                RewardButton.AddEventListener("selected", OnRecipeRewardCallback);
                break;
            case TAB_CATEGORY.Synthesis:
                isOpenedSynthesisCategory = true;
                CategoryType = TAB_CATEGORY.Synthesis;
                {
                    List<RecipeData> list = Single.User.CollectionSynthesisRecipes.Select(v => v.Value).ToList();
                    // Synthesis filters with its own state, kept separately from the recipe tab.
                    list = Filter(list, m_SynthesisMainCategoryFalg, m_SynthesisFoodCategoryFlag, m_SynthesisThemeIDs, m_SynthesisRetentionSort);
                    if (list == null || list.Count <= 0)
                    {
                        scrollPos.SetValue((int)CategoryType, 2f);
                    }
                    else if (scrollPos.GetValue((int)CategoryType) == 2f)
                    {
                        scrollPos.SetValue((int)CategoryType, 1f);
                    }
                    ScrollRect.Initialize<RecipeData>(scrollPos.GetValue((int)CategoryType), list,
                        (RectTransform card, object data) =>
                        {
                            CollectionView_MiniCard miniCard = card.GetComponent<CollectionView_MiniCard>();
                            miniCard.Release();
                            // Uses the synthesis controller on the same mini card view.
                            miniCard.Initialize(data as RecipeData, new CollectionController_SynthesisMiniCard());
                            miniCard.controller.Notify();
                        },
                        (RectTransform card, object data) =>
                        {
                            CollectionView_MiniCard miniCard = card.GetComponent<CollectionView_MiniCard>();
                            miniCard.SetModel(data as RecipeData);
                            miniCard.controller.Notify();
                        });
                    // Counts are zero because the synthesis tab hides the reward indicator.
                    SetRewardIndicator(TAB_CATEGORY.Synthesis, 0, 0);
                }
                // Only the category button is rewired here; RewardButton keeps whatever listener
                // the previous tab set.
                CategoryButton.RemoveAllEventListener();
                CategoryButton.AddEventListener("selected", OnSortSynthesisRecipeCategoryCallback);
                break;
        }
        // The loading panel closes before the base bring-in starts, so the panel animates in after
        // the list exists.
        CategoryButton.SetEnable(true);
        Single.UIGlobal.CloseLoadingPanel();
        // The base bring-in runs only on the first Run after CoonStartBringIn cleared Is_Open;
        // later tab switches and filter changes skip it.
        if (Is_Open == false)
        {
            Is_Open = true;
            base.onStartBringIn();
        }
        yield return null;
    }

    /// <summary>
    /// Remembers the content position, forces tab index 2 (Synthesis), then sets the content's y 1
    /// unit above the remembered value.
    /// </summary>
    public void OnFixedResizeContents()
    {
        Vector2 position = ScrollRect.ContentTransform.anchoredPosition;
        CategoryToggleGroup.CompulsionInvoke(2);
        ScrollRect.ContentTransform.anchoredPosition = new Vector2(position.x, position.y + 1.0f);
    }

    /// <summary>
    /// Keeps entries that pass all three category and theme tests, ordered by id. With sort on,
    /// retained entries (RetentionIndex above -1) come first by RetentionIndex descending, then the
    /// rest by id. For example, ids 3(-1), 5(2), 7(-1), 9(4) give 9, 5, 3, 7.
    /// </summary>
    private List<RecipeData> Filter(List<RecipeData> list, int mainCategoryFlag, int foodCategoryFlag, List<uint> themeIDs, bool sort)
    {
        List<RecipeData> temp1 = list.Where(v => v.HasCategory(mainCategoryFlag) && v.HasFoodCategory(foodCategoryFlag) && v.HasTheme(themeIDs)).OrderBy(v => v.id).ToList();
        if (sort == false)
            return temp1;
        else
        {
            List<RecipeData> temp2 = temp1.Where(v => v.RetentionIndex > -1).OrderByDescending(v => v.RetentionIndex).ToList();
            List<RecipeData> temp3 = temp1.Where(v => v.RetentionIndex <= -1).OrderBy(v => v.id).ToList();
            return temp2.Concat(temp3).ToList();
        }
    }

    private void OnSortChefCategoryCallback(BaseEvent _event)
    {
        // Ignores events whose target has no DispatcherObject.
        DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (dispatcher == null)
        {
            return;
        }
        // Clears earlier listeners so confirm reaches OnSortChefCallback only once.
        this.ChefSortCategoryPanel.RemoveAllEventListener();
        this.ChefSortCategoryPanel.AddEventListener("confirm", OnSortChefCallback);
        this.ChefSortCategoryPanel.BringIn(null);
    }

    private void OnSortRecipeCategoryCallback(BaseEvent _event)
    {
        // Seeds the filtering popup with the current recipe state. The controller gets two
        // callbacks: one applies the filter and rebuilds, the other only stores the select-all and
        // sort flags.
        Single.UIPanel.OpenPopup<AcademyView_RecipeFilteringWindow>((window) =>
        {
            window.SetController<RecipeController_CollectionFilteringWindow>(new RecipeController_CollectionFilteringWindow(OnConfirm_RecipeFiltering, OnConfirm_RecipeThemeSelectAll));
            window.SetMainCategoryFlag(m_RecipeMainCategoryFlag);
            window.SetFoodCategoryFlag(m_RecipeFoodCategoryFlag);
            window.SetThemeIds(m_RecipeThemeIDs);
            window.SetCategorySelectAll(m_RecipeCategorySelectAll);
            window.SetRetentionSort(m_RecipeRetentionSort);
            window.SetThemeSelectAll(m_RecipeThemeSelectAll);
        }, null);
    }
    /// <summary>
    /// Theme ids are copied into the panel's own list instead of keeping the caller's list. The
    /// scroll save and Run follow the same rules as a tab change, rebuilding whatever tab
    /// CategoryType holds.
    /// </summary>
    private void OnConfirm_RecipeFiltering(int mainCategoryFlag, int foodCategoryFlag, List<uint> themeIDs)
    {
        m_RecipeMainCategoryFlag = mainCategoryFlag;
        m_RecipeFoodCategoryFlag = foodCategoryFlag;
        m_RecipeThemeIDs.Clear();
        for(int i=0;i<themeIDs.Count;i++)
        {
            m_RecipeThemeIDs.Add(themeIDs[i]);
        }
        Single.UIGlobal.OpenLoadingPanel();
        if (scrollPos.GetValue((int)CategoryType) != 2f)
        {
            scrollPos.SaveScrollPos((int)CategoryType, ScrollRect);
        }
        StartCoroutine(Run());
    }
    /// <summary>
    /// Only stores the flags; m_RecipeRetentionSort takes effect on the next Run through Filter.
    /// </summary>
    private void OnConfirm_RecipeThemeSelectAll(bool categorySelectAll, bool retentionSort, bool themeSelectAll)
    {
        m_RecipeCategorySelectAll = categorySelectAll;
        m_RecipeRetentionSort = retentionSort;
        m_RecipeThemeSelectAll = themeSelectAll;
    }
    private void OnSortSynthesisRecipeCategoryCallback(BaseEvent _event)
    {
        Single.UIPanel.OpenPopup<AcademyView_RecipeFilteringWindow>((window) =>
        {
            window.SetController<RecipeController_CollectionFilteringWindow>(new RecipeController_CollectionFilteringWindow(OnConfirm_SynthesisFiltering, OnConfirm_SynthesisThemeSelectAll));
            window.SetMainCategoryFlag(m_SynthesisMainCategoryFalg);
            window.SetFoodCategoryFlag(m_SynthesisFoodCategoryFlag);
            window.SetThemeIds(m_SynthesisThemeIDs);
            window.SetCategorySelectAll(m_SynthesisCategorySelectAll);
            window.SetRetentionSort(m_SynthesisRetentionSort);
            window.SetThemeSelectAll(m_SynthesisThemeSelectAll);
        }, null); 
    }
    /// <summary>
    /// Synthesis counterpart of OnConfirm_RecipeFiltering, writing only the synthesis filter state.
    /// </summary>
    private void OnConfirm_SynthesisFiltering(int mainCategoryFlag, int foodCategoryFlag, List<uint> themeIDs)
    {
        m_SynthesisMainCategoryFalg = mainCategoryFlag;
        m_SynthesisFoodCategoryFlag = foodCategoryFlag;
        m_SynthesisThemeIDs.Clear();
        for(int i=0;i<themeIDs.Count;i++)
        {
            m_SynthesisThemeIDs.Add(themeIDs[i]);
        }
        Single.UIGlobal.OpenLoadingPanel();
        if (scrollPos.GetValue((int)CategoryType) != 2f)
        {
            scrollPos.SaveScrollPos((int)CategoryType, ScrollRect);
        }
        StartCoroutine(Run());
    }
    private void OnConfirm_SynthesisThemeSelectAll(bool categorySelectAll, bool retentionSort, bool themeSelectAll)
    {
        m_SynthesisCategorySelectAll = categorySelectAll;
        m_SynthesisRetentionSort = retentionSort;
        m_SynthesisThemeSelectAll = themeSelectAll;
    }
    /// <summary>
    /// After the sort panel confirms, saves the scroll ratio unless marked empty, closes the panel
    /// and forces tab 0. That goes through OnChangeCategory and Run again, so the new chef filter
    /// is applied.
    /// </summary>
    private void OnSortChefCallback(BaseEvent _event)
    {
        DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (dispatcher == null)
        {
            return;
        }
        if (scrollPos.GetValue((int)CategoryType) != 2f)
        {
            scrollPos.SaveScrollPos((int)CategoryType, ScrollRect);
        }
        this.ChefSortCategoryPanel.RemoveAllEventListener();
        this.ChefSortCategoryPanel.Dismiss();
        CategoryToggleGroup.CompulsionInvoke(0);
    }
    /// <summary>
    /// The chef and recipe reward handlers do the same thing. The loading panel opened here is
    /// closed in OnCompleteCollectionRewardInfo, and the tab is sent as the collection type by
    /// CheckCollectionRewardInfo.
    /// </summary>
    private void OnChefRewardCallback(BaseEvent _event)
    {
        DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (dispatcher == null)
        {
            return;
        }
        Single.GameScene.RequestServing(false);
        Single.UIGlobal.OpenLoadingPanel();
        StartCoroutine(CheckCollectionRewardInfo());
    }
    private void OnRecipeRewardCallback(BaseEvent _event)
    {
        DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (dispatcher == null)
        {
            return;
        }
        Single.GameScene.RequestServing(false);

        Single.UIGlobal.OpenLoadingPanel();
        StartCoroutine(CheckCollectionRewardInfo());
    }

    /// <summary>
    /// Waits frame by frame until no server sends are pending, then registers the completion
    /// listener and sends the request with CategoryType as an int.
    /// </summary>
    private IEnumerator CheckCollectionRewardInfo()
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", OnCompleteCollectionRewardInfo);
            Single.Web.RequestCollectionRewardInfo(Single.Web.GetProtocolSeq(), (int)CategoryType);
        }
    }

    private void OnCompleteCollectionRewardInfo(BaseEvent _event)
    {
        // The loading panel closes on every path. The listener is removed on both the failure and
        // success paths, so one request gets one handling.
        Single.UIGlobal.CloseLoadingPanel();
        string rewardString = Single.Web.GetStringResultData(PROTODEF.GetCollectionSlotRward);
        GameProtocol.Res_GetCollectionSlotRward rewardData = GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetCollectionSlotRward>(rewardString);
        // A null packet, a nonzero Result or an empty response string changes no state.
        if (rewardData == null || rewardData.Result != 0 || string.IsNullOrEmpty(rewardString))
        {
            Single.Web.RemoveEventListener("common web complete", OnCompleteCollectionRewardInfo);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", OnCompleteCollectionRewardInfo);
        // Drops the granted slot from the local history, applies the ruby total, then opens the
        // reward panel with the first new goods entry.
        RemoveRewardList((Cook2Network.CollectionType)rewardData.CollectionType, rewardData.Slot);
        SetReward(rewardData.TotalGoodsList);
        CollectionRewardPanel.Open(rewardData.NewGoodsList[0]);
    }

    /// <summary>
    /// Finds the first history entry equal to the slot, records it as the last reward index and
    /// removes that value. At most one entry is removed, and nothing changes when the slot is
    /// absent or the type matches neither case.
    /// </summary>
    private void RemoveRewardList(Cook2Network.CollectionType type, int resultSlot)
    {
        switch (type)
        {
            case Cook2Network.CollectionType.Chef:
                for (int i = 0; i < Single.User.CollectionChefRewardHistory.Count; i++)
                {
                    if (Single.User.CollectionChefRewardHistory[i] == resultSlot)
                    {
                        Single.User.LastCollectionChefRewardIndex = resultSlot;
                        Single.User.CollectionChefRewardHistory.Remove(Single.User.CollectionChefRewardHistory[i]);
                        return;
                    }
                }
                break;
            case Cook2Network.CollectionType.Recipe:
                for (int i = 0; i < Single.User.CollectionRecipeRewardHistory.Count; i++)
                {
                    if (Single.User.CollectionRecipeRewardHistory[i] == resultSlot)
                    {
                        Single.User.LastCollectionRecipeRewardIndex = resultSlot;
                        Single.User.CollectionRecipeRewardHistory.Remove(Single.User.CollectionRecipeRewardHistory[i]);
                        return;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Only the first entry is read. An entry of type 1 sets Ruby to the server's total. A rise,
    /// such as 100 to 130, adds 30 to FreeRuby and reports it through AppsFlyer; a drop or no
    /// change only sets Ruby.
    /// </summary>
    private void SetReward(List<GameProtocol.NTotalGoods> totalGoodList)
    {
        if (totalGoodList == null)
        {
            return;
        }
        int beforeRuby = Single.User.Ruby;
        if(totalGoodList[0].GoodsType == 1)
        {
            Single.User.Ruby = totalGoodList[0].Resource;
            int value = Single.User.Ruby - beforeRuby;
            if (value > 0)
            {
                Single.User.FreeRuby += value;
                if (AppsFlyerManager.Instance != null)
                {
                    AppsFlyerManager.Instance.MeasureGetFreeRuby(value, "af_collection");
                }
            }
        }
        
    }

    /// <summary>
    /// Loads the named prefab through Single.Resource and takes its T component. On either failure
    /// it logs (when m_ShowLog is on) and returns null.
    /// </summary>
    private T Create<T>(string strPrefabName) where T : CKMonoBehaviour
    {
        GameObject kInstance = Single.Resource.GetGameObject(strPrefabName);
        if (null == kInstance)
        {
            if (SelectServerSetting.m_ShowLog == true)
            {
                Debug.LogError("UI Panel - Create GameObject Failed!!!! - " + strPrefabName);
            }
            return default(T);
        }

        T kT = CKGameObject.GetComponent<T>(kInstance);
        if (null == kT)
        {
            if (SelectServerSetting.m_ShowLog == true)
            {
                Debug.LogError("UI Panel - Get Component Failed!!!!");
            }
            return default(T);
        }
        // Runs the explicit awake before parenting, then places the panel under this one, active,
        // at zero local position and unit scale.
        kT.OnAwakeToExplicit();
        kT.transform.SetParent(this.transform);
        kT.SetActive(true);
        kT.SetLocalPosition(Vector3.zero);
        kT.SetLocalScale(Vector3.one);
        return kT;
    }
}
