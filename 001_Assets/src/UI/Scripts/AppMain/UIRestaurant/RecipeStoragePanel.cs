using GameProtocol;
using Cook2;
using Cook2.Town;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;
using Cook2Network;
using UniLinq;

public class RecipeStoragePanel : BasePanel
{
	/// <summary>
	/// Table string IDs for the long-press balloons; onLongPressBtn reads entry i for the i-th icon
	/// toggle button, so this array must have an entry for each button that can raise "longpress".
	/// </summary>
	public uint[] StringInfo = new uint[5]{ 5010041,
											5010043,
											5010044,
											5010045,
											5010050 };

	[System.Serializable]
	public class BALLOON_POPUP
	{
		public Image Image_Balloon;
		public Text Text_Balloon;
	}

	/// <summary>
	/// The values are cast to int and passed to Sort, which tests only the sign: a positive value
	/// means ascending.
	/// </summary>
	public enum SortASCType : int
	{
		Ascending = 1,
		Descending = -1,
	}

    /// <summary>
    /// Initialize hides entries 0 to 3 by fixed index, so at least four entries are required;
    /// dismissal and icon-sort changes hide every entry.
    /// </summary>
    public BALLOON_POPUP[] m_BalloonPopup;
    /// <summary>
    /// Balloon shown by the latest long press; HideBalloon and BalloonDismiss act on it.
    /// </summary>
    private Image selectedBalloon;
    const uint LACK_COIN_TEXT_MESSAGE   = 1010007;

	const int SELECT_DUPLICATION_TEXT = 5050015;
	/// <summary>
	/// Labels written once into StoragePushText and InventoryPushText during Initialize.
	/// </summary>
	const int SELECT_PUSH_STORAGE_TEXT = 5050013;
	const int SELECT_PUSH_INVENTORY_TEXT = 5050014;

	/// <summary>
	/// Slots added to the current storage count when pricing an expansion: price =
	/// (CountRecipeStorage + 10) * m_Price. With 50 slots and a unit price of 20 this is (50 + 10)
	/// * 20 = 1200 coins.
	/// </summary>
	public const int INCREASE_STORAGE_UNIT = 10;
	public const int INCREASE_STORAGE_MULTIPLY_UNIT = 100;

	#region MESSAGE
	/// <summary>
	/// Table string IDs for move dialogs. The single-recipe variants take the recipe's name as
	/// parameter; the plural variants take the selection count as text.
	/// </summary>
	const int PUSH_STORAGE_RECIPE_MESSAGE				= 5050000;
	const int PUSH_STORAGE_RECIPES_MESSAGE				= 5050002;
	const int SUCCESS_PUSH_STORAGE_RECIPE_MESSAGE		= 5050001;
	const int SUCCESS_PUSH_STORAGE_RECIPES_MESSAGE		= 5050003;
	/// <summary>
	/// Shown when adding the selection would push storage past its slot count.
	/// </summary>
	const int FAILED_PUSH_STORAGE_RECIPE_MESSAGE		= 5050010;

	const int PUSH_INVENTORY_RECIPE_MESSAGE				= 5050004;
	const int PUSH_INVENTORY_RECIPES_MESSAGE			= 5050006;
	const int SUCCESS_PUSH_INVENTORY_RECIPE_MESSAGE		= 5050005;
	const int SUCCESS_PUSH_INVENTORY_RECIPES_MESSAGE	= 5050007;
	/// <summary>
	/// Shown when adding the selection would push the inventory past its slot count.
	/// </summary>
	const int FAILED_PUSH_INVENTORY_RECIPE_MESSAGE		= 5050011;

	/// <summary>
	/// Offered when the inventory indicator is tapped while inventory slots are below the table's
	/// limit.
	/// </summary>
	const int GO_ITEM_SHOP_MESSAGE						= 5010000;
	const int INCREASE_STORAGE_MESSAGE                  = 5050008;
	const int SUCCESS_INCREASE_STORAGE_MESSAGE          = 5050009;
	/// <summary>
	/// Shown when the storage slot count has reached the table's limit.
	/// </summary>
	const int MAX_INCREASE_STORAGE_MESSAGE              = 5050012;
	#endregion

	// Components
	public ToggleButtonGroup	ContainerToggleGroup;
	/// <summary>
	/// Label text set in Initialize from SELECT_PUSH_STORAGE_TEXT.
	/// </summary>
	public Text					StoragePushText;
	public Text					InventoryPushText;
	/// <summary>
	/// Its selected index is cast straight to SortCategoryType, so button order must match the
	/// enum's order.
	/// </summary>
	public ToggleButtonGroup	IconToggleGroup;
	public BaseUIButton			AscendingButton;
	public BaseUIButton			DescendingButton;
	/// <summary>
	/// Enters multi-select mode; SetData swaps its "selected" listener to the handler for the
	/// current container.
	/// </summary>
	public BaseUIButton			DuplicatioButton;
	/// <summary>
	/// Submits the multi-select selection; visible only while multi-select mode is shown.
	/// </summary>
	public BaseUIButton			DecisionButton;
	public BaseUIButton			CategoryButton;
	// Indicator
	public IncreaseRecipeIndicator InventoryIndicator;
	/// <summary>
	/// Both indicators are registered at bring-in and unregistered at dismissal; a tap on either
	/// goes to OnSelectedIndicator.
	/// </summary>
	public IncreaseStorageIndicator StorageIndicator;
	// Scroll view
	public UGUIScrollView	ScrollView;
	/// <summary>
	/// Shown when the current page has no recipes, hidden otherwise.
	/// </summary>
	public GameObject		m_ObjectBaloon;

	/// <summary>
	/// Page labels, rewritten by RefreshInventory and RefreshStorage on every refresh.
	/// </summary>
	public Text				m_CurrentPageCount;
	public Text				m_MaxPageCount;

	/// <summary>
	/// Flag values handed to HasCategory and HasFoodCategory in Filter; OnConfirm_Filtering
	/// replaces both.
	/// </summary>
	public int m_MainCategoryFlag = 14;
	public int m_FoodCategoryFlag = 126;
	/// <summary>
	/// The literal IDs only apply until Initialize, which replaces them with the non-zero IDs from
	/// the theme table.
	/// </summary>
	List<uint> m_ThemeIDs = new List<uint>
    { 
        10, 20, 30, 40, 50, 60, 70, 80, 90, 100,
        110, 120, 130, 140, 150, 160, 170, 180, 190, 200,
        210, 220, 230, 240, 250, 260, 270, 280, 290, 300,
        310, 320, 330, 340, 350, 360, 370, 380, 390, 400,
        410, 420, 430, 440, 450, 460, 470, 480, 490, 500
    };

	/// <summary>
	/// Recipes chosen for the next move, keyed by recipe UID. Each entry's m_bToggle is set while
	/// it is in the dictionary; single-recipe flows also place their one recipe here so both
	/// directions' request coroutines read the same collection.
	/// </summary>
	Dictionary<ulong, CUserRecipeInfo> SelectedRecipeDictionary = new Dictionary<ulong, CUserRecipeInfo>();
	/// <summary>
	/// True while cards show selection toggles; OnClick_Card then toggles selection instead of
	/// opening a move dialog.
	/// </summary>
	bool m_isShowToggle = false;

	// Logic
	SortCategoryType	CategorySortType = SortCategoryType.Date;
	SortASCType			SortDir = SortASCType.Ascending;
	/// <summary>
	/// Container currently listed. It is compared with the toggle index cast to RecipeLocation and
	/// used as a slot index into scrollPos, which has two slots.
	/// </summary>
	RecipeLocation		StorageLocationState = RecipeLocation.Inventory;
	bool				Is_Open = false;
	/// <summary>
	/// Saved scroll positions, one slot per container, created in Initialize.
	/// </summary>
	ScrollPosBuffer		scrollPos = new ScrollPosBuffer();
	/// <summary>
	/// Position taken at bring-in start and written back in onEndedBringIn just before the
	/// container dispatch, so the rebuilt list opens where it was left at the last dismissal.
	/// </summary>
	float				firstOpenTabPosition;

	public static bool bMainAndFoodCategoryAll = true;
	public static bool bThemeCategoryAll = true;

	/// <summary>
	/// One-based page numbers per container; the refresh methods clamp them, and sort, filter,
	/// container switches and dismissal reset them to 1.
	/// </summary>
	int m_CurInventoryPage = 1;
	int m_MaxInventoryPage = 1;
	int m_CurStoragePage = 1;
	int m_MaxStoragePage = 1;
	/// <summary>
	/// Recipes per page; the refresh methods derive page counts and slice bounds from it.
	/// </summary>
	const int m_UnitsPerPage = 100;

	/// <summary>
	/// Which container's multi-select mode is active; the callers that set one clear the other.
	/// SetData keeps the toggle UI only while either is set.
	/// </summary>
	bool m_InventoryDuplicateMode = false;
	bool m_StorageDuplicateMode = false;

	bool m_OpenPopup = false;

	/// <summary>
	/// Loads the theme filter, creates the scroll buffers, sets the push labels and hides the first
	/// four balloons.
	/// </summary>
	protected override void Initialize()
	{
		base.Initialize();

		// After this loop the theme filter holds every non-zero theme ID from the table.
		m_ThemeIDs.Clear();
		List<RecipeThemeData> _themeList = Single.Table.GetRecipeThemeList();
		for (int i = 0; i < _themeList.Count; i++)
        {
			if (_themeList[i].Id != 0)
            {
				m_ThemeIDs.Add(_themeList[i].Id);
			}
        }
		
		m_isShowToggle = false;
		// Two slots, one per container; the start value is 1 for a vertical scroll rect and 0
		// otherwise.
		scrollPos.Create(2, this.ScrollView.ScrollRect.vertical ? 1f : 0f);

		StoragePushText.text = Single.Table.GetString(SELECT_PUSH_STORAGE_TEXT);
		InventoryPushText.text = Single.Table.GetString(SELECT_PUSH_INVENTORY_TEXT);

		// These four fixed indices need m_BalloonPopup to have at least four entries.
		m_BalloonPopup[0].Image_Balloon.gameObject.SetActive(false);
		m_BalloonPopup[1].Image_Balloon.gameObject.SetActive(false);
		m_BalloonPopup[2].Image_Balloon.gameObject.SetActive(false);
		m_BalloonPopup[3].Image_Balloon.gameObject.SetActive(false);
	}

	/// <summary>
	/// Resets both multi-select modes and hides the empty-list marker, then defers the rest of the
	/// setup to a coroutine.
	/// </summary>
	protected override void onStartBringIn()
	{
		m_InventoryDuplicateMode = false;
		m_StorageDuplicateMode = false;

		if (m_ObjectBaloon != null)
		{
			m_ObjectBaloon.SetActive(false);
		}

		StartCoroutine(CoonStartBringIn());
	}

	IEnumerator CoonStartBringIn()
	{
		// Yields one frame, so the setup below runs on the following update rather than inside
		// onStartBringIn.
		yield return null;

		Single.UIGlobal.OpenLoadingPanel();

		// Init state
		DuplicatioButton.SetVisible(true);
		DecisionButton.SetVisible(false);
		
		// Read here and reapplied in onEndedBringIn after listeners are added.
		firstOpenTabPosition = scrollPos.GetValue((int)StorageLocationState);
		// Drops any selection left from an earlier session and resets those recipes' toggle flags.
		clearSelectedRecipeDictionary();

		// Param
		if (InventoryIndicator != null)
		{
			InventoryIndicator.Register();
		}
		if (StorageIndicator != null)
		{
			StorageIndicator.Register();
		}

		// Set Data
		Single.User.eventDataChange.Invoke(Single.User);
		Single.UIGlobal.CloseLoadingPanel();

		// The base bring-in step runs here at the end of the coroutine, after the loading panel
		// closes, not in onStartBringIn itself.
		base.onStartBringIn();
	}

	/// <summary>
	/// Pushes the panel state, adds listeners, restores the saved scroll position and dispatches
	/// the container toggle so SetData builds the first list.
	/// </summary>
	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();

		// Turn on player stack
		Cook2StateManager.Instance.PushState(Cook2State.Res_RecipeStoragePanel);

		RegistEvent();
		
		ScrollView.SetVisible(true);
		// Must come before the dispatch, because SetData passes scrollPos's value for the
		// container into ScrollView.Initialize.
		scrollPos.SetValue((int)StorageLocationState, firstOpenTabPosition);
		ContainerToggleGroup.SetSelectedOnAndDispatchEvent((int)StorageLocationState);
	}

	/// <summary>
	/// Saves the current container's scroll position, resets modes and hides balloons; pages go
	/// back to 1 while scroll positions are kept for the next open.
	/// </summary>
	protected override void onStartDismiss()
	{
		base.onStartDismiss();
		scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);

		m_InventoryDuplicateMode = false;
		m_StorageDuplicateMode = false;

		if (m_ObjectBaloon != null)
		{
			m_ObjectBaloon.SetActive(false);
		}

		// Param
		if (InventoryIndicator != null)
		{
			InventoryIndicator.UnRegister();
		}

		if (StorageIndicator != null)
		{
			StorageIndicator.UnRegister();
		}

        for (int i = 0; i < m_BalloonPopup.Length; i++)
        {
	        m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(false);
        }

		// Reopening therefore always starts on page 1 of both containers.
		m_CurInventoryPage = 1;
		m_CurStoragePage = 1;
	}

	/// <summary>
	/// UnRegistToggleEvent runs before the listeners are removed, so its container dispatch still
	/// reaches SetData once more; PopState pairs with the PushState in onEndedBringIn.
	/// </summary>
	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();
		
		UnRegistToggleEvent();
		UnRegistEvent();
		// Turn off player stack
		Cook2StateManager.Instance.PopState();
	}

	/// <summary>
	/// Listeners for the duplication and decision buttons are not added here; SetData and the mode
	/// callbacks manage them.
	/// </summary>
	void RegistEvent()
	{
		ContainerToggleGroup.AddEventListener	("change", OnChangeContainerCallback);
		IconToggleGroup.AddEventListener("change", OnIconSortCallback);
		AscendingButton.AddEventListener		("selected", OnAscendingSortCallback);
		DescendingButton.AddEventListener		("selected", OnDescendingSortCallback);
		CategoryButton.AddEventListener			("selected", OnOpenCategoryPanelCallback);
		InventoryIndicator.AddEventListener		("selected", OnSelectedIndicator);
		StorageIndicator.AddEventListener		("selected", OnSelectedIndicator);
	}

	void UnRegistEvent()
	{
		ContainerToggleGroup.RemoveAllEventListener();
		IconToggleGroup.RemoveAllEventListener();
		AscendingButton.RemoveAllEventListener();
		DescendingButton.RemoveAllEventListener();
		CategoryButton.RemoveAllEventListener();
		DuplicatioButton.RemoveAllEventListener();
		InventoryIndicator.RemoveAllEventListener();
		StorageIndicator.RemoveAllEventListener();
		// Also clears listeners registered on the panel itself.
		RemoveAllEventListener();
	}

	/// <summary>
	/// Enters multi-select: swaps the visible buttons, shows toggles on the built cards and starts
	/// with an empty selection.
	/// </summary>
	void RegistToggleEvent()
	{
		DuplicatioButton.SetVisible(false);
		DecisionButton.SetVisible(true);
		m_isShowToggle = true;
		updateToggle();
		clearSelectedRecipeDictionary();
	}

	/// <summary>
	/// Leaves multi-select and re-dispatches the container toggle, which runs SetData and rebuilds
	/// the list; it does not reset the duplicate-mode flags.
	/// </summary>
	void UnRegistToggleEvent()
	{
		m_isShowToggle = false;
		updateToggle();
		DuplicatioButton.SetVisible(true);
		DecisionButton.SetVisible(false);
		ContainerToggleGroup.SetSelectedOnAndDispatchEvent(ContainerToggleGroup.GetSelectedIndex());
	}

	/// <summary>
	/// Each recipe's m_bToggle is reset before the dictionary is emptied, so no recipe keeps a
	/// selected flag once it is out of the selection.
	/// </summary>
	void clearSelectedRecipeDictionary()
	{
		if (0 < SelectedRecipeDictionary.Count) 
		{
			foreach (KeyValuePair<ulong, CUserRecipeInfo> item in SelectedRecipeDictionary)
			{
				item.Value.m_bToggle = false;
			}
			SelectedRecipeDictionary.Clear();
		}
	}

	/// <summary>
	/// Only children carrying RecipeView_CommonCard are changed. The sub-toggle is set off when
	/// toggles are shown and on when they are hidden.
	/// </summary>
	void updateToggle()
	{
		if (ScrollView.GetChildren() != null && ScrollView.GetChildren().Count > 0)
		{
			for (int i = 0; i < ScrollView.GetChildren().Count; i++)
			{
				RectTransform target = ScrollView.GetChildren()[i];
				if (target.GetComponent<RecipeView_CommonCard>() != null)
				{
					var card = target.GetComponent<RecipeView_CommonCard>();
					if (card != null)
					{
						card.ShowToggle(this.m_isShowToggle);
						card.subSelectToggle.isOn = !m_isShowToggle;
					}
				}
			}
		}
	}

	/// <summary>
	/// Events whose target is not a DispatcherObject are ignored.
	/// </summary>
	void OnChangeContainerCallback(BaseEvent _event)
	{
		DispatcherObject target = _event.GetTarget() as DispatcherObject;
		if (target == null)
			return;
		
		SetData();
	}

	/// <summary>
	/// Central refresh. It removes every listener from the duplication button on each call so only
	/// the current container's handler is attached, resets buttons and toggle mode when no
	/// multi-select mode is active, resets modes and pages on a container switch, then builds one
	/// page and rebinds the scroll view.
	/// </summary>
	public void SetData()
	{
		DuplicatioButton.RemoveAllEventListener();

		if (!m_InventoryDuplicateMode && !m_StorageDuplicateMode)
		{
			DecisionButton.RemoveAllEventListener();
			DuplicatioButton.SetVisible(true);
			DecisionButton.SetVisible(false);
			if (m_isShowToggle)
			{
				UnRegistToggleEvent();
				clearSelectedRecipeDictionary();
			}			
		}

		// Detects a switch between containers. The save at the end of this block must run before
		// StorageLocationState is reassigned below, so the position is stored under the container
		// being left.
		if (StorageLocationState != (RecipeLocation)ContainerToggleGroup.GetSelectedIndex())
		{
			m_InventoryDuplicateMode = false;
			m_StorageDuplicateMode = false;

			m_CurInventoryPage = 1;
			m_CurStoragePage = 1;

			DecisionButton.RemoveAllEventListener();
			DuplicatioButton.SetVisible(true);
			DecisionButton.SetVisible(false);
			if (m_isShowToggle)
			{
				UnRegistToggleEvent();
				clearSelectedRecipeDictionary();
			}

			scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogFormat("diff {0} -> {1}", StorageLocationState, ContainerToggleGroup.GetSelectedIndex());
			}
		}

		// An index other than 0 or 1 keeps the previous container and attaches no duplication
		// handler.
		if(ContainerToggleGroup.GetSelectedIndex() == 0)
		{
			StorageLocationState = RecipeLocation.Inventory;

			DuplicatioButton.AddEventListener("selected", OnSelectInventoryDuplicationButtonCallback);
		}
		else if (ContainerToggleGroup.GetSelectedIndex() == 1)
		{
			StorageLocationState = RecipeLocation.Store;

			DuplicatioButton.AddEventListener("selected", OnSelectStorageDuplicationButtonCallback);
		}

        List<CUserRecipeInfo> targetContainer = new List<CUserRecipeInfo>();
        if (StorageLocationState == RecipeLocation.Inventory)
            targetContainer = RefreshInventory();
        else
            targetContainer = RefreshStorage();

		if (targetContainer != null)
		{
			// The first callback gives a card its model and a controller that sends taps to
			// OnClick_Card and presses to OnPress_Card; the second only swaps the model.
			ScrollView.Initialize<CUserRecipeInfo>(scrollPos.GetValue((int)StorageLocationState), targetContainer,
				(RectTransform card, object data) => 
				{
					var uiCard = card.GetComponent<RecipeView_CommonCard>();
					if (uiCard != null)
					{
						uiCard.Initialize(data as CUserRecipeInfo, new RecipeController_StorageCard(OnClick_Card, OnPress_Card));
						uiCard.Notify();
					}
				},
				(RectTransform card, object data) =>
				{
					var uiCard = card.GetComponent<RecipeView_CommonCard>();
					if (uiCard != null)
					{
						uiCard.SetModel(data as CUserRecipeInfo);
					}
				});

			// Empty page shows the marker object; any recipe hides it.
			if(targetContainer.Count > 0)
				m_ObjectBaloon.SetActive(false);
			else
				m_ObjectBaloon.SetActive(true);
		}
	}

    /// <summary>
    /// Filters, sorts and slices the inventory into the current page, updating the page labels as a
    /// side effect. Example: 250 matches give 250 / 100 = 2 plus one for the remainder of 50, so 3
    /// pages; page 2 covers indices 100 to 199, and page 3 starts at 200 with its end set to the
    /// count, 250.
    /// </summary>
    public List<CUserRecipeInfo> RefreshInventory()
    {
        List<CUserRecipeInfo> _returnList = new List<CUserRecipeInfo>();
        List<CUserRecipeInfo> _inventoryList = Single.User.GetRecipeInfo();

        _inventoryList = Filter(_inventoryList, m_MainCategoryFlag, m_FoodCategoryFlag, m_ThemeIDs);
        _inventoryList = Sort(_inventoryList, CategorySortType, (int)SortDir);

        // An empty result still counts as one page; start and end are then both 0 and nothing is
        // added.
        if (_inventoryList.Count == 0)
            m_MaxInventoryPage = 1;
        else
        {
            m_MaxInventoryPage = _inventoryList.Count / m_UnitsPerPage;
            if (_inventoryList.Count % m_UnitsPerPage > 0)
                m_MaxInventoryPage++;
        }

        // Clamp when page changed
        if (m_CurInventoryPage > m_MaxInventoryPage)
            m_CurInventoryPage = m_MaxInventoryPage;
        else if (m_CurInventoryPage < 1)
            m_CurInventoryPage = 1;

        int _startIndex = m_CurInventoryPage - 1;
        _startIndex *= m_UnitsPerPage;
        int _endIndex = _startIndex + (m_UnitsPerPage);

        // Last page
        if (m_CurInventoryPage >= m_MaxInventoryPage)
            _endIndex = _inventoryList.Count;

        for (int i = _startIndex; i < _endIndex; i++)
        {
            _returnList.Add(_inventoryList[i]);
        }

        m_CurrentPageCount.text = string.Format("{0}", m_CurInventoryPage);
        m_MaxPageCount.text = string.Format("{0}", m_MaxInventoryPage);

        return _returnList;
    }

    /// <summary>
    /// Same paging as RefreshInventory over storage. ToList builds a new list, so filtering and
    /// sorting leave the stored collection untouched.
    /// </summary>
    public List<CUserRecipeInfo> RefreshStorage()
    {
        List<CUserRecipeInfo> _returnList = new List<CUserRecipeInfo>();
        List<CUserRecipeInfo> _storageList = Single.User.m_pRecipeStorage.ToList();

        _storageList = Filter(_storageList, m_MainCategoryFlag, m_FoodCategoryFlag, m_ThemeIDs);
        _storageList = Sort(_storageList, CategorySortType, (int)SortDir);

        if (_storageList.Count == 0)
            m_MaxStoragePage = 1;
        else
        {
            m_MaxStoragePage = _storageList.Count / m_UnitsPerPage;
            if (_storageList.Count % m_UnitsPerPage > 0)
                m_MaxStoragePage++;
        }

        // Clamp when page changed
        if (m_CurStoragePage > m_MaxStoragePage)
            m_CurStoragePage = m_MaxStoragePage;
        else if (m_CurStoragePage < 1)
            m_CurStoragePage = 1;

        int _startIndex = m_CurStoragePage - 1;
        _startIndex *= m_UnitsPerPage;
        int _endIndex = _startIndex + (m_UnitsPerPage);

        // Last page
        if (m_CurStoragePage >= m_MaxStoragePage)
            _endIndex = _storageList.Count;

        for (int i = _startIndex; i < _endIndex; i++)
        {
            _returnList.Add(_storageList[i]);
        }

        m_CurrentPageCount.text = string.Format("{0}", m_CurStoragePage);
        m_MaxPageCount.text = string.Format("{0}", m_MaxStoragePage);

        return _returnList;
    }

    /// <summary>
    /// Keeps a recipe only if it passes the main category, food category and theme checks; returns
    /// a new list.
    /// </summary>
    public List<CUserRecipeInfo> Filter(List<CUserRecipeInfo> list, int mainCategoryFlag, int foodCategoryFlag, List<uint> themeIDs)
    {
        return list.Where(v => { return v.HasCategory(mainCategoryFlag) &&
                                                    v.HasFoodCategory(foodCategoryFlag) &&
                                                    v.HasTheme(themeIDs); }).ToList();
    }

    /// <summary>
    /// Only the sign of sortDir matters. Tie-breakers do not flip with direction: for rarity,
    /// flavor and cook time, equal keys order by recipe ID descending, then level and UID
    /// ascending. Two 3-star recipes with IDs 100 and 200 list 200 first in both directions.
    /// </summary>
    public List<CUserRecipeInfo> Sort(List<CUserRecipeInfo> list, SortCategoryType sortType, int sortDir)
	{
		switch (sortType)
		{
			case SortCategoryType.Rare:
				if (sortDir > 0)
					list = list.OrderBy(v => { return v.GetRareStar(); }).ThenByDescending(v => { return v.GetRecipeID(); })
					.ThenBy(v => { return v.m_iLevel; }).ThenBy(v => { return v.m_ulRecipeUID; }).ToList();
				else
					list = list.OrderByDescending(v => { return v.GetRareStar(); }).ThenByDescending(v => { return v.GetRecipeID(); })
						.ThenBy(v => { return v.m_iLevel; }).ThenBy(v => { return v.m_ulRecipeUID; }).ToList();
				break;
			// Date order uses the recipe UID as its key.
			case SortCategoryType.Date:
				if (sortDir > 0)
					list = list.OrderBy(v => { return v.m_ulRecipeUID; }).ThenByDescending(v => { return v.GetRecipeID(); }).ToList();
				else
					list = list.OrderByDescending(v => { return v.m_ulRecipeUID; }).ThenByDescending(v => { return v.GetRecipeID(); }).ToList();
				break;
			case SortCategoryType.Flavor:
				if (sortDir > 0)
					list = list.OrderBy(v => { return v.GetFlavor(); }).ThenByDescending(v => { return v.GetRecipeID(); })
						.ThenBy(v => { return v.m_iLevel; }).ThenBy(v => { return v.m_ulRecipeUID; }).ToList();
				else
					list = list.OrderByDescending(v => { return v.GetFlavor(); }).ThenByDescending(v => { return v.GetRecipeID(); })
						.ThenBy(v => { return v.m_iLevel; }).ThenBy(v => { return v.m_ulRecipeUID; }).ToList();
				break;
			case SortCategoryType.CookTime:
				if (sortDir > 0)
					list = list.OrderBy(v => { return v.GetCookTime(); }).ThenByDescending(v => { return v.GetRecipeID(); })
						.ThenBy(v => { return v.m_iLevel; }).ThenBy(v => { return v.m_ulRecipeUID; }).ToList();
				else
					list = list.OrderByDescending(v => { return v.GetCookTime(); }).ThenByDescending(v => { return v.GetRecipeID(); })
						.ThenBy(v => { return v.m_iLevel; }).ThenBy(v => { return v.m_ulRecipeUID; }).ToList();
				break;
			// Any other sort type orders by cook cost, with recipe ID ascending as tie-breaker.
			default:
				if (sortDir > 0)
					list = list.OrderBy(v => { return v.GetCookCost(); }).ThenBy(v => { return v.GetRecipeID(); }).ToList();
				else
					list = list.OrderByDescending(v => { return v.GetCookCost(); }).ThenBy(v => { return v.GetRecipeID(); }).ToList();
				break;
		}
		return list;
	}

	// Event
	void OnClick_Card(RecipeView_CommonCard card)
	{
		if (card == null)
			return;

		if (card.model == null)
			return;

		if (Single.Audio != null)
			Single.Audio.PlayFX("ef_ui_01", false, string.Empty);

		// Saved first because both outcomes can lead to a list rebuild.
		scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);

		ulong _recipeUID = card.model.m_ulRecipeUID;
		if (0 <= _recipeUID)
		{
			CUserRecipeInfo _contentData = null;
			switch (StorageLocationState)
			{
				// An inventory card opens the dialog that moves it into storage.
				case RecipeLocation.Inventory:
					_contentData = Single.User.GetRecipeInfoByUniqueID(_recipeUID);
					if (_contentData != null && _contentData.m_ulRecipeUID.Equals(_recipeUID))
					{
						if (m_isShowToggle)
							processToggleByContent(card, _contentData);
						else
							showMessageStoragePushRecipe(_contentData);
					}
					break;
				// A storage card opens the dialog that moves it into the inventory.
				case RecipeLocation.Store:
					_contentData = Single.User.m_pRecipeStorage.GetItem(_recipeUID);
					if (_contentData != null && _contentData.m_ulRecipeUID.Equals(_recipeUID))
					{
						if (m_isShowToggle)
							processToggleByContent(card, _contentData);
						else
							showMessageInventoryPushRecipe(_contentData);
					}
					break;
				default:
					throw new UnityException("[RecipeStoragePanel] OnClick_Card >> Error " + _recipeUID + " / " + _contentData.ToString());
			}
		}
	}

	/// <summary>
	/// A long press opens the recipe info window; closing it refreshes the card through Notify.
	/// </summary>
	void OnPress_Card(RecipeView_CommonCard card)
	{
		if (card == null)
			return;

		ulong _recipeUID = card.model.m_ulRecipeUID;
		if (0 <= _recipeUID)
		{
			CUserRecipeInfo _contentData = null;
			switch (StorageLocationState)
			{
				case RecipeLocation.Inventory:
					_contentData = Single.User.GetRecipeInfoByUniqueID(_recipeUID);

					break;
				case RecipeLocation.Store:
					_contentData = Single.User.m_pRecipeStorage.GetItem(_recipeUID);

					break;
			}

			if (_contentData != null && _contentData.m_ulRecipeUID.Equals(_recipeUID))
			{
				Single.UIPanel.OpenPopup<RecipeView_InfoWindow>(
				(RecipeView_InfoWindow window) =>
				{
					window.Release();
					window.Initialize(card.model as CUserRecipeInfo, new RecipeController_UserRecipeInfoWindow());
				},
				() =>
				{
					card.Notify();
				});
			}
		}
	}

	/// <summary>
	/// Flips the recipe's flag and its dictionary membership together. They must stay in step: a
	/// recipe in the dictionary with its flag off would make Add throw on the duplicate key.
	/// </summary>
	void processToggleByContent(RecipeView_CommonCard _card, CUserRecipeInfo _contentData)
	{
		if (null == _card || null == _contentData)
			return;

		if (_contentData.m_bToggle)
		{
			_contentData.m_bToggle = false;
			SelectedRecipeDictionary.Remove(_contentData.m_ulRecipeUID);
		}
		else
		{
			_contentData.m_bToggle = true;
			SelectedRecipeDictionary.Add(_contentData.m_ulRecipeUID, _contentData);
		}

		_card.Notify();
	}

	// Inventory To Storage
	void showMessageInventoryPushRecipe(CUserRecipeInfo _contentData)
	{
		if (null == _contentData)
			return;

		string _dialog = string.Empty;
		clearSelectedRecipeDictionary();
		SelectedRecipeDictionary.Add(_contentData.m_ulRecipeUID, _contentData);

		// Fails when held plus selected exceeds capacity: with 100 slots and 100 held, 100 < 101
		// opens the failure window.
		if (Single.User.CountRecipeInventory < (Single.User.GetRecipeInfo().Count + SelectedRecipeDictionary.Count))
		{
			_dialog = StringUtility.ReplaceByParameter(Single.Table.GetString(FAILED_PUSH_INVENTORY_RECIPE_MESSAGE));
			Single.UIPanel.OpenOkWindow(_dialog, () =>
			{
				OnPushInventoryCancelCallback();
			}, 18);
		}
		else
		{
			_dialog = StringUtility.ReplaceByParameter(Single.Table.GetString(PUSH_INVENTORY_RECIPE_MESSAGE), _contentData.GetName());
			Single.UIPanel.OpenYesNoWindow(_dialog, OnPushInventoryConfirmCallback, OnPushInventoryCancelCallback);
		}
	}

	/// <summary>
	/// Moves one inventory recipe into storage, checking storage capacity first and then refusing
	/// when the inventory holds exactly one recipe.
	/// </summary>
	void showMessageStoragePushRecipe(CUserRecipeInfo _contentData)
	{
		if (null == _contentData)
			return;

		string _dialog = string.Empty;
		clearSelectedRecipeDictionary();
		SelectedRecipeDictionary.Add(_contentData.m_ulRecipeUID, _contentData);

		if (Single.User.CountRecipeStorage < (Single.User.m_pRecipeStorage.Count() + SelectedRecipeDictionary.Count))
		{
			_dialog = StringUtility.ReplaceByParameter(Single.Table.GetString(FAILED_PUSH_STORAGE_RECIPE_MESSAGE));
			Single.UIPanel.OpenOkWindow(_dialog, () =>
			{
				OnPushStorageCancelCallback();
			}, 18);
		}
		else if (Single.User.GetRecipeInfo().Count.Equals(1))
		{
			_dialog = StringUtility.ReplaceByParameter(Single.Table.GetString(5010047));
			Single.UIPanel.OpenOkWindow(_dialog, () =>
			{
				OnPushStorageCancelCallback();
			}, 18);
		}
		else
		{
			_dialog = StringUtility.ReplaceByParameter(Single.Table.GetString(PUSH_STORAGE_RECIPE_MESSAGE), _contentData.GetName());
			Single.UIPanel.OpenYesNoWindow(_dialog, OnPushStorageConfirmCallback, OnPushStorageCancelCallback);
		}
	}

	/// <summary>
	/// Enters multi-select for the inventory. It removes its own listener so repeat presses do
	/// nothing, and arms the decision button with the bulk inventory-to-storage handler.
	/// </summary>
	void OnSelectInventoryDuplicationButtonCallback(BaseEvent _event)
	{
		var _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (_target != DuplicatioButton)
			return;

		m_InventoryDuplicateMode = true;
		m_StorageDuplicateMode = false;

		DuplicatioButton.RemoveEventListener("selected", OnSelectInventoryDuplicationButtonCallback);
		DecisionButton.AddEventListener("selected", OnPushInventoryToStorageRecipesCallback);

		scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);
		RegistToggleEvent();
	}

	/// <summary>
	/// Removes its own listener first so a second tap while the dialog is open does nothing; the
	/// dialog's No branch re-adds it. An empty selection just leaves multi-select.
	/// </summary>
	void OnPushInventoryToStorageRecipesCallback(BaseEvent _event)
	{
		var _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (_target != DecisionButton)
			return;

		DecisionButton.RemoveEventListener("selected", OnPushInventoryToStorageRecipesCallback);

		if (SelectedRecipeDictionary.Count <= 0)
		{
			UnRegistToggleEvent();
			return;
		}
		if (Single.User.m_pRecipeStorage.Count() + SelectedRecipeDictionary.Count > Single.User.CountRecipeStorage)
		{
			clearSelectedRecipeDictionary();
			Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(FAILED_PUSH_STORAGE_RECIPE_MESSAGE)), () =>
			{
				OnPushStorageCancelCallback();
			}, 18);
		}
		else if (Single.User.GetRecipeInfo().Count - SelectedRecipeDictionary.Count < 1)
		{
			clearSelectedRecipeDictionary();
			Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(5010047)), () =>
			{
				OnPushStorageCancelCallback();
			}, 18);
		}
		else
		{
			Single.UIPanel.OpenYesNoWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(PUSH_STORAGE_RECIPES_MESSAGE), SelectedRecipeDictionary.Count.ToString()), OnPushStorageConfirmCallback, () =>
			{
				DecisionButton.AddEventListener("selected", OnPushInventoryToStorageRecipesCallback);
			});
			// Saved while the dialog is open so a later rebuild returns to this spot.
			scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);
		}
	}

	/// <summary>
	/// Single-recipe inventory-to-storage flow triggered from a RecipeStorageItemButton event, with
	/// the same capacity and last-recipe checks as showMessageStoragePushRecipe.
	/// </summary>
	void OnPushInventoryToStorageRecipeCallback(BaseEvent _event)
	{
		var _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (null == _target)
			return;

		var _item = _target as RecipeStorageItemButton;
		if (null == _item)
			return;

		clearSelectedRecipeDictionary();
		SelectedRecipeDictionary.Add(_item.ContentData.m_ulRecipeUID, _item.ContentData);

		if (Single.User.m_pRecipeStorage.Count() + SelectedRecipeDictionary.Count > Single.User.CountRecipeStorage)
		{
			clearSelectedRecipeDictionary();
			Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(FAILED_PUSH_STORAGE_RECIPE_MESSAGE)), () =>
			{
				OnPushStorageCancelCallback();
			}, 18);
		}
		else if (Single.User.GetRecipeInfo().Count == 1)
		{
			Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(5010047)), () =>
			{
				OnPushStorageCancelCallback();
			}, 18);
		}
		else
		{
			Single.UIPanel.OpenYesNoWindow(
				StringUtility.ReplaceByParameter(Single.Table.GetString(PUSH_STORAGE_RECIPE_MESSAGE), _item.ContentData.GetName()),
				OnPushStorageConfirmCallback, OnPushStorageCancelCallback);
			scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);
		}
	}

	/// <summary>
	/// The loading panel opened here is closed by OnCompleteLotationInventoryToStorage when the
	/// request completes.
	/// </summary>
	void OnPushStorageConfirmCallback()
	{
		Single.UIGlobal.OpenLoadingPanel();
		StartCoroutine(CheckLocationInventoryToStorage());
	}

	/// <summary>
	/// Clears the selection and leaves multi-select, which also rebuilds the list.
	/// </summary>
	void OnPushStorageCancelCallback()
	{
		clearSelectedRecipeDictionary();
		UnRegistToggleEvent();
	}

	// Storage To Inventory
	void OnSelectStorageDuplicationButtonCallback(BaseEvent _event)
	{
		var _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (_target != DuplicatioButton)
			return;

		m_InventoryDuplicateMode = false;
		m_StorageDuplicateMode = true;

		DuplicatioButton.RemoveEventListener("selected", OnSelectStorageDuplicationButtonCallback);
		DecisionButton.AddEventListener("selected", OnPushStorageToInventoryRecipesCallback);

		RegistToggleEvent();
		scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);
	}

	/// <summary>
	/// Bulk storage-to-inventory submit; only inventory capacity is checked, since storage may be
	/// emptied.
	/// </summary>
	void OnPushStorageToInventoryRecipesCallback(BaseEvent _event)
	{
		var _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (_target != DecisionButton)
			return;

		DecisionButton.RemoveEventListener("selected", OnPushStorageToInventoryRecipesCallback);

		if (SelectedRecipeDictionary.Count <= 0)
		{
			UnRegistToggleEvent();
			return;
		}
		// With 98 held, 3 selected and 100 slots, 101 > 100 opens the failure window and drops the
		// selection.
		if (Single.User.GetRecipeInfo().Count + SelectedRecipeDictionary.Count > Single.User.CountRecipeInventory)
		{
			clearSelectedRecipeDictionary();
			Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(FAILED_PUSH_INVENTORY_RECIPE_MESSAGE)), () =>
			{
				OnPushInventoryCancelCallback();
			}, 18);
		}
		else
		{
			Single.UIPanel.OpenYesNoWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(PUSH_INVENTORY_RECIPES_MESSAGE), SelectedRecipeDictionary.Count.ToString()), OnPushInventoryConfirmCallback, () =>
			{
				DecisionButton.AddEventListener("selected", OnPushStorageToInventoryRecipesCallback);
			});
		}
	}

	void OnPushStorageToInventoryRecipeCallback(BaseEvent _event)
	{
		var _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (null == _target)
			return;

		var _item = _target as RecipeStorageItemButton;
		if (null == _item)
			return;

		clearSelectedRecipeDictionary();
		SelectedRecipeDictionary.Add(_item.ContentData.m_ulRecipeUID, _item.ContentData);

		if (Single.User.GetRecipeInfo().Count + SelectedRecipeDictionary.Count > Single.User.CountRecipeInventory)
		{
			clearSelectedRecipeDictionary();
			Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(FAILED_PUSH_INVENTORY_RECIPE_MESSAGE)), () =>
			{
				OnPushInventoryCancelCallback();
			}, 18);
		}
		else
		{
			Single.UIPanel.OpenYesNoWindow(
				StringUtility.ReplaceByParameter(Single.Table.GetString(PUSH_INVENTORY_RECIPE_MESSAGE), _item.ContentData.GetName()),
				OnPushInventoryConfirmCallback, OnPushInventoryCancelCallback);
		}
	}

	/// <summary>
	/// The loading panel opened here is closed by OnCompleteLotationStorageToInventory.
	/// </summary>
	void OnPushInventoryConfirmCallback()
	{
		Single.UIGlobal.OpenLoadingPanel();
		StartCoroutine(CheckLocationStorageToInventory());
	}

	void OnPushInventoryCancelCallback()
	{
		clearSelectedRecipeDictionary();
		UnRegistToggleEvent();
	}

	/// <summary>
	/// Toggles an item button's recipe in the selection. In the inventory, selecting is refused
	/// once it would leave fewer than two unselected: holding 3 with 2 selected gives 1 &lt;= 1, so
	/// a third is refused.
	/// </summary>
	void OnRecipeToggleCallback(BaseEvent _event)
	{
		var _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (null == _target)
			return;

		var _item = _target as RecipeStorageItemButton;
		if (null == _item)
			return;

		if (SelectedRecipeDictionary.ContainsKey(_item.ContentData.m_ulRecipeUID))
		{
			SelectedRecipeDictionary.Remove(_item.ContentData.m_ulRecipeUID);
		}
		else
		{
			if (RecipeLocation.Inventory == StorageLocationState && Single.User.GetRecipeInfo().Count - SelectedRecipeDictionary.Count <= 1)
			{
				_item.SetActiveToggle(true);
				Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(5010047)), null, 18);
			}
			else
			{
				SelectedRecipeDictionary.Add(_item.ContentData.m_ulRecipeUID, _item.ContentData);
			}
		}
	}

	/// <summary>
	/// Leaves multi-select before either dialog. The inventory indicator shows a limit message or
	/// offers the item shop; the storage indicator checks the slot limit, then coins, then asks to
	/// confirm the price.
	/// </summary>
	void OnSelectedIndicator(BaseEvent _event)
	{
		var _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (null == _target)
			return;

		m_InventoryDuplicateMode = false;
		m_StorageDuplicateMode = false;

		scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);
		UnRegistToggleEvent();

		if (_target == InventoryIndicator)
		{
			if (Single.User.CountRecipeInventory >= Single.Table.GetFirstRecipeSlotInfo())
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(9010036), null, 18);
			}
			else
			{
				Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(GO_ITEM_SHOP_MESSAGE), OnGoItemShopCallback, OnCancelCallback);
			}
		}
		else if (_target == StorageIndicator)
		{
			if (Single.User.CountRecipeStorage >= Single.Table.GetFirstRecipeStorageSlotInfo())
			{
				Single.UIPanel.OpenOkWindow(Single.Table.GetString(MAX_INCREASE_STORAGE_MESSAGE), null, 18);
				return;
			}

            // Same formula as CheckRequestIncreaseStorage; both must agree so the confirmed price
            // matches the one sent.
            int _needCoinCount = (Single.User.CountRecipeStorage + INCREASE_STORAGE_UNIT) * Single.Table.GetRecipeStorageInfo().m_Price;

			if (Single.User.Coin < _needCoinCount)
			{
				Single.UIRestaurant.OpenWarningPanel(WarningMessageText.LackOfCoin, false);
				return;
			}

			Single.UIPanel.OpenYesNoWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(INCREASE_STORAGE_MESSAGE), _needCoinCount.ToString()), OnIncreaseStorageCallback, OnCancelCallback);
		}
	}

	void OnGoItemShopCallback()
	{
		Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item);
	}

	/// <summary>
	/// The coroutine runs on UIRestaurant's component, so deactivating this panel does not stop it.
	/// </summary>
	void OnIncreaseStorageCallback()
	{
		Single.GameScene.RequestServing(false);
		Single.UIGlobal.OpenLoadingPanel();
		Single.UIRestaurant.StartCoroutine(CheckRequestIncreaseStorage());
	}

	void OnCancelCallback()
	{
		UnRegistToggleEvent();
	}

	/// <summary>
	/// Resets pages, hides balloons and cancels a pending HideBalloon, then arms "longpress" on the
	/// newly selected icon only. onLongPressBtn removes it after one use, so each selection shows
	/// its balloon at most once.
	/// </summary>
	void OnIconSortCallback(BaseEvent _event)
	{
		DispatcherObject target = _event.GetTarget() as DispatcherObject;
		if (target == null)
			return;

		m_CurInventoryPage = 1;
		m_CurStoragePage = 1;

		scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);

		CancelInvoke("HideBalloon");
        for (int i = 0; i < m_BalloonPopup.Length; i++)
        {
	        m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(false);
	    }
		
		for (int i = 0; i < IconToggleGroup.ToggleButtonList.Length; i++)
		{
			if (IconToggleGroup.ToggleButtonList[i] == target)
			{
				IconToggleGroup.ToggleButtonList[i].AddEventListener("longpress", onLongPressBtn);
				break;
			}
		}

		// Relies on the icon button order matching SortCategoryType.
		CategorySortType = (SortCategoryType)IconToggleGroup.GetSelectedIndex();
		ContainerToggleGroup.SetSelectedOnAndDispatchEvent(ContainerToggleGroup.GetSelectedIndex());
	}

	/// <summary>
	/// Sets ascending order, swaps the two direction buttons' places in the hierarchy and rebuilds
	/// from page 1.
	/// </summary>
	void OnAscendingSortCallback(BaseEvent _event)
	{
		var _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (_target != AscendingButton)
			return;
		
		m_CurInventoryPage = 1;
		m_CurStoragePage = 1;

		scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);

		SortDir = SortASCType.Ascending;

		int siblingIndexAsc = AscendingButton.transform.GetSiblingIndex();
		int siblingIndexDesc = DescendingButton.transform.GetSiblingIndex();

		AscendingButton.transform.SetSiblingIndex(siblingIndexDesc);
		DescendingButton.transform.SetSiblingIndex(siblingIndexAsc);

		ContainerToggleGroup.SetSelectedOnAndDispatchEvent(ContainerToggleGroup.GetSelectedIndex());
	}

	/// <summary>
	/// Mirror of the ascending handler with a descending direction; the same swap runs on every
	/// press.
	/// </summary>
	void OnDescendingSortCallback(BaseEvent _event)
	{
		var _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (_target != DescendingButton)
			return;

		m_CurInventoryPage = 1;
		m_CurStoragePage = 1;

		scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);

		SortDir = SortASCType.Descending;

		int siblingIndexAsc = AscendingButton.transform.GetSiblingIndex();
		int siblingIndexDesc = DescendingButton.transform.GetSiblingIndex();
		
		AscendingButton.transform.SetSiblingIndex(siblingIndexDesc);
		DescendingButton.transform.SetSiblingIndex(siblingIndexAsc);

		ContainerToggleGroup.SetSelectedOnAndDispatchEvent(ContainerToggleGroup.GetSelectedIndex());
	}

	/// <summary>
	/// Opens the filter window seeded with the current flags and theme list; confirming calls
	/// OnConfirm_Filtering.
	/// </summary>
	void OnOpenCategoryPanelCallback(BaseEvent _event)
	{
		Single.UIPanel.OpenPopup<AcademyView_RecipeFilteringWindow>((AcademyView_RecipeFilteringWindow w) =>
			{
				w.SetController(new RecipeController_RecipeFilteringWindow(OnConfirm_Filtering, StorageLocationState));
			
				w.SetMainCategoryFlag(m_MainCategoryFlag);
				w.SetFoodCategoryFlag(m_FoodCategoryFlag);
				w.SetThemeIds(m_ThemeIDs);
			});
	}

	/// <summary>
	/// Stores the new flags, copies the theme IDs into the existing list, and rebuilds from page 1.
	/// </summary>
	void OnConfirm_Filtering(int mainCategoryFlag, int foodCategoryFlag, List<uint> themeIDs)
	{
		m_CurInventoryPage = 1;
		m_CurStoragePage = 1;
		m_MainCategoryFlag = mainCategoryFlag;
		m_FoodCategoryFlag = foodCategoryFlag;

		m_ThemeIDs.Clear();
        for (int i = 0; i < themeIDs.Count; i++)
        {
			m_ThemeIDs.Add(themeIDs[i]);
		}
		
		scrollPos.SaveScrollPos((int)StorageLocationState, ScrollView);
		ContainerToggleGroup.SetSelectedOnAndDispatchEvent(ContainerToggleGroup.GetSelectedIndex());
	}

	/// <summary>
	/// Waits until no server request is pending, then registers the completion listener before
	/// sending the expansion request with a price recomputed from the current slot count.
	/// </summary>
	public IEnumerator CheckRequestIncreaseStorage()
	{
		while (0 < Single.Web.GetServerSendCount())
			yield return null;

		if (0 == Single.Web.GetServerSendCount())
		{
            int nextIncreasePrice = (Single.User.CountRecipeStorage + INCREASE_STORAGE_UNIT) * Single.Table.GetRecipeStorageInfo().m_Price;
			Single.Web.AddEventListener("common web complete", OnCompleteIncreaseRecipeStorage);
			Single.Web.RequestIncreaseRecipeStorageInfo(Single.Web.GetProtocolSeq(), nextIncreasePrice);
		}
	}

	/// <summary>
	/// The listener is removed on both outcomes. A failed or empty response only closes the loading
	/// panel; success stores the returned slot count and applies the returned goods totals.
	/// </summary>
	void OnCompleteIncreaseRecipeStorage(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();

		string _resultJson = Single.Web.GetStringResultData(PROTODEF.ExpandRecipeStoreSlot);
		GameProtocol.Res_ExpandRecipeStoreSlot res_Storage_slot = GameReceivePacket.ResponsePacketData<GameProtocol.Res_ExpandRecipeStoreSlot>(_resultJson);
		if (res_Storage_slot == null || res_Storage_slot.Result != 0 || string.IsNullOrEmpty(_resultJson))
		{
			Single.Web.RemoveEventListener("common web complete", OnCompleteIncreaseRecipeStorage);
			return;
		}
		
		Single.Web.RemoveEventListener("common web complete", OnCompleteIncreaseRecipeStorage);

		Single.User.CountRecipeStorage = res_Storage_slot.SlotCount;

		CKGoodsUpdater _updater = new CKGoodsUpdater();
		_updater.TotalGoods(res_Storage_slot.TotalGoods, false, false, false, false);
		Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(SUCCESS_INCREASE_STORAGE_MESSAGE)), null, 18);
	}

	/// <summary>
	/// Waits for pending requests, then sends one entry per selected recipe with location code 1;
	/// the reverse direction sends 0. The missing-recipe check only logs, and only when logging is
	/// on.
	/// </summary>
	public IEnumerator CheckLocationInventoryToStorage()
	{
		while (0 < Single.Web.GetServerSendCount())
			yield return null;

		if (0 == Single.Web.GetServerSendCount())
		{
			var _checkObject = new List<NRecipeLocationInfo>();
			foreach (var recipe in SelectedRecipeDictionary.Values)
			{
				if (SelectServerSetting.m_ShowLog && !Single.User.HasRecipeInfoByUniqueID(recipe.m_ulRecipeUID))
				{
					if (SelectServerSetting.m_Exception)
						Debug.LogException(new System.Exception("RecipeStorage - Inventory To Storage Fail!! Not Found Recipe : " + recipe.m_ulRecipeUID.ToString()));
				}

				NRecipeLocationInfo _requestData = new NRecipeLocationInfo();
				_requestData.RecipeUniqueId = recipe.m_ulRecipeUID;
				_requestData.RecipeLocation = 1;
				_checkObject.Add(_requestData);
			}

			Single.Web.AddEventListener("common web complete", OnCompleteLotationInventoryToStorage);
			Single.Web.RequestUpdateRecipeStorageLocationInfo(Single.Web.GetProtocolSeq(), _checkObject);
		}
	}

	/// <summary>
	/// A failed response dismisses the panel. On success the records move from inventory to storage
	/// locally, a message names the single recipe or gives the count, then selection and toggle
	/// mode are cleared and container 0 is shown.
	/// </summary>
	void OnCompleteLotationInventoryToStorage(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();

		string _resultJson = Single.Web.GetStringResultData(PROTODEF.UpdateRecipeLocation);
		GameProtocol.Res_UpdateRecipeLocation res_Update_Location = GameReceivePacket.ResponsePacketData<GameProtocol.Res_UpdateRecipeLocation>(_resultJson);
		Single.Web.RemoveEventListener("common web complete", OnCompleteLotationInventoryToStorage);

		if (res_Update_Location == null || res_Update_Location.Result != 0 || string.IsNullOrEmpty(_resultJson))
		{
			Dismiss();
			return;
		}

		m_InventoryDuplicateMode = false;
		m_StorageDuplicateMode = false;

		foreach (CUserRecipeInfo info in SelectedRecipeDictionary.Values)
		{
			Single.User.RemoveRecipeInfo(info.m_ulRecipeUID);
			Single.User.m_pRecipeStorage.AddItem(info.m_ulRecipeUID, info);
		}

		// The count is read before clearSelectedRecipeDictionary empties the selection below.
		if (1 == SelectedRecipeDictionary.Count)
		{
			foreach (var info in SelectedRecipeDictionary.Values)
			{
				Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(SUCCESS_PUSH_STORAGE_RECIPE_MESSAGE), info.GetName()), null, 18);
			}
		}
		else
		{
			Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(SUCCESS_PUSH_STORAGE_RECIPES_MESSAGE), SelectedRecipeDictionary.Count.ToString()), null, 18);
		}
		Single.User.eventDataChange.Invoke(Single.User);

		clearSelectedRecipeDictionary();
		UnRegistToggleEvent();
		ContainerToggleGroup.SetSelectedOnAndDispatchEvent(0);
	}

	public IEnumerator CheckLocationStorageToInventory()
	{
		while (0 < Single.Web.GetServerSendCount())
			yield return null;

		if (0 == Single.Web.GetServerSendCount())
		{
			var _checkObject = new List<NRecipeLocationInfo>();
			foreach (var recipe in SelectedRecipeDictionary.Values)
			{
				if (SelectServerSetting.m_ShowLog && !Single.User.m_pRecipeStorage.HasItem(recipe.m_ulRecipeUID))
				{
					if (SelectServerSetting.m_Exception)
						Debug.LogException(new System.Exception("RecipeStorage - Storage To Inventory Fail!! Not Found Recipe : " + recipe.m_ulRecipeUID.ToString()));
				}

				NRecipeLocationInfo _requestData = new NRecipeLocationInfo();
				_requestData.RecipeUniqueId = recipe.m_ulRecipeUID;
				_requestData.RecipeLocation = 0;
				_checkObject.Add(_requestData);
			}

			Single.Web.AddEventListener("common web complete", OnCompleteLotationStorageToInventory);
			Single.Web.RequestUpdateRecipeStorageLocationInfo(Single.Web.GetProtocolSeq(), _checkObject);
		}
	}

	/// <summary>
	/// Mirror of the inventory-to-storage completion: records move from storage to inventory, and
	/// container 1 is shown afterwards.
	/// </summary>
	void OnCompleteLotationStorageToInventory(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();

		string _resultJson = Single.Web.GetStringResultData(PROTODEF.UpdateRecipeLocation);
		GameProtocol.Res_UpdateRecipeLocation res_Update_Location = GameReceivePacket.ResponsePacketData<GameProtocol.Res_UpdateRecipeLocation>(_resultJson);
		Single.Web.RemoveEventListener("common web complete", OnCompleteLotationStorageToInventory);

		if (res_Update_Location == null || res_Update_Location.Result != 0 || string.IsNullOrEmpty(_resultJson))
		{
			Dismiss();
			return;
		}

		m_InventoryDuplicateMode = false;
		m_StorageDuplicateMode = false;

		foreach (CUserRecipeInfo info in SelectedRecipeDictionary.Values)
		{
			Single.User.m_pRecipeStorage.RemoveItem(info.m_ulRecipeUID);
			Single.User.AddRecipeInfo(info, true);
		}

		if (1 == SelectedRecipeDictionary.Count)
		{
			foreach (var info in SelectedRecipeDictionary.Values)
			{
				Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(SUCCESS_PUSH_INVENTORY_RECIPE_MESSAGE), info.GetName()), null, 18);
			}
		}
		else
		{
			Single.UIPanel.OpenOkWindow(StringUtility.ReplaceByParameter(Single.Table.GetString(SUCCESS_PUSH_INVENTORY_RECIPES_MESSAGE), SelectedRecipeDictionary.Count.ToString()), null, 18);
		}
		Single.User.eventDataChange.Invoke(Single.User);
		clearSelectedRecipeDictionary();
		UnRegistToggleEvent();
		ContainerToggleGroup.SetSelectedOnAndDispatchEvent(1);
	}

	/// <summary>
	/// Loads a prefab, fetches component T, parents it under this panel and resets its position and
	/// scale; returns null if either lookup fails.
	/// </summary>
	T Create<T>(string strPrefabName) where T : CKMonoBehaviour
	{
		GameObject _goTemp = Single.Resource.GetGameObject(strPrefabName);
		if (null == _goTemp)
		{
			if (SelectServerSetting.m_ShowLog)
				Debug.LogError("UI Panel - Create GameObject Failed!!!! - " + strPrefabName);

			return null;
		}

		T _t = CKGameObject.GetComponent<T>(_goTemp);
		if (null == _t)
		{
			if (SelectServerSetting.m_ShowLog)
				Debug.LogError("UI Panel - Get Component Failed!!!!");

			return null;
		}

		_t.OnAwakeToExplicit();
		_t.transform.SetParent(transform);
		_t.SetActive(true);
		_t.SetLocalPosition(Vector3.zero);
		_t.SetLocalScale(Vector3.one);

		return _t;
	}

    /// <summary>
    /// Index i selects both the balloon and its string, so m_BalloonPopup and StringInfo need at
    /// least as many entries as ToggleButtonList. The balloon grows from zero over 0.3 s,
    /// HideBalloon is scheduled after 2 s, and the long-press listener is removed after one use.
    /// </summary>
    void onLongPressBtn(BaseEvent _event)
	{
		if(SelectServerSetting.m_ShowLog)
			Debug.Log("onLongPressBtn");

		var _target = (_event.GetTarget() as GameObject).GetComponent<ToggleButton>();

		for (int i = 0; i < IconToggleGroup.ToggleButtonList.Length; i++)
		{
			if(_target == IconToggleGroup.ToggleButtonList[i])
			{
                m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(true);
                m_BalloonPopup[i].Text_Balloon.text = Single.Table.GetString(StringInfo[i]);
                selectedBalloon = m_BalloonPopup[i].Image_Balloon;

                Invoke("HideBalloon", 2.0F);
                m_BalloonPopup[i].Image_Balloon.transform.localScale = Vector3.zero;
                LeanTween.scale(m_BalloonPopup[i].Image_Balloon.gameObject, new Vector3(1.0F, 1.0F, 0f), 0.3F).setEase(LeanTweenType.easeOutBack);

				IconToggleGroup.ToggleButtonList[i].RemoveEventListener("longpress", onLongPressBtn);
            }
			else
			   m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(false);
		}
	}


    /// <summary>
    /// Shrinks the last shown balloon over 0.3 s, then BalloonDismiss deactivates it.
    /// </summary>
    void HideBalloon()
    {
        if (selectedBalloon != null)
        {
            LeanTween.scale(selectedBalloon.gameObject, new Vector3(0f, 0f, 0f), 0.3F).
                        setEase(LeanTweenType.easeInBack).
                        setOnComplete(BalloonDismiss);
        }
    }

    void BalloonDismiss()
    {
        if (selectedBalloon != null)
            selectedBalloon.gameObject.SetActive(false);
    }

	/// <summary>
	/// Compares against the page count from the last refresh; SetData recomputes the count and
	/// clamps if it has changed.
	/// </summary>
	public void GoToNextPage()
	{
		if(StorageLocationState == RecipeLocation.Inventory)
		{
			if(m_CurInventoryPage == m_MaxInventoryPage)
				return;

			m_CurInventoryPage++;
			SetData();
		}
		else
		{
			if(m_CurStoragePage == m_MaxStoragePage)
				return;

			m_CurStoragePage++;
			SetData();
		}
	}

	/// <summary>
	/// Stops at page 1; otherwise steps back and rebuilds through SetData.
	/// </summary>
	public void GoToPrevPage()
	{
		if(StorageLocationState == RecipeLocation.Inventory)
		{
			if(m_CurInventoryPage == 1)
				return;

			m_CurInventoryPage--;
			SetData();
		}
		else
		{
			if(m_CurStoragePage == 1)
				return;

			m_CurStoragePage--;
			SetData();
		}
	}
}
