/// <summary>
/// 결제 결과
/// </summary>
public enum PURCHASE_RESULT_CODE
{
	OK = 0,
	CANCEL = 1,
	ERROR = 2,
}
