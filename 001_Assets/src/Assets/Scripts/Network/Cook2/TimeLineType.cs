namespace Cook2Network
{
	/// <summary>
	/// 방명록 타임라인 종류: 서버 TimeLineTypeId 값
	/// </summary>
	public enum TimeLineType
	{
		EattingByOther = 0,
		EattingStickByFriend = 1,
		Like = 2,
		PeroriQuest = 3,
		StrokeByOther = 4,
		StrokeStickByFriend = 5,
		Visit = 6,
	}
}
