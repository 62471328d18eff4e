/*
 * Forwards drag events from a sibling ScrollRect to the onBeginDrag, onDrag and onEndDrag events
 * inherited from ScrollViewObject. It also reads and sets the scroll position as one normalized
 * value along whichever axis is active. The ScrollRect and RectTransform are fetched lazily and
 * cached.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent( typeof( ScrollRect ) )]
public class BaseScrollRect : ScrollViewObject, IDragHandler, IEndDragHandler, IBeginDragHandler
{	
	ScrollRect scrollRect;
	protected ScrollRect m_scrollRect
	{
		get
		{
			if (null == scrollRect)
				scrollRect = gameObject.GetComponent<ScrollRect>();
			return scrollRect;		
		}
	}
	
	public bool m_showLoadingWithScrolling;
	
	RectTransform rectTransform;
	public RectTransform m_Transform
	{
		get
		{
			if (null == rectTransform)
				rectTransform = gameObject.GetComponent<RectTransform>();
			
			return rectTransform;
		}
	}

	public override void Awake()
	{
		base.Awake();
	}
	
	public virtual void OnBeginDrag( PointerEventData _data )
	{
		onBeginDrag.Invoke( _data );
	}
	
	public virtual void OnDrag( PointerEventData _data )
	{
		onDrag.Invoke( _data );
	}
	
	public virtual void OnEndDrag( PointerEventData _data )
	{
		onEndDrag.Invoke( _data );
	}
	
	/// <summary>
	/// The vertical axis wins when both are enabled; horizontal is used only for a horizontal-only
	/// rect.
	/// </summary>
	public virtual float GetScrollRatio()
	{
		if (m_scrollRect.vertical)
			return m_scrollRect.verticalNormalizedPosition;
		else
			return m_scrollRect.horizontalNormalizedPosition;
	}
	
	/// <summary>
	/// In Unity's normalized coordinates the start is 1 (top) for vertical lists and 0 (left) for
	/// horizontal ones.
	/// </summary>
	public void InitPos()
	{
		if( m_scrollRect.vertical )
			MoveScrollRatio(1.0f);
		else
			MoveScrollRatio(0.0f);
	}
	
	public void MoveScrollRatio(float scrollPos)
	{
		if (m_scrollRect.vertical)
			m_scrollRect.verticalNormalizedPosition = scrollPos;
		else
			m_scrollRect.horizontalNormalizedPosition = scrollPos;
	}
}
