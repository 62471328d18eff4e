// XMLRewardClearCountInfoDB 한 줄 (클리어 횟수 보상)
public class RewardClearCountInfo
{
	public int Id;
	public int Count;
	public int ChanceGroupId;
}
