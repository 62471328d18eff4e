/// <summary>
/// 서버 응답 Result 값 (Res_*.Result 와 비교)
/// </summary>
public static class eResultCode
{
	public const int RESULT_OK = 0;
}
