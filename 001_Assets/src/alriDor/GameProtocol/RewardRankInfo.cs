// XMLRewardRankInfoDB 한 줄 (순위 구간별 보상)
public class RewardRankInfo
{
	public uint RewardID;
	public int  MinimumRank;
	public int  MaximumRank;
	public uint RewardGroupID;
}
