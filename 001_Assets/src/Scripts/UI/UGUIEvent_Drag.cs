using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

//==============================================
// comment : UI 요소 드래그 이벤트
//           onPointerDown, onBegin, onDrag, onEnd, onPointerUp : 이벤트를 받은 UGUIEvent_Drag (screenPosition : 현재 화면 좌표)
//==============================================
public class UGUIEvent_Drag : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IBeginDragHandler, IDragHandler, IEndDragHandler {

    [Serializable]
    public class Event : UnityEvent<UGUIEvent_Drag> { }

    public Event onPointerDown = new Event ();
    public Event onBegin = new Event ();
    public Event onDrag = new Event ();
    public Event onEnd = new Event ();
    public Event onPointerUp = new Event ();

    public Vector3 screenPosition { get; private set; }
    public Vector2 delta { get; private set; }
    public bool isDragging { get; private set; }

    public static UGUIEvent_Drag Enable (Component target) {
        if (target == null) {
            return null;
        }

        UGUIEvent_Drag e = target.GetComponent<UGUIEvent_Drag> ();
        if (e == null) {
            e = target.gameObject.AddComponent<UGUIEvent_Drag> ();
        }
        e.enabled = true;
        return e;
    }

    public static void Disable (Component target) {
        if (target == null) {
            return;
        }

        UGUIEvent_Drag e = target.GetComponent<UGUIEvent_Drag> ();
        if (e == null) {
            return;
        }

        e.onPointerDown.RemoveAllListeners ();
        e.onBegin.RemoveAllListeners ();
        e.onDrag.RemoveAllListeners ();
        e.onEnd.RemoveAllListeners ();
        e.onPointerUp.RemoveAllListeners ();
        e.isDragging = false;
        e.enabled = false;
    }

    void SetPointer (PointerEventData eventData) {
        screenPosition = eventData.position;
        delta = eventData.delta;
    }

    public void OnPointerDown (PointerEventData eventData) {
        if (enabled == false) return;
        SetPointer (eventData);
        onPointerDown.Invoke (this);
    }

    public void OnBeginDrag (PointerEventData eventData) {
        if (enabled == false) return;
        SetPointer (eventData);
        isDragging = true;
        onBegin.Invoke (this);
    }

    public void OnDrag (PointerEventData eventData) {
        if (enabled == false || isDragging == false) return;
        SetPointer (eventData);
        onDrag.Invoke (this);
    }

    public void OnEndDrag (PointerEventData eventData) {
        if (enabled == false || isDragging == false) return;
        SetPointer (eventData);
        isDragging = false;
        onEnd.Invoke (this);
    }

    public void OnPointerUp (PointerEventData eventData) {
        if (enabled == false) return;
        SetPointer (eventData);
        onPointerUp.Invoke (this);
    }
}
