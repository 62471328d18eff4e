using Cook2Network;

namespace Cook2
{
	/// <summary>
	/// 메인 메뉴의 개방 제한 콘텐츠 (LimitInfo.ContentType 값: Cook2Network.LimitType 과 같은 값)
	/// </summary>
	public enum LimitContentIndex
	{
		Challenge = LimitType.Challenge,
		NewChallengeBoard = LimitType.ChallengeBoard,
		Gacha = LimitType.Gacha,
		GuestBook = LimitType.GuestBook,
		InAcademy = LimitType.InAcademy,
		Quest = LimitType.Quest,
		Ranking = LimitType.RankingEvent,
	}
}
