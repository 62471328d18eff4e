/*
 * Shows one recipe's picture, name, master badge and cook point progress. SetRecipe stores the
 * recipe and draws it, while UpdateUI redraws from whatever recipe it is given without changing
 * the stored one.
 */
using UnityEngine;

namespace Cook2.Restaurant
{
    public class RecipeUI_CookPointIndicator : UGUIBase
    {
        public UGUIImage imageFood;
        public UGUIImage imageMaster;
        public UGUILabel labelName;
        public UGUILabel labelCookPoint;
        public UGUIProgressBar progressCookPoint;

        public CUserRecipeInfo recipe { get; private set; }

        public void SetRecipe(CUserRecipeInfo recipe)
        {
            this.recipe = recipe;
            UpdateUI(recipe);
        }

        public void UpdateUI(CUserRecipeInfo recipe)
        {
            imageFood.sprite = recipe.GetRecipeSprite();
            imageMaster.gameObject.SetActive(recipe.IsMaster());
            labelName.text = recipe.GetName();
            labelCookPoint.text = $"{recipe.m_iCookPoint} / {recipe.GetMaxCookPoint()}";
            // Float division gives the fill fraction, so 30 of 120 points yields 0.25.
            progressCookPoint.value = (float)(recipe.m_iCookPoint) / (float)recipe.GetMaxCookPoint();
        }
    }
}
