//==============================================
// comment : UI 버튼 이벤트 ("selected" : 버튼이 눌렸다 - BaseUIButton 이 보낸다)
//==============================================
public class UIButtonEvent : BaseEvent
{
    public const string EVENT_SELECTED = "selected";

    public UIButtonEvent(string _type, object _target)
        : base(_type, _target)
    {
    }
}
