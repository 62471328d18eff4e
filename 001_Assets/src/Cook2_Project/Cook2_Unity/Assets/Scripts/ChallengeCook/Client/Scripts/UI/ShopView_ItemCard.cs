/*
 * Displays one shop item card. Each Initialize method first hides its widgets, then shows only
 * those its input calls for, so a reused card keeps nothing from the previous item. Prices, counts
 * and bonuses get thousands separators above a threshold. Limited stock is the restriction count
 * minus what the user has already bought. The age overlay disables the button when this month's
 * payments plus the price exceed the limit.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2.MVC;
using Cook2.Framework.UI;

public class ShopView_ItemCard : IViewComponent<ShopInfo>
{
	public Image ItemImage;				// 상점 아이템 아이콘 이미지
	public Text NameText;				// 상점 아이템 명
	public Text CountText;				// 상점 아이템 개수 텍스트
	public Image PriceUnitImage;		// 상점 아이템 가격 단위 (루비, 코인)
	public Text PriceText;				// 상점 아이템 가격 텍스트
	public Text BonusText;				// 상점 아이템 보너스 개수 텍스트
	public Image SaleImage;				// 상점 아이템 할인 블럭
	public Text SaleText;				// 상점 아이템 할인 도장에 나오는 텍스트
	public Image BuyLimitedImage;		// 상점 아이템 구입 제한 블럭
	public Text BuyLimitedText;			// 상점 아이템 남은 구입 횟수
	public Image TimeLimitedImage;		// 상점 아이템 한정 단위 
	public Image NewImage;				// 상점 아이템 신규 단위 

	public GameObject EventPriceObject;	// 상점 아이템 묶음 오브젝트 
	public Image EventGoodsUnitImage;	// 상점 아이템 이벤트 가격 단위 (Krw, USD)
	public Text EventPriceText;			// 상점 아이템 이벤트 가격

	public Image m_ImageDisable;         // 청소년 결제현황 
	public CKButton	m_Button;
	public GameObject m_SoldOut;         // 한정기간 아이템일 때 판매 끝이 있다면 알려줌

	public void InitializeItemName(uint nameIndex)
	{
		this.NameText.text = StringUtility.CheckRecipeName(Single.Table.GetString(nameIndex), 10);
	}

	public void InitializeItemImage(string resourcePath)
	{
		// 상점 아이템의 최상단에 있는 이미지 오브젝트 초기화 & 이미지 획득에 실패하여 null로 초기화 된 경우 미출력.
		ItemImage.gameObject.SetActive(false);
		// When the sprite lookup gives null, the image stays hidden.
		ItemImage.sprite = Single.Resource.GetSprite(resourcePath);
		if (ItemImage.sprite == null)
			return;
		ItemImage.gameObject.SetActive(true);
	}

	public void InitializeItemTag(ShopTagType type, float discount, uint referenceID, int restrictionCount, uint shopID = 0)
	{
		// The four tags, the sold-out mark and the button are reset before the switch.
		SaleImage.gameObject.SetActive(false);
		BuyLimitedImage.gameObject.SetActive(false);
		TimeLimitedImage.gameObject.SetActive(false);
		NewImage.gameObject.SetActive(false);

		if(m_Button != null)
			m_Button.interactable = true;
		if (m_SoldOut != null)
			m_SoldOut.SetActive(false);

		switch (type)
		{
		case ShopTagType.New:
			NewImage.gameObject.SetActive(true);
			break;

		case ShopTagType.Discount:
			SaleImage.gameObject.SetActive(true);
			// The fraction becomes a floored percent, so 0.155 shows "15%".
			SaleText.text = Mathf.FloorToInt(discount * 100).ToString() + "%";
			break;

		case ShopTagType.BuyLimited:
			ProcessBuyLimitedItem(restrictionCount, shopID);
			break;

		case ShopTagType.TimeLimited:
			TimeLimitedImage.gameObject.SetActive(true);
			break;

		// Untagged or unknown types also run the stock check; New, Discount and TimeLimited skip
		// it.
		default:
			ProcessBuyLimitedItem(restrictionCount, shopID);
			break;
		}
	}

	/// <summary>
	/// A restriction count of 0 or less means no limit, and nothing is shown. With a limit of 5 and
	/// 3 bought it shows "2"; with 6 bought, Max clamps to 0, the text is "0" and the sold-out mark
	/// appears. The button state is not touched here.
	/// </summary>
	public void ProcessBuyLimitedItem(int restrictionCount, uint shopID)
	{
		// 한정수량
		if (restrictionCount > 0)
		{
            // 구입 가능 수량을 체크
            int iPurchasableAmount = Mathf.Max(0, restrictionCount - Single.User.GetLimitedItemCountByItemID(shopID));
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

	public void InitializeItemPrice(CGoodsType goodsType, float discount, int price)
	{
		if (SelectServerSetting.m_ShowLog)
			Debug.LogWarningFormat("머니타입 : {0}, 가격 : {1}", goodsType, price);
		// All price widgets are hidden first, so a goods type not listed shows no price.
		PriceUnitImage.gameObject.SetActive(false);
		PriceText.gameObject.SetActive(false);
		EventPriceObject.SetActive(false);
		EventPriceText.gameObject.SetActive(false);

		switch (goodsType)
		{
		case CGoodsType.Ruby:
			PriceUnitImage.gameObject.SetActive(true);
			PriceUnitImage.sprite = Single.Resource.GetSprite("Icon_shopmoney_ruby");
			PriceText.gameObject.SetActive(true);
			// Pattern "0,0" pads to two digits, so 5 would show "05"; values under 100 use plain
			// ToString, while 1500 becomes "1,500" (separator by culture).
			PriceText.text = price >= 100 ? string.Format("{0:0,0}", price) : price.ToString();
			break;

		case CGoodsType.Coin:
			PriceUnitImage.gameObject.SetActive(true);
			PriceUnitImage.sprite = Single.Resource.GetSprite("Icon_shopmoney_coin");
			PriceText.gameObject.SetActive(true);
			PriceText.text = price >= 100 ? string.Format("{0:0,0}", price) : price.ToString();
			break;

		case CGoodsType.PiyoStamp:
			PriceUnitImage.gameObject.SetActive(true);
			PriceUnitImage.sprite = Single.Resource.GetSprite("Icon_shopmoney_piyopoint");
			PriceText.gameObject.SetActive(true);
			PriceText.text = price >= 100 ? string.Format("{0:0,0}", price) : price.ToString();
			break;

		case CGoodsType.PekoriMedal:
			PriceUnitImage.gameObject.SetActive(true);
			PriceUnitImage.sprite = Single.Resource.GetSprite("Icon_shopmoney_pekorimedal");
			PriceText.gameObject.SetActive(true);
			PriceText.text = price >= 100 ? string.Format("{0:0,0}", price) : price.ToString();
			break;

		case CGoodsType.GachaPoint:
			PriceUnitImage.gameObject.SetActive(true);
			PriceUnitImage.sprite = Single.Resource.GetSprite("Icon_shopmoney_gachapoint");
			PriceText.gameObject.SetActive(true);
			PriceText.text = price >= 100 ? string.Format("{0:0,0}", price) : price.ToString();
			break;

		// Yen prices use the event price object in place of the unit icon.
		case CGoodsType.Cash_YEN:
			EventPriceObject.SetActive(true);
			EventPriceText.gameObject.SetActive(true);
			EventPriceText.text = price >= 100 ? string.Format("{0:0,0}", price) : price.ToString();
			break;
		}
	}

	public void InitializeItemCount(CShopMenuTabType type, int count)
	{
		CountText.gameObject.SetActive(false);

		// A count of 0 or less, or the Premium tab, leaves the count hidden.
		if (count <= 0)
			return;

		if (type == CShopMenuTabType.Premium)
			return;

		CountText.gameObject.SetActive(true);
		// The threshold here is 10: 10 shows "10" and 1234 shows "1,234".
		CountText.text = count >= 10 ? string.Format("{0:0,0}", count) : count.ToString();

		// The Ruby tab, the Coin tab and all other tabs each wrap the number in their own table
		// string.
		if (type == CShopMenuTabType.Ruby)
		{
			CountText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090001), CountText.text);
		}
		else if (type == CShopMenuTabType.Coin)
		{
			CountText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090002), CountText.text);
		}
		else
		{
			CountText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(1010004), CountText.text);
		}
	}

	public void InitializeItemBonus(CShopMenuTabType eMenuType, int iBonus, int iCount, uint referenceId)
	{
		BonusText.gameObject.SetActive(false);

		// The bonus stays hidden when it is 0 or less, and always on the Coin tab.
		if (iBonus <= 0)   
			return;

		if (eMenuType == CShopMenuTabType.Coin)
			return;

		BonusText.gameObject.SetActive(true);

		uint stringIndex = 0;
		if (eMenuType == CShopMenuTabType.Ruby)
		{
			stringIndex = 9010027;
		}
		else
		{
			// The listed reference ids get one table string and every other id gets another.
			switch (referenceId)
			{
				// 코인 이용권 아이템일 때 
				case 3010000:
				case 3020000:
				case 3030000:
				case 3040000:
				case 3110000:
				case 3130000:
					stringIndex = 9010032;
					break;

				default:
					stringIndex = 9010033;
					break;
			}
		}
		if (stringIndex <= 0)
		{
			if (SelectServerSetting.m_ShowLog)
				Debug.LogError("[ShopPanelItemButton - InitializeItemBonus] stringIndex Is Zero!!!");
		}
		// The template receives the count first, then the bonus, each given separators at 100 or
		// more.
		BonusText.text = StringUtility.ReplaceByParameter(
								Single.Table.GetString(stringIndex),
								new string[] { iCount >= 100 ? string.Format("{0:0,0}", iCount) : iCount.ToString(), iBonus >= 100 ? string.Format("{0:0,0}", iBonus) : iBonus.ToString() });
	}

	public void InitializeBlackImage()
	{
		// No age set or over-20 always enables the button. Otherwise the age value cast to int is
		// the cap: with a cap of 5000, 4500 paid and a price of 600, the total 5100 exceeds it, so
		// the overlay shows and the button is disabled. A total equal to the cap stays allowed.
		if(Single.User.CurrentPurchaseAge == PurchaseRestrictionsAgeType.NO_AGE_EXIST ||
			Single.User.CurrentPurchaseAge == PurchaseRestrictionsAgeType.AGE_OVER_20)
		{
			UGUIExpansion.SetVisible (m_ImageDisable, false);
			m_Button.interactable = true;
		}
		// 구매 제한에 걸림
		else if (Single.User.MonthPayTotal + model.Price > (int)Single.User.CurrentPurchaseAge)
		{
			UGUIExpansion.SetVisible (m_ImageDisable, true);
			m_Button.interactable = false;
		}
		// 구매 가능
		else
		{
			UGUIExpansion.SetVisible (m_ImageDisable, false);
			m_Button.interactable = true;
		}
	}
}
