namespace Cook2
{
	/// <summary>
	/// 친구 목록 탭 (ToggleGroup_Friend 의 선택 순서)
	/// </summary>
	public enum CFriendToggleType
	{
		FRIEND = 0,
		LEAF = 1,
		BOOKMARK = 2,
		WAITING = 3,
	}
}
