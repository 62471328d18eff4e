/*
 * Holds a plain tab-change event and typed begin-drag, drag and end-drag events that listeners can
 * hook.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class ScrollViewObject : BaseUIObject
{
	public class Event : UnityEvent<PointerEventData>
	{}

	public UnityEvent 	onTabChanged 		= new UnityEvent();

	public Event 		onBeginDrag 		= new Event();
	public Event 		onDrag 				= new Event();
	public Event 		onEndDrag 			= new Event();
}
