/// <summary>
/// 구매 연령 제한 종류
/// </summary>
public enum PurchaseRestrictionsAgeType
{
	NONE = 0,
	NO_AGE_EXIST = 1,
	AGE_OVER_20 = 2,
	// 미성년: 값은 한 달 결제 상한(엔). 상점 카드는 MonthPayTotal + 가격이 이 값을 넘으면 막는다 (ShopView_ItemCard/PremiumCard)
	AGE_UNDER_16 = 5000,
	AGE_16_TO_19 = 10000,
}
