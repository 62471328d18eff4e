/// <summary>
/// 응답 Result 값 (0 이 성공)
/// </summary>
public enum ERROR_CODE
{
	SUCCESS = 0,
}
