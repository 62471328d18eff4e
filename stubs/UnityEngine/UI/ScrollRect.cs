// Stand-in for Unity's UnityEngine.UI.ScrollRect: holds content, directions, velocity and the normalized scroll position; a change fires onValueChanged; a drag moves the content.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
	{
		[Serializable]
		public class ScrollRectEvent : UnityEvent<Vector2>
		{
		}

		[SerializeField]
		private RectTransform m_Content;

		[SerializeField]
		private RectTransform m_Viewport;

		[SerializeField]
		private bool m_Horizontal = true;

		[SerializeField]
		private bool m_Vertical = true;

		[SerializeField]
		private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

		// Scrolled to the top-left at start, as a new Unity scroll view is.
		private Vector2 m_NormalizedPosition = new Vector2(0f, 1f);

		private Vector2 m_Velocity;

		public RectTransform content
		{
			get { return m_Content; }
			set { m_Content = value; }
		}

		public RectTransform viewport
		{
			get { return m_Viewport; }
			set { m_Viewport = value; }
		}

		public bool horizontal
		{
			get { return m_Horizontal; }
			set { m_Horizontal = value; }
		}

		public bool vertical
		{
			get { return m_Vertical; }
			set { m_Vertical = value; }
		}

		public ScrollRectEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		public Vector2 velocity
		{
			get { return m_Velocity; }
			set { m_Velocity = value; }
		}

		public Vector2 normalizedPosition
		{
			get { return m_NormalizedPosition; }
			set
			{
				horizontalNormalizedPosition = value.x;
				verticalNormalizedPosition = value.y;
			}
		}

		public float horizontalNormalizedPosition
		{
			get { return m_NormalizedPosition.x; }
			set { SetNormalizedPosition(value, 0); }
		}

		public float verticalNormalizedPosition
		{
			get { return m_NormalizedPosition.y; }
			set { SetNormalizedPosition(value, 1); }
		}

		protected virtual void SetNormalizedPosition(float value, int axis)
		{
			Vector2 position = m_NormalizedPosition;
			if ((axis == 0 ? position.x : position.y) == value)
				return;
			if (axis == 0)
				position.x = value;
			else
				position.y = value;
			m_NormalizedPosition = position;
			m_OnValueChanged.Invoke(m_NormalizedPosition);
		}

		public virtual void OnInitializePotentialDrag(PointerEventData eventData)
		{
			m_Velocity = Vector2.zero;
		}

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
		}

		// The content follows the pointer on the axes the view scrolls.
		public virtual void OnDrag(PointerEventData eventData)
		{
			if (m_Content != null)
				m_Content.anchoredPosition += new Vector2(m_Horizontal ? eventData.delta.x : 0f, m_Vertical ? eventData.delta.y : 0f);
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
		}

		public virtual void OnScroll(PointerEventData data)
		{
		}
	}
}
