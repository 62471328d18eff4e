namespace Cook2
{
	/// <summary>
	/// 친구 관계 변경 요청 종류 (Req_UpdateSocialState 에 int 로 보낸다)
	/// </summary>
	public enum CFriendSocialState
	{
		APPLY = 0,
		CANCEL = 1,
		DELETE = 2,
		MOVE = 3,
	}
}
