// XMLFriendRewardInfoDB 한 줄 (친구 수별 보상)
public class FriendRewardInfo
{
	public int  SlotCount;
	public uint ChanceGroupID;
}
