namespace Cook2Network
{
	/// <summary>
	/// 퀘스트 분류
	/// </summary>
	public enum QuestKind
	{
		Empty = 0,
		Day = 1,
		Perori = 2,
	}
}
