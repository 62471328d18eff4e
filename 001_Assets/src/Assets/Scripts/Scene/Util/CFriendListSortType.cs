namespace Cook2
{
	/// <summary>
	/// 친구 목록 정렬
	/// </summary>
	public enum CFriendListSortType
	{
		SortByLatelyActiveTimeASC = 0,
		SortByLatelyActiveTimeDESC = 1,
		SortByLevelASC = 2,
		SortByLevelDESC = 3,
		SortByLikeCountASC = 4,
		SortByLikeCountDESC = 5,
		SortByRegistDateASC = 6,
		SortByRegistDateDESC = 7,
	}
}
