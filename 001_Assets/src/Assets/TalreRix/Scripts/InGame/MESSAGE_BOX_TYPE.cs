/// <summary>
/// 메시지 박스 버튼 구성
/// </summary>
public enum MESSAGE_BOX_TYPE
{
	OK = 0,
	OK_CANCEL = 1,
}
