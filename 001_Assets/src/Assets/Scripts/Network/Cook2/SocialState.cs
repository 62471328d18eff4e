namespace Cook2Network
{
	/// <summary>
	/// 친구 관계 상태: 서버 SocialState 값
	/// </summary>
	public enum SocialState
	{
		Accept = 0,
		Leave = 1,
		Proposing = 2,
		Waiting = 3,
	}
}
