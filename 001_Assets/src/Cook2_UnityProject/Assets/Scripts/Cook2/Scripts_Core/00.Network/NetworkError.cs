/// <summary>
/// 응답 Result 값 (NEFAIL_NO_ERROR 가 성공 = 0).
/// WebManager 에는 같은 이름의 bool 필드가 있어서 부르는 쪽은 global:: 로 가리킨다.
/// </summary>
public enum NetworkError
{
	NEFAIL_NO_ERROR = 0,
}
