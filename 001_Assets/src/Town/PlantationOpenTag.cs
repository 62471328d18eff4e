namespace Cook2
{
	/// <summary>
	/// 농장 칸 개방 상태 (테이블 PlantationType 값)
	/// </summary>
	public enum PlantationOpenTag
	{
		None = 0,
		Normal = 1,
		Event_Open = 2,
		Event_Close = 3,
	}
}
