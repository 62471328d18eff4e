namespace Cook2
{
	/// <summary>
	/// 친구 종류
	/// </summary>
	public enum CFriendType
	{
		None = 0,
		Friend = 1,
		FriendRandom = 2,
		NewLeafRandom = 3,
		Bookmark = 4,
		Teacher = 5,
		Disciple = 6,
	}
}
