/// <summary>
/// 서버 응답 Result 값 (0 이 성공, 나머지는 오류 코드)
/// </summary>
public static class eTSResult
{
	public const int Success = 0;
}
