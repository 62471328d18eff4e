/*
 * Shows one food category's recipe-expert status: its icon, its name, the user's level and an
 * experience bar. SetCategory stores the category, picks the icon and refreshes the texts from
 * Single.User. The expert button opens Window_RecipeExpertInfo and selects the toggle for the same
 * category. The indicator's own category therefore decides both what it displays and which tab the
 * expert window lands on.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Restaurant
{
    public class RecipeUI_ExpertIndicator : MonoBehaviour
    {
        /// <summary>
        /// Resource paths loaded through Single.Resource.GetSprite, one for each of the six food
        /// categories handled in SetCategory.
        /// </summary>
        private const string RECIPE_APPETIZER_PATH = "UI/Icon/Icon_Food_Appetizer";
        private const string RECIPE_SOUP_PATH      = "UI/Icon/Icon_Food_Soup";
        private const string RECIPE_MAIN1_PATH     = "UI/Icon/Icon_Food_Main1";
        private const string RECIPE_MAIN2_PATH     = "UI/Icon/Icon_Food_Main2";
        private const string RECIPE_DESSERT_PATH   = "UI/Icon/Icon_Food_Dessert";
        private const string RECIPE_BEVERAGE_PATH  = "UI/Icon/Icon_Food_Beverage";

        public CRecipeFoodCategory category;
        public Image imageIcon;
        public Text textTitle;
        public Text textLevel;
        public Button buttonExpert;
        public UGUIProgressBar progressExp;

        private void Awake()
        {
            buttonExpert.onClick.AddListener(OnClick_ExpertButton);
        }
        /// <summary>
        /// Clears only the two texts; the icon sprite and the progress bar keep their last values.
        /// </summary>
        public void Reset()
        {
            textTitle.text = string.Empty;
            textLevel.text = string.Empty;
        }
        /// <summary>
        /// Maps the category to a toggle index in the same order that
        /// Window_RecipeExpertInfo.OnPress_CategoryToggles maps indexes back to categories
        /// (Appetizer 0 through Beverage 5). A category not listed in the switch falls back to
        /// index 0.
        /// </summary>
        private void OnClick_ExpertButton()
        {
            int toggleIndex = 0;
            switch (category)
            {
                case CRecipeFoodCategory.Appetizer: toggleIndex = 0; break;
                case CRecipeFoodCategory.Soup: toggleIndex = 1; break;
                case CRecipeFoodCategory.Main_1: toggleIndex = 2; break;
                case CRecipeFoodCategory.Main_2: toggleIndex = 3; break;
                case CRecipeFoodCategory.Dessert: toggleIndex = 4; break;
                case CRecipeFoodCategory.Beverage: toggleIndex = 5; break;
            }
            // The window is opened before its category toggle is set, so the selected tab matches
            // this indicator.
            Window_RecipeExpertInfo.Instance.Open();
            Window_RecipeExpertInfo.Instance.categoryToggles.SetToggle(toggleIndex, true);
        }

        /// <summary>
        /// A category outside the six cases leaves the previous icon sprite in place. The texts are
        /// still refreshed from the current user.
        /// </summary>
        public void SetCategory(CRecipeFoodCategory category)
        {
            this.category = category;
            switch (category)
            {
                case CRecipeFoodCategory.Appetizer: imageIcon.sprite = Single.Resource.GetSprite(RECIPE_APPETIZER_PATH); break;
                case CRecipeFoodCategory.Soup:      imageIcon.sprite = Single.Resource.GetSprite(RECIPE_SOUP_PATH); break;
                case CRecipeFoodCategory.Main_1:    imageIcon.sprite = Single.Resource.GetSprite(RECIPE_MAIN1_PATH); break;
                case CRecipeFoodCategory.Main_2:    imageIcon.sprite = Single.Resource.GetSprite(RECIPE_MAIN2_PATH); break;
                case CRecipeFoodCategory.Dessert:   imageIcon.sprite = Single.Resource.GetSprite(RECIPE_DESSERT_PATH); break;
                case CRecipeFoodCategory.Beverage:  imageIcon.sprite = Single.Resource.GetSprite(RECIPE_BEVERAGE_PATH); break;
            }
            UpdateUI(Single.User);
        }
        public void UpdateUI(CKUserData user)
        {
            // The title is the enum member's name, for example Main_1, not a localized string.
            textTitle.text = category.ToString();
            textLevel.text = string.Format("Lv.{0}", user.GetRecipeExpertLevel(category));
            progressExp.value = user.GetRecipeExpertCurrentExp(category) / user.GetRecipeExpertMaxExp(category);
        }
    }
}
