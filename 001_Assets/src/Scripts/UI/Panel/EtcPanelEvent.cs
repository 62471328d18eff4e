/// <summary>
/// 기타 메뉴(EtcPanel) 항목을 눌렀을 때의 이벤트: 이름은 Category 의 이름
/// </summary>
public class EtcPanelEvent : BaseEvent
{
	public enum Category
	{
		NONE = 0,
		ETC_MENU_OPTION,		// 옵션
		ETC_MENU_GUIDE,			// 도움말
		ETC_MENU_SERIAL,		// 시리얼 코드
		ETC_MENU_MOVEDATA,		// 데이터 이전
		ETC_RUBY_HISTORY,		// 루비 내역
	}

	public EtcPanelEvent(string _type, object _target) : base(_type, _target)
	{
	}
}
