using System.Collections.Generic;

using UnityEngine;

using Cook2;

//==============================================
// comment : AppsFlyer 이벤트 (루비 획득/사용, 구매, 프리미엄)
//==============================================
public class AppsFlyerManager : CKSingleton<AppsFlyerManager>
{
	public const string EVENT_AF_CHALLENGE = "af_challenge";

	public const string EVENT_AF_PURCHASE = "af_purchase";
	public const string EVENT_AF_PREMIUM = "af_premium";

	public override void OnInitialize()
	{
		SetDontDestroy();
	}

	public override void OnFinalize()
	{
	}

	/// <summary>
	/// 무료 루비 획득
	/// </summary>
	public void MeasureGetFreeRuby(int ruby, string eventName)
	{
		if (ruby <= 0)
			return;

		Dictionary<string, string> eventValues = new Dictionary<string, string>();
		eventValues.Add("af_get_free_ruby", ruby.ToString());
		AppsFlyer.trackRichEvent(eventName, eventValues);
	}

	/// <summary>
	/// 루비 사용 : 무료 루비부터 쓰고 모자란 만큼 유료 루비.
	/// 호출 전에 Single.User.FreeRuby 에서 사용량을 뺐다 (음수면 그만큼 유료 루비를 썼다).
	/// </summary>
	public void MeasureUseNormalAndFreeRuby(int ruby, string eventName, bool isShop, uint shopID = 0, bool isGacha = false, uint gachaID = 0)
	{
		if (ruby <= 0)
			return;

		int freeBefore = Mathf.Max(0, Single.User.FreeRuby + ruby);
		int freeRuby = Mathf.Min(ruby, freeBefore);
		int normalRuby = ruby - freeRuby;

		Dictionary<string, string> eventValues = new Dictionary<string, string>();
		eventValues.Add("af_use_free_ruby", freeRuby.ToString());
		eventValues.Add("af_use_normal_ruby", normalRuby.ToString());
		if (isShop)
			eventValues.Add("af_shopid", shopID.ToString());
		if (isGacha)
			eventValues.Add("af_gachaid", gachaID.ToString());

		AppsFlyer.trackRichEvent(eventName, eventValues);
	}

	/// <summary>
	/// 상품 구매 (bStore : 스토어 영수증을 서버가 확인한 결제인가)
	/// </summary>
	public void SendBuy(string productID, string price, CGoodsType goodsType, bool bStore)
	{
		Dictionary<string, string> eventValues = new Dictionary<string, string>();
		eventValues.Add("af_content_id", productID);
		eventValues.Add("af_revenue", price);
		eventValues.Add("af_currency", GetCurrency(goodsType));
		eventValues.Add("af_validated", bStore ? "true" : "false");
		AppsFlyer.trackRichEvent(EVENT_AF_PURCHASE, eventValues);
	}

	/// <summary>
	/// 프리미엄 상품 구매
	/// </summary>
	public void SendPremium(string shopID, string price, bool bStore, CGoodsType goodsType)
	{
		Dictionary<string, string> eventValues = new Dictionary<string, string>();
		eventValues.Add("af_content_id", shopID);
		eventValues.Add("af_revenue", price);
		eventValues.Add("af_currency", GetCurrency(goodsType));
		eventValues.Add("af_validated", bStore ? "true" : "false");
		AppsFlyer.trackRichEvent(EVENT_AF_PREMIUM, eventValues);
	}

	private static string GetCurrency(CGoodsType goodsType)
	{
		switch (goodsType)
		{
			case CGoodsType.Cash_DOLLAR:
				return "USD";
			case CGoodsType.Cash_WON:
				return "KRW";
			case CGoodsType.Cash_YEN:
				return "JPY";
		}
		return goodsType.ToString();
	}
}
