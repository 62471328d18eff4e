namespace Cook2Network
{
	/// <summary>
	/// 가챠 10회 뽑기 가능 종류: 서버 TenAbleType 값
	/// </summary>
	public enum Gacha2TenAbleType
	{
		Default = 0,
		FirstTimeSale = 1,
		Impossible = 2,
		RestrictionCountOver = 3,
		Sale = 4,
		SecondTimeSale = 5,
	}
}
