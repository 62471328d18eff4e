/*
 * Recipe card variant that fills its view from a user recipe: icon, level, name, cook time,
 * vital-point cost and rarity stars. SetRecipe on the base card reaches OnSet_Recipe, which
 * redraws everything. The info and select buttons re-raise the base card's events with this card.
 * The bookmark toggle adds or removes the recipe under whichever bookmark shape
 * Window_RecipeCardList currently holds.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Restaurant
{
    public class RecipeUI_GonroCard : RecipeUI_Card
    {
        public Image[] imageStars;
        public Image imageRecipeIcon;
        public Text textRecipeLevel;
        public Text textRecipeName;
        public Text textCookTime;
        public Text textBodyCost;

        protected override void OnSet_Recipe(CUserRecipeInfo recipe)
        {
            UpdateUI(recipe);
        }
        protected override void OnClick_InfoButton()
        {
            eventInfoClick.Invoke(this);
        }
        protected override void OnClick_SelectButton()
        {
            eventCardSelect.Invoke(this);
        }
        /// <summary>
        /// Reads the shape from Window_RecipeCardList.Instance, so that window must have been
        /// initialized before a card's bookmark toggle is pressed.
        /// </summary>
        protected override void OnPress_BookmarkToggle(UGUIToggle toggle)
        {
            recipe.SetBookmark(Window_RecipeCardList.Instance.bookmark);
        }
        protected override void OnRelease_BookmarkToggle(UGUIToggle toggle)
        {
            recipe.RemoveBookmark(Window_RecipeCardList.Instance.bookmark);
        }

        private void UpdateUI(CUserRecipeInfo recipe)
        {
            var cookTime   = new Timer.Time((int)recipe.GetCookTime());
            imageRecipeIcon.sprite = recipe.GetRecipeSprite();
            textRecipeLevel.text  = string.Format("Lv.{0}", recipe.m_iLevel);
            textRecipeName.text   = recipe.GetName();
            // The hour is not padded, while minutes and seconds always take two digits. For
            // example, 1 hour, 5 minutes and 9 seconds shows as "1:05:09".
            textCookTime.text     = string.Format("{0}:{1:00}:{2:00}", cookTime.hour, cookTime.minute, cookTime.second);
            textBodyCost.text     = recipe.GetVitalPoint().ToString();
            // Shows as many star images as the recipe's rarity and hides the rest. With rarity 3
            // and five images, stars 0 to 2 are shown and 3 and 4 are hidden.
            for (int i = 0; i < imageStars.Length; i++)
            {
                imageStars[i].gameObject.SetActive(i < recipe.GetRareStar());
            }
        }
    }
}
