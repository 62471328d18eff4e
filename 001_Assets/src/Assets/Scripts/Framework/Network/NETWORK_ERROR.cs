/// <summary>
/// 클라이언트 측 네트워크 오류 코드 (CKNetworkError.CheckNetworkError 의 int 값).
/// 1~3 은 메시지의 "code: N", 5 는 Loading 씬의 수신 실패(GetCo, 알리지 않고 로딩 씬이 경고한다), 6 은 WebManager 의 수신 실패/타임아웃(_content 에 프로토콜 이름),
/// 10 은 ProtocolId 오류(GetCo), 14 는 로딩 씬의 재시도 경고(CKLoadingSceneManager, 종료/재시도 콜백), 11 은 응답 패킷 변환 오류(PacketFactory.ConvertToPacket), 4xx 는 HTTP 상태.
/// 13 과 서버 Result(100, 200, 500, 1010022 ...) 는 그대로 쓰이므로 겹치지 않는다.
/// </summary>
public static class NETWORK_ERROR
{
	public const int UNITY_UPDATE = 1;
	public const int UNITY_AWAKE = 2;
	public const int PACKET_START = 3;
	public const int NET_CON_ERROR = 6;
	public const int W_TIMEOUT = 7;
	public const int W_HTTP = 8;
	public const int S_ERROR = 5;
	public const int PROTO_ERROR = 10;
	public const int PACKET_DECRYPT_ERROR = 11;
	public const int KEY_ERROR = 12;
	public const int SVR_MSG = 20;
	public const int EXCEPTION_TIME = 15;
	public const int KICK_ERROR = 16;
	public const int BAN_ERROR = 17;
	public const int NEED_UPDATE = 18;
	public const int PM_ERROR = 19;
	public const int BUY_QUANTITY_OVER_ERROR = 14;
	public const int NATIVE_UNITY_QUIT = 21;
	public const int SERVER_ISSUE_MERCHANDISE = 22;

	public const int PATCH_ERROR = 30;
	public const int PATCH_VERIFY_ERROR = 31;
	public const int PATCH_FILE_ERROR = 32;

	public const int W_WWW_NONE = 50;
	public const int W_WWW_ERROR = 51;
	public const int W_WWW_URL = 52;
	public const int W_WWW_FILESERVER = 53;
	public const int W_WWW_SCRIPTSERVER = 54;
	public const int W_WWW_CONTENT = 55;
	public const int W_WWW_AUTH = 56;
	public const int W_WWW_HTTP = 57;

	public const int ERROR_400 = 400;
	public const int ERROR_401 = 401;
	public const int ERROR_402 = 402;
	public const int ERROR_403 = 403;
	public const int ERROR_404 = 404;
	public const int ERROR_405 = 405;
	public const int ERROR_406 = 406;
	public const int ERROR_407 = 407;
	public const int ERROR_408 = 408;
	public const int ERROR_409 = 409;
	public const int ERROR_410 = 410;
	public const int ERROR_411 = 411;
	public const int ERROR_412 = 412;
	public const int ERROR_413 = 413;
	public const int ERROR_414 = 414;
	public const int ERROR_415 = 415;
	public const int ERROR_416 = 416;
	public const int ERROR_417 = 417;
}
