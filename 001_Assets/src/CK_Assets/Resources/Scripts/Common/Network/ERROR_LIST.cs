/// <summary>
/// 응답 패킷의 Result 값 (NONE 이 성공)
/// </summary>
public enum ERROR_LIST
{
	NONE = 0,
}
