namespace Cook2Network
{
	/// <summary>
	/// 랭킹 이벤트 종류: 서버 RankingType 값 (배열 첨자로도 쓴다)
	/// </summary>
	public enum RankingType
	{
		Challenge = 0,
		Delivery = 1,
		Sales = 2,
		Collection = 3,
	}
}
