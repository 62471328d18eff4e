namespace Cook2
{
	/// <summary>
	/// 프로필 랭킹 칸 (FriendProfilePanel 의 Text_RankingTitle / Text_RankingCount 배열 순서, 제목 문자열 4010009~4010015 순)
	/// </summary>
	public enum ProfileRankingType
	{
		Fever = 0,					// 4010009
		Collection_Grade = 1,		// 4010010
		Header_Order = 2,			// 4010011
		Collection_Seasoning = 3,	// 4010012
		Collection_Amount = 4,		// 4010014
		Collection_Sum = 5,			// 4010015
	}
}
