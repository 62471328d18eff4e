/*
 * Fills one recipe mini card from its RecipeData: rarity text, icon, grayed look and new badge on
 * each model notification, and opens the recipe info popup when the frame is clicked. The click
 * handler is bound in OnInitialize and unbound in OnRelease, so the two calls must stay paired.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
using Cook2.MVC;

/// <summary>
/// レシピ情報のミニカード用コントローラー.
/// </summary>
public class CollectionController_RecipeMiniCard : IController<RecipeData, CollectionView_MiniCard>
{
    protected override void OnInitialize()
    {
        base.OnInitialize();

        UGUIExpansion.SetVisible(view.NewImage, false);

        UGUIExpansion.SetVisible(view.ItemImage, true);
        UGUIExpansion.SetVisible(view.RareImage, true);
        UGUIExpansion.SetVisible(view.RareText, true);
        UGUIExpansion.SetVisible(view.ChefName, false);

        UGUIEvent_Click.Enable(view.FrameButton, OnPress_CardImage);
    }

    protected override void OnRelease()
    {
        base.OnRelease();
        UGUIEvent_Click.Disable(view.FrameButton, OnPress_CardImage);
    }

    /// <summary>
    /// モデル更新通知時のコールバック.
    /// </summary>  
    protected override void OnNotify()
    {
        view.RareText.text = model.rareStar.ToString();
        view.ItemImage.sprite = Single.Resource.GetSprite(model.iconFile);
        // If no sprite is found, the icon is hidden and the method returns early, leaving the
        // protect image, materials and new badge as they were.
        if (view.ItemImage.sprite == null)
        {
            UGUIExpansion.SetVisible(view.ItemImage, false);
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("Not Found Recipe Resource  " + model.iconFile);
            }
            return;
        }
        view.ItemImage.transform.localScale = Vector2.one;

        // A RetentionIndex of -1 or less means the recipe is not held, so the protect image is
        // shown and both images are grayed.
        UGUIExpansion.SetVisible(view.ProtectImage, model.RetentionIndex <= -1);
        if (model.RetentionIndex <= -1)
        {
            view.ItemImage.material = Cook2.Constants.GRAY_SHADER_MATERIAL;
            view.RareImage.material = Cook2.Constants.GRAY_SHADER_MATERIAL;
        }
        else
        {
            view.ItemImage.material = Cook2.Constants.DEFAULT_SHADER_MATERIAL;
            view.RareImage.material = Cook2.Constants.DEFAULT_SHADER_MATERIAL;
        }
        UGUIExpansion.SetVisible(view.NewImage, model.IsNew);
    }

    private void OnPress_CardImage()
    {
        // The window is released and re-initialized on every open. The flag passed is true only
        // for a RetentionIndex above -1, the inverse of the gray test.
        Single.UIPanel.OpenPopup<RecipeView_InfoWindow>(window =>
        {
            window.Release();
            window.Initialize(model, new RecipeController_RecipeInfoWindow(model.RetentionIndex > -1));
        });
    }
}
