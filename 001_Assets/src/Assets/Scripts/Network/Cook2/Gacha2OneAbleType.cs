namespace Cook2Network
{
	/// <summary>
	/// 가챠 1회 뽑기 가능 종류: 서버 OneAbleType 값
	/// </summary>
	public enum Gacha2OneAbleType
	{
		Default = 1,
		NONE = 0,
		DailyFree = 2,
		FirstTimeSale = 3,
		Impossible = 4,
		NotPossible = 5,
		OneRareRateZero = 6,
		Premium = 7,
		RestrictionCountOver = 8,
		Sale = 9,
		Ticket = 10,
	}
}
