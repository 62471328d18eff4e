/// <summary>
/// 통신 이벤트 이름 (BaseEvent 의 이름과 같은 문자열)
/// </summary>
public static class MainSR
{
	public const string COMMON_WEB_SEND = BaseEvent.COMMON_WEB_SEND;
	public const string COMMON_WEB_COMPLETE = BaseEvent.COMMON_WEB_COMPLETE;
}
