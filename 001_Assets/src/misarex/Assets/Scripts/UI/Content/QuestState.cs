namespace Cook2
{
	/// <summary>
	/// 퀘스트 상태: 서버 State 값
	/// </summary>
	public enum QuestState
	{
		Running = 0,
		Success = 1,
		Complete = 2,
		Clear = 3,
		Fail = 4,
	}
}
