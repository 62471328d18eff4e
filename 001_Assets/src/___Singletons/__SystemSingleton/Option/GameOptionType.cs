/// <summary>
/// 게임 옵션 비트 (OptionManager.LoadOptionInfo 의 비트 위치와 같다: 1 << n)
/// </summary>
public enum GameOptionType
{
	BGM = 1 << 0,
	SE = 1 << 1,
	CompleteCooking = 1 << 2,
	HelpFriendChallenge = 1 << 3,
	MaxVital = 1 << 4,
	EventAlarm = 1 << 5,
	HarvestTown = 1 << 6,
	RankingEventChallenge = 1 << 7,
	RankingDelivery = 1 << 8,
	RankingSales = 1 << 9,
	RankingCollectionMaxSize = 1 << 10,
	RankingCollectionTotalSize = 1 << 11,
	RankingCollectionQuantity = 1 << 12,
	SecurityCode = 1 << 13,
	ImpossibleBookmark = 1 << 14,
	PublicMyRoom = 1 << 15,
	ExpirationMailAlarm = 1 << 16,
	MaxCookPoint = 1 << 18,
}
