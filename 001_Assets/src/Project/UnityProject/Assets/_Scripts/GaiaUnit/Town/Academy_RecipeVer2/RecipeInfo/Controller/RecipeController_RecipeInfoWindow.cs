/*
 * Fills a recipe detail window from a RecipeData model. Initialization hides the stamps, lock
 * toggle, master image, experience slider and every level object, then calls Notify, and OnNotify
 * writes the model into the view. Non-Food recipes only get their sprite, category icon and powder
 * value. Food recipes also get ability, quantity, level, flavor and cook-point values.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Cook2;
using Cook2.MVC;

public class RecipeController_RecipeInfoWindow : IController<RecipeData, RecipeView_InfoWindow>
{
    /// <summary>
    /// Passed unchanged to updateRecipe together with the icon sprite in both branches.
    /// </summary>
    private bool m_Color;

    // 생성자
    public RecipeController_RecipeInfoWindow(bool color)
    {
        m_Color = color;

    }

    protected override void OnInitialize()
    {
        this.view.MaxFlavorStamp.SetVisible(false);
        this.view.MaxQuantityStamp.SetVisible(false);
        this.view.MaxLevelStamp.SetVisible(false);
        this.view.lockToggle.SetVisible(false);
        this.view.masterImage.SetVisible(false);
        this.view.expSlider.SetVisible(false);

        for (int i = 0; i < this.view.LevelObjectList.Length; ++i)
        {
            this.view.LevelObjectList[i].SetActive(false);
        }

        // MVC Notify
        Notify();
    }

    protected override void OnRelease()
    {

    }

    protected override void OnNotify()
    {
        this.view.updateBackground(model.isPurpleCard, model.rareStar);
        this.view.updateRareStar(model.rareStar);
        this.view.updateRecipeName(model.name);
        this.view.updateTitleTexts();

        // 양념류
        if (model.useType != RecipeUseType.Food)
        {
            this.view.updateRecipe(Single.Resource.GetSprite(model.iconFile), m_Color);
            this.view.updateRecipeIcon(model.mainCategory, model.foodCategory, (uint)model.themeID);
            this.view.updatePowderValue();
            return;
        }

        // 레시피 능력치 설정
        this.view.updateAbilityValue((int)model.cookTime, model.cookPrice, model.vitalCost, model.cookCost);
        this.view.updateValueByQuantity(model.cookQuantity);
        // The level cap passed is ten times the rarity, so rareStar 3 gives 30.
        this.view.updateValueByMaxLevel(model.rareStar, model.rareStar * 10);
        // The flavor shown is the table's level-1 flavor for this rarity plus model.flavor; a
        // table value of 40 plus a flavor of 5 shows 45.
        this.view.updateValueByFlavor(Single.Table.GetRecipeFlavor(1, model.rareStar) + model.flavor);
        this.view.updateValueByCookPoint(false, model.maxCookPoint, 0);
        this.view.updateRecipeIcon(model.mainCategory, model.foodCategory, (uint)model.themeID);
        this.view.updateRecipe(Single.Resource.GetSprite(model.iconFile), m_Color);
    }
}
