/// <summary>
/// 오브젝트(NCOBJECT.Location) 위치 : 서버 목록을 읽을 때 0 은 보관함, 1 은 가게에 배치 (WebManager.GetInventoryList)
/// </summary>
public enum eObjectLocation
{
	ePossession = 0,	// 보관함 (가지고 있음)
	eDispose = 1,		// 가게에 배치
}
