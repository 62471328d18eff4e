namespace Cook2
{
	/// <summary>
	/// 친구 경고 창 용도
	/// </summary>
	public enum FriendWarningPanelState
	{
		REQUEST_FRIEND = 0,
		VISIT_FRIEND = 1,
	}
}
