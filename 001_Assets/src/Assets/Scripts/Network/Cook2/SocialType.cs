namespace Cook2Network
{
	/// <summary>
	/// 친구 관계 종류: 서버 SocialType 값
	/// </summary>
	public enum SocialType
	{
		Empty = 0,
		Friend = 1,
		Newbie = 2,
		Bookmark = 3,
		FriendWait = 4,
	}
}
