/// <summary>
/// 응답 패킷의 Result 값 (0 이 성공, 나머지는 CKNetworkError 가 처리하는 오류 코드)
/// </summary>
public enum PROTORESULT
{
	PROTORESULT_OK = 0,
}
