/// <summary>
/// Orca 화면 종류 (이름이 "층_화면" 문자열과 맞으면 그 종류)
/// </summary>
public enum OrcaSceneType
{
	None = 0,
	Floor1 = 1,
	VisitFriend = 2,
	ChallengeHunterPanel = 3,
}
