namespace Cook2Network
{
	/// <summary>
	/// 응답 Result 값 (0 이 성공; FAIL 은 응답을 읽지 못한 경우: CKNetworkError 의 6 과 같다)
	/// </summary>
	public enum Result
	{
		SUCCESS = 0,
		FAIL = 6,
	}
}
