/// <summary>
/// Adds no fields; only its class sets these events apart from BaseEvent.
/// </summary>
public class TimeScheduleEvent : BaseEvent
{
    public TimeScheduleEvent(string _type, object _target)
        : base(_type, _target)
    {
    }
}
