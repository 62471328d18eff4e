// Stand-in for Unity's UnityEngine.EventSystems.EventSystem: holds the selection; no screen, so no object is ever under the pointer.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour
	{
		private static readonly List<EventSystem> m_EventSystems = new List<EventSystem>();

		public static EventSystem current
		{
			get { return m_EventSystems.Count > 0 ? m_EventSystems[0] : null; }
			set
			{
				int index = m_EventSystems.IndexOf(value);
				if (index >= 0)
				{
					m_EventSystems.RemoveAt(index);
					m_EventSystems.Insert(0, value);
				}
			}
		}

		[SerializeField]
		private int m_DragThreshold = 10;

		private GameObject m_CurrentSelected;

		public GameObject currentSelectedGameObject
		{
			get { return m_CurrentSelected; }
		}

		public int pixelDragThreshold
		{
			get { return m_DragThreshold; }
			set { m_DragThreshold = value; }
		}

		public bool alreadySelecting { get; private set; }

		public void SetSelectedGameObject(GameObject selected)
		{
			SetSelectedGameObject(selected, new BaseEventData(this));
		}

		public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
		{
			if (alreadySelecting || selected == m_CurrentSelected)
				return;
			alreadySelecting = true;
			if (m_CurrentSelected != null)
			{
				foreach (IDeselectHandler handler in m_CurrentSelected.GetComponents<IDeselectHandler>())
					handler.OnDeselect(pointer);
			}
			m_CurrentSelected = selected;
			if (m_CurrentSelected != null)
			{
				foreach (ISelectHandler handler in m_CurrentSelected.GetComponents<ISelectHandler>())
					handler.OnSelect(pointer);
			}
			alreadySelecting = false;
		}

		// No screen: the pointer is over no UI object.
		public bool IsPointerOverGameObject()
		{
			return false;
		}

		public bool IsPointerOverGameObject(int pointerId)
		{
			return false;
		}

		// No screen: a raycast finds nothing.
		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (!m_EventSystems.Contains(this))
				m_EventSystems.Add(this);
		}

		protected override void OnDisable()
		{
			m_EventSystems.Remove(this);
			base.OnDisable();
		}
	}
}
