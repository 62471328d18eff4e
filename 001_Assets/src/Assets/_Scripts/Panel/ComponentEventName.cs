/// <summary>
/// UI 컴포넌트가 보내는 이벤트 이름 (BaseEvent 의 이름과 같은 문자열)
/// </summary>
public static class ComponentEventName
{
	public const string SELECTED = BaseEvent.SELECTED;
	public const string CONFIRM = BaseEvent.CONFIRM;
	public const string CANCEL = BaseEvent.CANCEL;
	public const string CLOSE = BaseEvent.CLOSE;
	public const string UPDATE = BaseEvent.UPDATE;
}
