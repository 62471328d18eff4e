/*
 * Buy screen with four scroll lists of shop cards (recipes, interiors, items, packages) and two
 * currency HUDs. OnOpen binds both HUDs to the user and opens the controller. When that controller
 * is a PiyoShopController_BuyWindow, it also hooks the controller's scroll save and restore into
 * the window's tween callbacks. OnClose releases the HUDs and closes the controller. Each Load
 * method initializes one scroll view with callbacks that hand the card component and the model to
 * the caller's handlers, and then stores the list size.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;

namespace Cook2 {
namespace Town {
//********************************************************************************************
//! @brief ピヨぴのショップ画面
//********************************************************************************************
public class PiyoShopView_BuyWindow : IWindowView
{
	//========================================================
	// Public Variants
	//========================================================
    public int          recipecount;
    /// <summary>
    /// These counts are written by the matching Load methods and hold the size of the last list
    /// loaded into each scroll.
    /// </summary>
    public int          interiorcount;
    public int          itemcount;
    public int          packageitemcount;
    public UserView_MoneyHUD   pecoriMedalHud;
    public UserView_MoneyHUD   piyoStampHud;
    public UGUIToggleGroup categoryTogglges;
    public UGUIScrollView recipeScroll;
    public UGUIScrollView interiorScroll;
    public UGUIScrollView itemScroll;
    public UGUIScrollView packageItemScroll;
    public Text piyokoSpeech;
    public UIEmptyNotice emptyNotice;

	//========================================================
	// Interface Functions
	//========================================================
    protected override void OnOpen()
    {
        pecoriMedalHud.SetModel(Single.User);
        piyoStampHud.SetModel(Single.User);
        OpenController();

        // With any other controller type, no scroll callbacks are set.
        PiyoShopController_BuyWindow controller = this.controller as PiyoShopController_BuyWindow;
        if(controller != null)
        {
            // The controller's move runs after the open tween finishes, and its save runs before
            // the close tween starts.
            this.window.onOpenTweenFinish = controller.MoveScrollPosition;
            this.window.onCloseBefTween = controller.SaveScrollPosition;
        }
    }

    protected override void OnClose()
    {
        // Releases the HUDs that OnOpen bound to the user.
        pecoriMedalHud.Release();
        piyoStampHud.Release();
        CloseController();
    }

    public void LoadRecipeCards(float scrollPos, List<PiyoShopItemModel> recipes,
        Action<PiyoShopItemView_RecipeCard, PiyoShopItemModel> onSet,
        Action<PiyoShopItemView_RecipeCard, PiyoShopItemModel> onUpdate)
    {
        // Each row's card component and its data cast to PiyoShopItemModel are forwarded. The cast
        // yields null for other data, and GetComponent yields null if the row lacks the card, and
        // those nulls reach the handler as they are.
        recipeScroll.Initialize(scrollPos, recipes, (card, data) => { onSet(card.GetComponent<PiyoShopItemView_RecipeCard>(), data as PiyoShopItemModel); },
                                                    (card, data) => { onUpdate(card.GetComponent<PiyoShopItemView_RecipeCard>(), data as PiyoShopItemModel); });

        this.recipecount = recipes.Count;
        // Only the recipe loader sets the speech text, to table string 12010014.
        this.piyokoSpeech.text = Single.Table.GetString(12010014);
    }

    public void LoadInteriorCards(float scrollPos, List<PiyoShopItemModel> cobjects,
        Action<PiyoShopItemView_CobjectCard, PiyoShopItemModel> onSet,
        Action<PiyoShopItemView_CobjectCard, PiyoShopItemModel> onUpdate)
    {
        // Same wiring as the recipe list, using the CobjectCard component.
        interiorScroll.Initialize(scrollPos, cobjects, (card, data) => { onSet(card.GetComponent<PiyoShopItemView_CobjectCard>(), data as PiyoShopItemModel); },
                                                       (card, data) => { onUpdate(card.GetComponent<PiyoShopItemView_CobjectCard>(), data as PiyoShopItemModel); });

        this.interiorcount = cobjects.Count;
    }

    public void LoadItemCards(float scrollPos, List<PiyoShopItemModel> items,
        Action<PiyoShopItemView_ItemCard, PiyoShopItemModel> onSet,
        Action<PiyoShopItemView_ItemCard, PiyoShopItemModel> onUpdate)
    {
        // Same wiring for item cards.
        itemScroll.Initialize(scrollPos, items, (card, data) => { onSet(card.GetComponent<PiyoShopItemView_ItemCard>(), data as PiyoShopItemModel); },
                                                (card, data) => { onUpdate(card.GetComponent<PiyoShopItemView_ItemCard>(), data as PiyoShopItemModel); });

        this.itemcount = items.Count;
    }

    public void LoadPackageItemCards(float scrollPos, List<PiyoShopItemModel> packageitems,
        Action<PiyoShopItemView_PackageItemCard, PiyoShopItemModel> onSet,
        Action<PiyoShopItemView_PackageItemCard, PiyoShopItemModel> onUpdate)
    {
        // Same wiring for package cards.
        packageItemScroll.Initialize(scrollPos, packageitems, (card, data) => { onSet(card.GetComponent<PiyoShopItemView_PackageItemCard>(), data as PiyoShopItemModel); },
                                                                              (card, data) => { onUpdate(card.GetComponent<PiyoShopItemView_PackageItemCard>(), data as PiyoShopItemModel); });

        this.packageitemcount = packageitems.Count;
    }

    /// <summary>
    /// Serializable so it can be set up in the inspector. SetNotice shows the parent with table
    /// string 1010035 only when count is 0 and hides it for any other count.
    /// </summary>
    [Serializable]
    public class UIEmptyNotice
    {
        public GameObject parent;
        public Text notice;
        public void SetNotice(int count)
        {
            if (count == 0)
            {
                parent.SetActive(true);
                notice.text = Single.Table.GetString(1010035);
            }
            else
            {
                parent.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Max comes after the four real categories and so equals 4.
    /// </summary>
    public enum Category
    {
        Recipe,
        Interior,
        Item,
        PackageItem,
        Max,
    }
}

// EOF
}}
