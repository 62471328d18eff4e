/// <summary>
/// 응답 패킷을 읽지 못한 경우의 오류 (수신 실패: CKNetworkError 의 6 과 같다)
/// </summary>
public enum PROTOCOLERROR
{
	ON_RESULT_PACKET_NULL = 6,
}
