/// <summary>
/// 응답 Result 값 (0 이 성공)
/// </summary>
public enum NetConsts
{
	RESULT_CODE_OK = 0,
}
