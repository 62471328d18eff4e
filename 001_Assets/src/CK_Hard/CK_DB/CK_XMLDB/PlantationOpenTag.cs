/// <summary>
/// 농장 열림 종류 (테이블 PlantationType 의 값)
/// </summary>
public enum PlantationOpenTag
{
	None = 0,
	Normal = 1,			// 항상 열림
	Event_Open = 2,		// 이벤트 중 열림
	Event_Close = 3,	// 이벤트가 끝나 닫힘
}
