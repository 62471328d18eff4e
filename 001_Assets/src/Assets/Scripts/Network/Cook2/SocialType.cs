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
		// 친구 신청 대기 탭: 탭이 Empty 로 두고 목록도 Empty 로 묻는다 (카드는 FriendWait 로 읽는다)
		FriendWait = Empty,
	}
}
