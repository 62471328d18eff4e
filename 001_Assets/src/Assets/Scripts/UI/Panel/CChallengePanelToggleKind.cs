namespace Cook2
{
	/// <summary>
	/// 챌린지 패널 탭 (ToggleGroup 의 선택 순서)
	/// </summary>
	public enum CChallengePanelToggleKind
	{
		HUNTER_LIST = 0,
		COMPLETE_HUNTER = 1,
		FRIEND_HELP = 2,
	}
}
