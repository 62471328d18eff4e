//==============================================
// comment : 이벤트 전달자 (EventDispatcher, DispatcherObject)
//==============================================
public interface IEventDispatcher
{
    void AddEventListener(string _type, EventListener _listener);
    void RemoveEventListener(string _type, EventListener _listener);
    bool HasEventListener(string _type, EventListener _listener);
    bool DispatchEvent(BaseEvent _event);
}
