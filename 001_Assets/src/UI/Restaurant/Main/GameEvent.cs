/// <summary>
/// 게임 화면 이벤트 (메뉴 버튼 등, 이름은 문자열)
/// </summary>
public class GameEvent : BaseEvent
{
	public GameEvent(string _type, object _target) : base(_type, _target)
	{
	}
}
