/// <summary>
/// 응답을 읽지 못한 경우의 오류 (수신 실패: CKNetworkError 의 6 과 같다)
/// </summary>
public enum ERROR_RESULT_TYPE
{
	ERR_RESULT_UNKNOWN = 6,
}
