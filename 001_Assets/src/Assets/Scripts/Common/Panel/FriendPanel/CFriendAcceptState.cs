namespace Cook2
{
	/// <summary>
	/// 친구 요청 수락 상태
	/// </summary>
	public enum CFriendAcceptState
	{
		None = 0,
		Proposing = 1,
		WaitingAccept = 2,
		Accepted = 3,
	}
}
