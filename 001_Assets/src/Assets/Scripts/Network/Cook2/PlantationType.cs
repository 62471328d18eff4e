namespace Cook2Network
{
	/// <summary>
	/// 농장 칸 종류 (PlantationModel: ID 끝 두 자리 01 기본 개방, 11 이벤트, 그 밖은 일반)
	/// </summary>
	public enum PlantationType
	{
		None = 0,
		PLANTATION_TYPE_NONE = None,
		DefaultOpen = 1,		// 기본 개방
		Normal = 2,				// 일반
		Event = 3,				// 이벤트
	}
}
