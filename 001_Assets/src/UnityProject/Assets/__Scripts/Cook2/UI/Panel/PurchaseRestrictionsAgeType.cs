/// <summary>
/// 구매 연령 제한 종류
/// </summary>
public enum PurchaseRestrictionsAgeType
{
	NONE = 0,
	NO_AGE_EXIST = 1,
	AGE_OVER_20 = 2,
}
