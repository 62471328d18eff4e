/*
 * Base for recipe cards that share one lazily loaded set of bookmark and rarity sprites across all
 * instances, and wire their controls to abstract handlers in Awake. The bookmark toggle stays
 * hidden until asked for. SetRecipe lets the subclass react first, then stores the recipe and
 * picks card art by rarity. SetBookmark reads that stored recipe, so it must run after SetRecipe.
 * Subclasses supply the click and toggle handling and raise eventCardSelect or eventInfoClick
 * themselves.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Cook2.Restaurant
{
    public abstract class RecipeUI_Card : UGUIBase
    {
        /// <summary>
        /// Static caches are filled on the first Awake of any card and reused by later ones, since
        /// each is loaded only while still null.
        /// </summary>
        public static Sprite SPRITE_HEART_BOOKMARK_FRAME;
        public static Sprite SPRITE_HEART_BOOKMARK;
        public static Sprite SPRITE_SUN_BOOKMARK_FRAME;
        public static Sprite SPRITE_SUN_BOOKMARK;
        public static Sprite SPRITE_MOON_BOOKMARK_FRAME;
        public static Sprite SPRITE_MOON_BOOKMARK;
        /// <summary>
        /// Both arrays hold five entries indexed by rarity star minus one, so index 0 is one star
        /// and index 4 is five stars.
        /// </summary>
        public static Sprite[] SPRITE_CARDS;
        public static Sprite[] SPRITE_CARD_FRAMES;

        public Image imageCard;
        public Image imageCardFrame;
        public Button buttonSelect;
        public Button buttonInfo;
        public UGUIToggle toggleBookmark;

        public Event eventCardSelect = new Event();
        public Event eventInfoClick = new Event();

        /// <summary>
        /// Set only by SetRecipe, and null until its first call.
        /// </summary>
        public CUserRecipeInfo recipe { get; private set; }

        public class Event : UnityEvent<RecipeUI_Card>
        {
        }

        protected RecipeUI_Card()
        {
        }

        private void Awake()
        {
            if (SPRITE_HEART_BOOKMARK_FRAME == null)
            {
                SPRITE_HEART_BOOKMARK_FRAME = Single.Resource.GetSprite("UI/Icon/Recipe/mark_favorite");
            }

            if (SPRITE_HEART_BOOKMARK == null)
            {
                SPRITE_HEART_BOOKMARK = Single.Resource.GetSprite("UI/Icon/Recipe/mark_favorite_heart");
            }

            if (SPRITE_SUN_BOOKMARK_FRAME == null)
            {
                SPRITE_SUN_BOOKMARK_FRAME = Single.Resource.GetSprite("UI/Icon/Recipe/mark_favorite1");
            }

            if (SPRITE_SUN_BOOKMARK == null)
            {
                SPRITE_SUN_BOOKMARK = Single.Resource.GetSprite("UI/Icon/Recipe/mark_favorite1_sun");
            }

            if (SPRITE_MOON_BOOKMARK_FRAME == null)
            {
                SPRITE_MOON_BOOKMARK_FRAME = Single.Resource.GetSprite("UI/Icon/Recipe/mark_favorite2");
            }

            if (SPRITE_MOON_BOOKMARK == null)
            {
                SPRITE_MOON_BOOKMARK = Single.Resource.GetSprite("UI/Icon/Recipe/mark_favorite2_moon");
            }

            if (SPRITE_CARDS == null)
            {
                SPRITE_CARDS = new Sprite[5];
                SPRITE_CARDS[0] = Single.Resource.GetSprite("UI/Image/card1");
                SPRITE_CARDS[1] = Single.Resource.GetSprite("UI/Image/card2");
                SPRITE_CARDS[2] = Single.Resource.GetSprite("UI/Image/card3");
                SPRITE_CARDS[3] = Single.Resource.GetSprite("UI/Image/card4");
                SPRITE_CARDS[4] = Single.Resource.GetSprite("UI/Image/card5");
            }

            if (SPRITE_CARD_FRAMES == null)
            {
                SPRITE_CARD_FRAMES = new Sprite[5];
                SPRITE_CARD_FRAMES[0] = Single.Resource.GetSprite("UI/Image/cardinner1");
                SPRITE_CARD_FRAMES[1] = Single.Resource.GetSprite("UI/Image/cardinner2");
                SPRITE_CARD_FRAMES[2] = Single.Resource.GetSprite("UI/Image/cardinner3");
                SPRITE_CARD_FRAMES[3] = Single.Resource.GetSprite("UI/Image/cardinner4");
                SPRITE_CARD_FRAMES[4] = Single.Resource.GetSprite("UI/Image/cardinner5");
            }

            // Listeners are added once per instance, so the abstract handlers run on each button
            // click and on each on and off change of the toggle.
            buttonSelect.onClick.AddListener(OnClick_SelectButton);
            buttonInfo.onClick.AddListener(OnClick_InfoButton);
            toggleBookmark.onOn.AddListener(OnPress_BookmarkToggle);
            toggleBookmark.onOff.AddListener(OnRelease_BookmarkToggle);

            // Only SetBookmark with show set to true makes the toggle visible.
            toggleBookmark.gameObject.SetActive(false);
        }

        public void SetRecipe(CUserRecipeInfo recipe)
        {
            // The hook runs before the property is updated, so inside OnSet_Recipe the recipe
            // property still holds the previous recipe, or null on the first call.
            OnSet_Recipe(recipe);

            this.recipe = recipe;
            // A 3 star recipe selects index 2, which is card3 and cardinner3; a star count outside
            // 1 to 5 indexes past the arrays and throws IndexOutOfRangeException.
            imageCard.sprite = SPRITE_CARDS[recipe.GetRareStar() - 1];
            imageCardFrame.sprite = SPRITE_CARD_FRAMES[recipe.GetRareStar() - 1];
        }

        protected abstract void OnSet_Recipe(CUserRecipeInfo recipe);
        protected abstract void OnClick_InfoButton();
        protected abstract void OnClick_SelectButton();
        protected abstract void OnPress_BookmarkToggle(UGUIToggle toggle);
        protected abstract void OnRelease_BookmarkToggle(UGUIToggle toggle);

        public void SetBookmark(BookMarkShape bookmark, bool show)
        {
            // Reads the stored recipe, so SetRecipe must come first; the on state is set before
            // the sprites for the shape are swapped.
            toggleBookmark.isOn = recipe.HasBookmark(bookmark);
            toggleBookmark.gameObject.SetActive(show);

            // A shape other than the three listed keeps whatever sprites the toggle already had.
            switch (bookmark)
            {
                case BookMarkShape.HEART:
                    toggleBookmark.backgroundSprite = SPRITE_HEART_BOOKMARK_FRAME;
                    toggleBookmark.selectedSprite = SPRITE_HEART_BOOKMARK;
                    break;


                case BookMarkShape.CRESCENT:
                    toggleBookmark.backgroundSprite = SPRITE_MOON_BOOKMARK_FRAME;
                    toggleBookmark.selectedSprite = SPRITE_MOON_BOOKMARK;
                    break;


                case BookMarkShape.SUN:
                    toggleBookmark.backgroundSprite = SPRITE_SUN_BOOKMARK_FRAME;
                    toggleBookmark.selectedSprite = SPRITE_SUN_BOOKMARK;
                    break;
            }
        }
    }
}
