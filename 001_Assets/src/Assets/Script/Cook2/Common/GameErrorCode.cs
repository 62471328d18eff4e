namespace Cook2
{
	/// <summary>
	/// 서버 응답 Result 값 (0 이 성공; ERROR_SYSTEM_ERROR 는 응답을 읽지 못한 경우: CKNetworkError 의 6 과 같다)
	/// </summary>
	public enum GameErrorCode
	{
		ERROR_SUCCESS = 0,
		ERROR_SYSTEM_ERROR = 6,
	}
}
