/*
 * Records the current drag phase of this ScrollRect's GameObject in static flags that any code can
 * poll. Exactly one flag is true after any drag callback.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(ScrollRect))]
public class DragHandler : MonoBehaviour, IDragHandler, IEndDragHandler, IBeginDragHandler

{
    /// <summary>
    /// ドラッグ
    /// </summary>    
    public static bool bOnBeginDrag;
    /// <summary>
    /// Static, so the flags are shared by every DragHandler and the latest callback from any
    /// instance wins. All stay false until the first drag begins.
    /// </summary>
    public static bool bOnDrag;
    public static bool bOnEndDrag;

    public ScrollRect m_Rect;
    public RectTransform m_Content;

    public void OnBeginDrag(PointerEventData eventData)
    {
        bOnBeginDrag = true;
        bOnDrag = false;
        bOnEndDrag = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        bOnBeginDrag = false;
        bOnDrag = true;
        bOnEndDrag = false;
    }


    public void OnEndDrag(PointerEventData eventData)
    {
        bOnBeginDrag = false;
        bOnDrag = false;
        bOnEndDrag = true;
    }
}
