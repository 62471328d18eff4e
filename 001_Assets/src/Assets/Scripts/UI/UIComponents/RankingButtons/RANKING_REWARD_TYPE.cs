/// <summary>
/// 랭킹 보상 종류 (랭킹 보상 / 포인트 보상)
/// </summary>
public enum RANKING_REWARD_TYPE
{
	RANK = 0,
	POINT = 1,
	REWARD_RANG = 2,
	Rank = RANK,
	Point = POINT,
}
