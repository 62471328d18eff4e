using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2.MVC;
using Cook2.Framework.UI;

/// <summary>
/// Premium card widgets. Unlike the item card, InitializeItemTag here does not reset m_Button, so
/// only InitializeBlackImage sets it.
/// </summary>
public class ShopView_PremiumCard : IViewComponent<ShopInfo>
{
	public Text DayText;				// 상점 프리미엄 상품 기한 텍스트
	public Image SaleImage;				// 상점 프리미엄 상품 할인 블럭
	public Text SaleText;				// 상점 프리미엄 상품 할인 도장에 나오는 텍스트
	public Image BuyLimitedImage;		// 상점 프리미엄 상품 구입 제한 블럭
	public Text BuyLimitedText;			// 상점 프리미엄 상품 남은 구입 횟수 텍스트
	public Image TimeLimitedImage;		// 상점 프리미엄 상품 한정 단위
	public Image NewImage;				// 상점 프리미엄 상품 신규 단위 
	public Text PriceText;				// 상점 프리미엄 상품 가격 텍스트
	public Image BlackImage;         // 청소년 결제현황 
	public CKButton	m_Button;
	public GameObject m_SoldOut;         // 한정기간 아이템일 때 판매 끝이 있다면 알려줌

	public void InitializeTitle()
	{
		// The period shown is Count plus Bonus, so 30 + 7 shows 37.
		DayText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(1010013),
					new string[] { (model.Count + model.Bonus).ToString() });
	}

	public void InitializeItemTag(ShopTagType type, float discount, uint referenceID, int restrictionCount, uint shopID = 0)
	{
		SaleImage.gameObject.SetActive(false);
		BuyLimitedImage.gameObject.SetActive(false);
		TimeLimitedImage.gameObject.SetActive(false);
		NewImage.gameObject.SetActive(false);

		if (m_SoldOut != null)
			m_SoldOut.SetActive(false);

		switch (type)
		{
		case ShopTagType.New:
			NewImage.gameObject.SetActive(true);
			break;

		case ShopTagType.Discount:
			SaleImage.gameObject.SetActive(true);
			// discount is a fraction, so 0.2 shows "20%".
			SaleText.text = Mathf.FloorToInt(discount * 100).ToString() + "%";
			break;

		case ShopTagType.BuyLimited:
			ProcessBuyLimitedItem(restrictionCount, shopID);
			break;

		case ShopTagType.TimeLimited:
			TimeLimitedImage.gameObject.SetActive(true);
			break;

		// Other tags still get the purchase-limit badge when a limit exists.
		default:
			ProcessBuyLimitedItem(restrictionCount, shopID);
			break;
		}
	}

	public void InitializePremiumItemPrice(int price)
	{
		PriceText.gameObject.SetActive(true);
		// Below 100 the number is printed plainly, since "0,0" would turn 5 into "05".
		PriceText.text = price >= 100 ? string.Format("{0:0,0}", price) : price.ToString();
	}

	/// <summary>
	/// The age type's integer value serves as the ceiling for MonthPayTotal plus this price. No age
	/// or over 20 is never limited.
	/// </summary>
	public void InitializeBlackImage()
	{
		if(Single.User.CurrentPurchaseAge == PurchaseRestrictionsAgeType.NO_AGE_EXIST ||
			Single.User.CurrentPurchaseAge == PurchaseRestrictionsAgeType.AGE_OVER_20)
		{
			UGUIExpansion.SetVisible (BlackImage, false);
			m_Button.interactable = true;
		}
		// 구매 제한에 걸림
		else if (Single.User.MonthPayTotal + model.Price > (int)Single.User.CurrentPurchaseAge)
		{
			UGUIExpansion.SetVisible (BlackImage, true);
			m_Button.interactable = false;
		}
		// 구매 가능
		else
		{
			UGUIExpansion.SetVisible (BlackImage, false);
			m_Button.interactable = true;
		}
	}

	/// <summary>
	/// A limit of zero or less shows nothing. Otherwise the remaining count is clamped at 0, and
	/// reaching 0 shows m_SoldOut.
	/// </summary>
	public void ProcessBuyLimitedItem(int restrictionCount, uint shopID)
	{
		// 한정수량
		if (restrictionCount > 0)
		{
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("ProcessBuyLimitedItem : shopID = " + shopID + ", restrictionCount = " + restrictionCount + ", GetLimitedItemCountByItemID = " + Single.User.GetLimitedItemCountByItemID(shopID));
			}
			// 구입 가능 수량을 체크
			int iPurchasableAmount = Mathf.Max(0, restrictionCount - Single.User.GetLimitedItemCountByItemID(shopID));
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.Log("remainPurchasableCount = " + iPurchasableAmount);
			}
			// 남은 판매 수량을 보여줌
			BuyLimitedImage.gameObject.SetActive(true);
			BuyLimitedText.text = iPurchasableAmount.ToString();

			if (iPurchasableAmount <= 0 || Single.User.GetLimitedItemCountByItemID(shopID) >= restrictionCount)
			{
				BuyLimitedText.text = "0";
				if (m_SoldOut != null)
					m_SoldOut.SetActive(true);
			}
		}
	}
}
