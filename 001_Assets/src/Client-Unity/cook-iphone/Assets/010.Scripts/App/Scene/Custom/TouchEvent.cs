using UnityEngine;

//==============================================
// comment : 터치 이벤트 (InputManager 가 터치 상태마다 보낸다)
//==============================================
public class TouchEvent : BaseEvent
{
    public const string DOWN = "touch down";
    public const string TOUCH_DOWN = DOWN;
    public const string STATIONARY = "touch stationary";
    public const string MOVE = "touch move";
    public const string UP = "touch up";
    public const string ZOOM = BaseEvent.CHANGE_ZOOM_SCALE;

    public TouchEvent(string strType, GameObject pTarget) : base(strType, pTarget)
    {
    }
}
