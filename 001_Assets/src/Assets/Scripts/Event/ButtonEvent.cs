//==============================================
// comment : 버튼 이벤트 ("button down", "button up", "button exit")
//==============================================
public class ButtonEvent : BaseEvent
{
    public ButtonEvent(string _type, object _target)
        : base(_type, _target)
    {
    }
}
