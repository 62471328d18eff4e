namespace Cook2Network
{
	/// <summary>
	/// 튜토리얼 저장 단계 (COMPLETE: 튜토리얼 끝 = TutorialChapter.Complete)
	/// </summary>
	public enum TutorialStep
	{
		COMPLETE = TutorialChapter.Complete,
	}
}
