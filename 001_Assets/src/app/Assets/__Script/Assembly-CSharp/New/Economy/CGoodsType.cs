namespace Cook2
{
	/// <summary>
	/// 재화 종류: 서버 GoodsType / MoneyType 값 (1 루비, 2 코인, 3 가챠포인트, 4 피요스탬프, 8 페코리메달: RecipeCardIndicator 의 아이콘과 문자열)
	/// </summary>
	public enum CGoodsType
	{
		Empty = 0,
		None = 0,
		Ruby = 1,
		Coin = 2,
		GachaPoint = 3,
		PiyoStamp = 4,
		Cash_YEN = 5,
		Cash_DOLLAR = 6,
		Cash_WON = 7,
		PekoriMedal = 8,
		GP = 9,			// 가챠 중단용 표시 (서버 값 아님)
	}
}
