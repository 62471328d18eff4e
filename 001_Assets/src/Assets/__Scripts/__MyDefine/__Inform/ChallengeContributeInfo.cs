// 챌린지 기여 보상 (보상 순위 테이블 ID 와 기여율)
public class ChallengeContributeInfo
{
	public uint		RewardRankID;
	public float	Rate;
}
