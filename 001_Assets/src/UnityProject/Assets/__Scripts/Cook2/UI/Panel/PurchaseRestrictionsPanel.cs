using UnityEngine;
using UnityEngine.UI;

//==============================================
// comment : 현금 상품 구매 전 연령 확인 팝업 (ShopPanel.OpenPurchaseRestrictionsPanel)
//           고른 연령을 Single.User.CurrentPurchaseAge 에 두고, 한 달 결제 상한 안이면 ShopPanel 의 구매로 넘긴다.
//           결제 결과가 오면 ShopPanel 이 이 창을 닫는다.
//==============================================
public class PurchaseRestrictionsPanel : BasePanel
{
	private const uint STRING_INDEX_LIMIT_OVER = 9010059;	// 이 상품은 현재 상한에 도달하여 구매할 수 없습니다

	public Text Text_ItemName;
	public BaseUIButton Button_Under16;
	public BaseUIButton Button_16To19;
	public BaseUIButton Button_Over20;

	[HideInInspector]
	public string ItemName;
	[HideInInspector]
	public ShopPanel ShopPanel;

	protected override void onStartBringIn()
	{
		base.onStartBringIn();

		if (null != Text_ItemName)
			Text_ItemName.text = ItemName;

		Button_Under16.AddEventListener("selected", onSelectedAge);
		Button_16To19.AddEventListener("selected", onSelectedAge);
		Button_Over20.AddEventListener("selected", onSelectedAge);
	}

	protected override void onStartDismiss()
	{
		Button_Under16.RemoveEventListener("selected", onSelectedAge);
		Button_16To19.RemoveEventListener("selected", onSelectedAge);
		Button_Over20.RemoveEventListener("selected", onSelectedAge);

		if (null != ShopPanel)
			ShopPanel.ProcessButtonOnPurchaseRestrictionsPanel(true);

		base.onStartDismiss();
	}

	void onSelectedAge(BaseEvent _event)
	{
		GameObject pTarget = _event.GetTarget() as GameObject;
		if (null == pTarget || null == ShopPanel)
			return;

		if (pTarget == Button_Under16.gameObject)
			SelectAge(PurchaseRestrictionsAgeType.AGE_UNDER_16);
		else if (pTarget == Button_16To19.gameObject)
			SelectAge(PurchaseRestrictionsAgeType.AGE_16_TO_19);
		else if (pTarget == Button_Over20.gameObject)
			SelectAge(PurchaseRestrictionsAgeType.AGE_OVER_20);
	}

	/// <summary>연령 선택 : 상한 안이면 구매 진행</summary>
	public void SelectAge(PurchaseRestrictionsAgeType eAge)
	{
		Single.User.CurrentPurchaseAge = eAge;

		ShopInfo pData = ShopPanel.GetDataToBuy();
		if (null == pData)
		{
			Dismiss();
			return;
		}

		if (IsOverMonthLimit(eAge, Single.User.MonthPayTotal, pData.Price))
		{
			Dismiss();
			Single.UIPanel.OpenOkWindow(Single.Table.GetString(STRING_INDEX_LIMIT_OVER), null);
			return;
		}

		ShopPanel.OnConfirmPurchase(pData);
	}

	/// <summary>미성년의 한 달 결제 상한(연령 값)을 넘는가</summary>
	public static bool IsOverMonthLimit(PurchaseRestrictionsAgeType eAge, int iMonthPayTotal, float fPrice)
	{
		if (PurchaseRestrictionsAgeType.AGE_UNDER_16 != eAge && PurchaseRestrictionsAgeType.AGE_16_TO_19 != eAge)
			return false;

		return iMonthPayTotal + fPrice > (int)eAge;
	}
}
