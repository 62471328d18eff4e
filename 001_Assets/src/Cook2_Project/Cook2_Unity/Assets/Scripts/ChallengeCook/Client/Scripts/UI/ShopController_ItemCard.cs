/*
 * Controls one shop item card. OnNotify pushes the model's name, image, price, count, bonus, tag
 * and purchase restriction overlay into the view. The card's own CKButton handles taps, which pass
 * the model to the click callback. Long presses pass the model to the package callback, but only
 * for Package unit types. Listeners attached in OnInitialize are removed in OnRelease.
 */
using UnityEngine;
using UnityEngine.Events;
using Cook2;
using Cook2.Framework.UI;
using Cook2.MVC;

public class ShopController_ItemCard : IController<ShopInfo, ShopView_ItemCard>
{
	// 상점 아이템 클릭시 나타나는 팝업
	private System.Action<ShopInfo> m_onClick;
	/// <summary>
	/// This callback runs from a long press, not from a tap.
	/// </summary>
	private System.Action<ShopInfo> m_onPackageClick;

	private System.Action<ShopInfo> m_onPackageLongPress;

	public ShopController_ItemCard(System.Action<ShopInfo> onClick, System.Action<ShopInfo> onPackageClick)
	{
		m_onClick = onClick;
		m_onPackageClick = onPackageClick;
	}

	protected override void OnInitialize()
	{
		if (view != null)
		{
			CKButton cardImage = view.GetComponent<CKButton>();
			if (cardImage != null)
			{
				// 클릭
				cardImage.onClick.AddListener(onClick_CardImage);
				cardImage.onLongPress.AddListener(onLongPress_CardImage);
				cardImage.SetDownEffectState(true);
			}
		}
	}

	protected override void OnRelease()
	{
		if (view != null)
		{
			CKButton cardImage = view.GetComponent<CKButton>();
			if (cardImage != null)
			{
				// 클릭 
				cardImage.onClick.RemoveListener(onClick_CardImage);
				cardImage.onLongPress.RemoveListener(onLongPress_CardImage);
			}
		}
	}

	private void onClick_CardImage(CKButton button)
	{
		if (model != null && m_onClick != null)
			m_onClick(model);
	}

	private void onLongPress_CardImage(CKButton button)
	{
		// A long press on a card whose model is null or not a package does nothing.
		if(model != null && model.UnitType == UnitType.Package)
			if (m_onPackageClick != null)
				m_onPackageClick(model);
	}

	protected override void OnNotify()
	{
		base.OnNotify();

		if (this.view != null && this.model != null)
		{
			view.InitializeItemName(model.NameIndex);
			view.InitializeItemImage(model.ResourcePath);
			// The price is floored to an int before display.
			view.InitializeItemPrice(model.MoneyType, model.Discount, Mathf.FloorToInt(model.Price));
			// The count shown is Count plus Bonus, while the bonus line gets Count alone; Count
			// 100 and Bonus 20 show 120 here and "100" and "20" in the bonus text.
			view.InitializeItemCount(model.MenuTab, model.Count + model.Bonus);
			view.InitializeItemBonus(model.MenuTab, model.Bonus, Mathf.FloorToInt(model.Count), model.ReferenceID);
			// The tag re-enables the button and the black image, called after it, decides the
			// final interactable state.
			view.InitializeItemTag(model.TagType, model.Discount, model.ReferenceID, model.RestrictionCount, model.ShopID);
			view.InitializeBlackImage();
		}
	}
}
