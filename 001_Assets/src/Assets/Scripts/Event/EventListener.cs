//==============================================
// comment : 이벤트 리스너 (IEventDispatcher.AddEventListener)
//==============================================
public delegate void EventListener(BaseEvent _event);
