/*
 * Scrollable window listing one card for every recipe the user owns, with category, food-category
 * and bookmark filters plus sort controls. ShowRecipeCards records the prefab name and starts a
 * coroutine that builds the cards a few per frame. It then adds one extra bookmark card and
 * selects the category and sort toggles from the stored state. Filter methods only show or hide
 * cards and move the bookmark card to the front. Listeners on the toggles and on eventCardSelect
 * are added in OnOpenStarted and all removed in OnCloseEnded, which also destroys the cards, so
 * every opening starts empty. Selecting a card either flips its bookmark toggle or raises
 * eventCardSelect and closes the window.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

namespace Cook2.Restaurant
{
    public class Window_RecipeCardList : UGUIWindow
    {
        /// <summary>
        /// Concrete subclass so the generic UnityEvent can be created and serialized by Unity.
        /// </summary>
        public class CardEvent : UnityEvent<RecipeUI_Card> { }

        public static Window_RecipeCardList Instance { get; private set; }

        public UGUIScrollList recipeCardScroll;
        public UGUIToggleGroup categoryToggles;
        public UGUIToggleGroup sortTypeToggles;
        public UGUIToggleGroup bookmarkToggles;
        public UGUIToggle sortDirectionToggle;
        public UGUIButton buttonSortOpen;
        public UGUIButton buttonSortClose;
        public UGUIButton buttonBookmarkClose;
        public UGUIButton buttonRecipeCountPlus;
        public Text textRecipeCount;

        /// <summary>
        /// category, sortType and sortDirection survive closing the window; LoadRecipeCards reads
        /// them back to restore the toggles on the next load.
        /// </summary>
        public CRecipeCategory  category  = CRecipeCategory.All;
        public CRecipeSortType  sortType;
        /// <summary>
        /// +1 means the direction toggle is off and -1 means it is on, as set in
        /// OnToggle_SortDirection and restored in LoadRecipeCards.
        /// </summary>
        public int              sortDirection = +1;
        public BookMarkShape    bookmark;

        /// <summary>
        /// Set by ShowRecipeCards and read by the loading coroutine for every card it creates.
        /// </summary>
        private string m_prefabName;
        /// <summary>
        /// Null until LoadRecipeCards has finished creating it and again after closing, which is
        /// why each use checks for null.
        /// </summary>
        private RecipeUI_BookmarkCard m_bookmarkCard;
        /// <summary>
        /// OnCloseEnded removes every listener, so a caller has to subscribe again each time the
        /// window is opened.
        /// </summary>
        public CardEvent eventCardSelect = new CardEvent();

        protected override void OnInitialize()
        {
            Instance = this;

            autoDepth  = false;
            buttonSortOpen.onClick.AddListener(OnClick_SortOpenButton);
            buttonSortClose.onClick.AddListener(OnClick_SortCloseButton);
            buttonBookmarkClose.onClick.AddListener(OnClick_BookmarkClose);
            buttonBookmarkClose.gameObject.SetActive(false);
            buttonRecipeCountPlus.onClick.AddListener(OnClick_RecipeCountPlus);
        }
        /// <summary>
        /// Each opening clears the toggle groups and attaches the handlers again. OnCloseEnded
        /// removes them, which keeps them from piling up across openings.
        /// </summary>
        protected override void OnOpenStarted()
        {
            LayerManager.Instance.SetLayerMode(LayerModeType.None);

            textRecipeCount.text = string.Empty;

            categoryToggles.SetAllTogglesOff();
            categoryToggles.onToggleOn.AddListener(OnToggle_Category);

            sortDirectionToggle.isOn = false;
            sortDirectionToggle.onToggle.AddListener(OnToggle_SortDirection);

            sortTypeToggles.gameObject.SetActive(true);
            sortTypeToggles.SetAllTogglesOff();
            sortTypeToggles.onToggleOn.AddListener(OnToggle_SortType);

            bookmarkToggles.SetAllTogglesOff();
            bookmarkToggles.onToggleOn.AddListener(OnToggle_Bookmark);
        }
        /// <summary>
        /// Clears listeners before the next opening adds them back. It also destroys the cards and
        /// drops the bookmark-card reference so a later load builds everything fresh.
        /// </summary>
        protected override void OnCloseEnded()
        {
            LayerManager.Instance.SetLayerMode(LayerModeType.LayerWork);

            this.eventCardSelect.RemoveAllListeners();
            ResetList();
            m_bookmarkCard = null;

            this.categoryToggles.onToggleOn.RemoveAllListeners();
            this.sortDirectionToggle.onToggle.RemoveAllListeners();
            this.sortTypeToggles.onToggleOn.RemoveAllListeners();
            this.bookmarkToggles.onToggleOn.RemoveAllListeners();
        }
        /// <summary>
        /// Unity's Destroy takes effect at the end of the frame, so the children still appear in
        /// the scroll list until then.
        /// </summary>
        public void ResetList()
        {
            List<Transform> cardList = recipeCardScroll.GetChildList();
            for (int i = 0; i < cardList.Count; i++)
            {
                Destroy(cardList[i].gameObject);
            }
        }
        /// <summary>
        /// Safe to call again: LoadRecipeCards starts with ResetList, so the earlier cards are
        /// destroyed first.
        /// </summary>
        public void ShowRecipeCards(string prefabName)
        {
            m_prefabName = prefabName;
            StartCoroutine(LoadRecipeCards());
        }
        /// <summary>
        /// Returns to the normal list view: hides the bookmark card and bookmark toggles and shows
        /// the sort controls. When showBookmark is true, the bookmark-close button appears, and
        /// clicking it calls FilterCards(bookmark) to go back to the bookmark view.
        /// </summary>
        public void FilterCards(CRecipeCategory category, bool showBookmark = false)
        {
            if (m_bookmarkCard != null) {
                m_bookmarkCard.SetVisible(false);
            }
            this.category = category;
            bookmarkToggles.gameObject.SetActive(false);
            sortDirectionToggle.gameObject.SetActive(true);
            buttonSortOpen.gameObject.SetActive(true);
            buttonBookmarkClose.gameObject.SetActive(showBookmark);

            // Every card is told the current bookmark shape and whether bookmark editing is on.
            // Cards whose recipe is not in the main category are deactivated.
            List<RecipeUI_Card> cardList = recipeCardScroll.GetChildList<RecipeUI_Card>();
            for (int i = 0; i < cardList.Count; i++)
            {
                cardList[i].SetBookmark(bookmark, showBookmark);
                cardList[i].gameObject.SetActive(cardList[i].recipe.HasMainCategory(category));
            }
            // The content size and layout are recomputed after visibility changes so hidden cards
            // leave no gaps.
            recipeCardScroll.ResizeContent();
            recipeCardScroll.Reposition();
        }
        /// <summary>
        /// Filters only by food category. The stored category and bookmark state stay as they were,
        /// and only the sort-direction toggle is hidden.
        /// </summary>
        public void FilterCards(CRecipeFoodCategory foodCategory)
        {
            sortDirectionToggle.gameObject.SetActive(false);

            List<RecipeUI_Card> cardList = recipeCardScroll.GetChildList<RecipeUI_Card>();
            for (int i = 0; i < cardList.Count; i++)
            {
                cardList[i].gameObject.SetActive(cardList[i].recipe.HasFoodCategory(foodCategory));
            }
            recipeCardScroll.ResizeContent();
            recipeCardScroll.Reposition();
        }
        /// <summary>
        /// Switches to the bookmark view for one shape and stores both the shape and the BookMark
        /// category. Cards whose recipe lacks that bookmark are hidden, and the bookmark card is
        /// shown and moved to the front of the list.
        /// </summary>
        public void FilterCards(BookMarkShape bookmark)
        {
            this.bookmark = bookmark;
            this.category = CRecipeCategory.BookMark;
            bookmarkToggles.gameObject.SetActive(true);
            sortDirectionToggle.gameObject.SetActive(false);
            buttonSortOpen.gameObject.SetActive(false);
            buttonBookmarkClose.gameObject.SetActive(false);

            List<RecipeUI_Card> cardList = recipeCardScroll.GetChildList<RecipeUI_Card>();
            for (int i = 0; i < cardList.Count; i++)
            {
                cardList[i].SetBookmark(bookmark, false);
                cardList[i].gameObject.SetActive(cardList[i].recipe.HasBookmark(bookmark));
            }
            if (m_bookmarkCard != null)
            {
                m_bookmarkCard.SetVisible(true);
                m_bookmarkCard.transform.SetAsFirstSibling();
            }
            recipeCardScroll.ResizeContent();
            recipeCardScroll.Reposition();
        }
        /// <summary>
        /// Stores the sort type and direction so LoadRecipeCards can restore the sort toggles on
        /// the next load.
        /// </summary>
        public void SortCards(CRecipeSortType sortType, int sortDir)
        {
            sortDirectionToggle.gameObject.SetActive(true);
            this.sortType     = sortType;
            this.sortDirection = sortDir;
            System.Comparison<RecipeUI_Card> comparison = null;
            if (comparison != null)
            {
                List<RecipeUI_Card> cardList = recipeCardScroll.GetChildList<RecipeUI_Card>();
                cardList.Sort(comparison);
                for (int i = 0; i < cardList.Count; i++)
                {
                    cardList[i].transform.SetSiblingIndex(i);
                }
                if (m_bookmarkCard != null)
                {
                    m_bookmarkCard.SetVisible(this.category == CRecipeCategory.BookMark);
                    m_bookmarkCard.transform.SetAsFirstSibling();
                }
                recipeCardScroll.gameObject.SetActive(false);
                recipeCardScroll.gameObject.SetActive(true);
                recipeCardScroll.ResizeContent();
                recipeCardScroll.Reposition();
            }
        }

        /// <summary>
        /// Builds one card per recipe entry, in list order, and hooks each card's select event to
        /// OnSelect_RecipeCard.
        /// </summary>
        private IEnumerator LoadRecipeCards()
        {
            ResetList();

            List<CUserRecipeInfo> recipes = Single.User.GetRecipeInfo();
            for (int i = 0; i < recipes.Count; i++)
            {
                // Yields before cards 0, 5, 10 and so on, so 12 recipes are spread over three
                // frames. The first yield also lets the cards destroyed by ResetList disappear
                // before new ones are added. An empty recipe list never yields.
                if (i % 5 == 0) {
                    yield return null;
                }
                RecipeUI_Card recipeCard = UIFactory.CreateObject<RecipeUI_Card>(m_prefabName);
                recipeCard.SetRecipe(recipes[i]);
                recipeCard.eventCardSelect.AddListener(OnSelect_RecipeCard);
                recipeCardScroll.AddChild(recipeCard.transform);
            }
            // Shows owned recipes against inventory capacity, for example "12 / 30".
            textRecipeCount.text = string.Format("{0} / {1}", recipes.Count, Single.User.CountRecipeInventory);

            // A single bookmark card is added after all recipe cards and hidden. The bookmark
            // filter later shows it and moves it to the front.
            m_bookmarkCard = UIFactory.CreateObject<RecipeUI_BookmarkCard>("RecipeUI_BookmarkCard");
            m_bookmarkCard.eventAddClick.AddListener(OnClick_BookmarkAddButton);
            m_bookmarkCard.SetVisible(false);
            recipeCardScroll.AddChild(m_bookmarkCard.transform);

            // Toggle indexes match the ones OnToggle_Category maps back to categories. A category
            // outside these five selects no toggle.
            switch (category)
            {
                case CRecipeCategory.All:       categoryToggles.SetToggle(0, true); break;
                case CRecipeCategory.Blue:      categoryToggles.SetToggle(1, true); break;
                case CRecipeCategory.Green:     categoryToggles.SetToggle(2, true); break;
                case CRecipeCategory.Red:       categoryToggles.SetToggle(3, true); break;
                case CRecipeCategory.BookMark:  categoryToggles.SetToggle(4, true); break;
            }
            // The toggle is on only for a stored direction of -1, matching OnToggle_SortDirection.
            sortDirectionToggle.isOn = this.sortDirection == -1;
            sortTypeToggles.SetToggle((int)this.sortType, true);
        }
        /// <summary>
        /// Indexes 0 to 3 filter by main category. Index 4 opens the bookmark view for the stored
        /// shape and also selects the matching bookmark toggle (HEART 0, SUN 1, CRESCENT 2).
        /// </summary>
        private void OnToggle_Category(UGUIToggleGroup group, int index)
        {
            switch (index)
            {
                case 0: FilterCards(CRecipeCategory.All); break;
                case 1: FilterCards(CRecipeCategory.Blue); break;
                case 2: FilterCards(CRecipeCategory.Green); break;
                case 3: FilterCards(CRecipeCategory.Red); break;
                case 4: FilterCards(bookmark);
                    switch (bookmark)
                    {
                        case BookMarkShape.HEART: bookmarkToggles.SetToggle(0, true); break;
                        case BookMarkShape.SUN: bookmarkToggles.SetToggle(1, true); break;
                        case BookMarkShape.CRESCENT: bookmarkToggles.SetToggle(2, true); break;
                    }
                    break;
            }
        }
        /// <summary>
        /// The sort-type toggle index is cast straight to CRecipeSortType, so toggle order must
        /// follow the enum order. The chosen toggle's sprite is copied onto the open button and the
        /// list is collapsed.
        /// </summary>
        private void OnToggle_SortType(UGUIToggleGroup group, int index)
        {
            buttonSortOpen.sprite = group.GetToggle(index).backgroundSprite;
            sortTypeToggles.gameObject.SetActive(false);
            this.SortCards((CRecipeSortType)index, sortDirection);
        }
        private void OnToggle_SortDirection(UGUIToggle toggle)
        {
            this.SortCards(sortType, toggle.isOn == false ? +1 : -1);
        }
        private void OnToggle_Bookmark(UGUIToggleGroup group, int index)
        {
            switch (index)
            {
                case 0: FilterCards(BookMarkShape.HEART); break;
                case 1: FilterCards(BookMarkShape.SUN); break;
                case 2: FilterCards(BookMarkShape.CRESCENT); break;
            }
        }
        /// <summary>
        /// Flips the sort-type list's visibility; it is checked with activeInHierarchy, so it reads
        /// as hidden while any parent is inactive.
        /// </summary>
        private void OnClick_SortOpenButton(UGUIButton button)
        {
            sortTypeToggles.gameObject.SetActive(!sortTypeToggles.gameObject.activeInHierarchy);
        }
        private void OnClick_SortCloseButton(UGUIButton button)
        {
            sortTypeToggles.gameObject.SetActive(false);
        }
        private void OnClick_BookmarkClose(UGUIButton button)
        {
            FilterCards(bookmark);
        }
        private void OnClick_RecipeCountPlus(UGUIButton button)
        {
            Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item, null);
        }
        /// <summary>
        /// The bookmark card's add button shows all recipes with bookmark editing on, so the user
        /// can pick recipes to bookmark.
        /// </summary>
        private void OnClick_BookmarkAddButton()
        {
            FilterCards(CRecipeCategory.All, true);
        }
        /// <summary>
        /// While a card's bookmark toggle is visible, a tap flips that toggle instead of selecting
        /// the card. Otherwise the card is handed to eventCardSelect listeners before the window
        /// closes, because closing removes those listeners.
        /// </summary>
        private void OnSelect_RecipeCard(RecipeUI_Card card)
        {
            if (card.toggleBookmark.gameObject.activeInHierarchy)
            {
                card.toggleBookmark.isOn = !card.toggleBookmark.isOn;
            }
            else
            {
                eventCardSelect.Invoke(card);
                Close();
            }
        }
    }
}
