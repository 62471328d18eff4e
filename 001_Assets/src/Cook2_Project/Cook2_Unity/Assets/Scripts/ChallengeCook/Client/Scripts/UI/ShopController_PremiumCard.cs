/*
 * Controls a premium shop card. A tap passes the model to the constructor callback. OnNotify fills
 * the day title, the floored price, the tag and the purchase restriction overlay, calling the tag
 * before the overlay so the overlay sets the final button state.
 */
using UnityEngine;
using UnityEngine.Events;
using Cook2;
using Cook2.Framework.UI;
using Cook2.MVC;

public class ShopController_PremiumCard : IController<ShopInfo, ShopView_PremiumCard>
{
	// 상점 아이템 클릭시 나타나는 팝업
	private System.Action<ShopInfo> m_onClick;

	public ShopController_PremiumCard(System.Action<ShopInfo> onClick)
	{
		m_onClick = onClick;
	}

	protected override void OnInitialize()
	{
		view.GetComponent<CKButton>().onClick.AddListener(onClick_CardImage);

	}

	protected override void OnRelease()
	{
		view.GetComponent<CKButton>().onClick.RemoveListener(onClick_CardImage);
	}

	private void onClick_CardImage(CKButton button)
	{
		if (m_onClick != null)
			m_onClick(model);
	}

	protected override void OnNotify()
	{
		base.OnNotify();

		view.InitializeTitle();
		view.InitializePremiumItemPrice(Mathf.FloorToInt(model.Price));
		view.InitializeItemTag(model.TagType, model.Discount, model.ReferenceID, model.RestrictionCount, model.ShopID);
		view.InitializeBlackImage();
	}
}
