/// <summary>
/// 통신 이벤트 이름 (WebManager 가 응답을 받으면 보내는 이벤트)
/// </summary>
public class startWebEvent
{
	public class EVENT
	{
		public const string COMMON_WEB_COMPLETE = BaseEvent.COMMON_WEB_COMPLETE;
	}
}
