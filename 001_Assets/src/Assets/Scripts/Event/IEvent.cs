//==============================================
// comment : 이벤트 (BaseEvent)
//==============================================
public interface IEvent
{
    string GetEventType();
    object GetTarget();
}
