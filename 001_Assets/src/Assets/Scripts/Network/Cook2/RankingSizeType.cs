namespace Cook2Network
{
	/// <summary>
	/// 수집 랭킹 크기 종류: 서버 SizeType 값
	/// </summary>
	public enum RankingSizeType
	{
		Empty = 0,
		Quantity = 1,
		MaxSize = 2,
		TotalSize = 3,
	}
}
