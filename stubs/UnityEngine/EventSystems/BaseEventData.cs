// Stand-in for Unity's UnityEngine.EventSystems.BaseEventData: the event system an event belongs to and its selection.
namespace UnityEngine.EventSystems
{
	public class BaseEventData
	{
		private readonly EventSystem m_EventSystem;

		public BaseEventData(EventSystem eventSystem)
		{
			m_EventSystem = eventSystem;
		}

		public bool used { get; private set; }

		public void Use()
		{
			used = true;
		}

		public GameObject selectedObject
		{
			get { return m_EventSystem != null ? m_EventSystem.currentSelectedGameObject : null; }
			set
			{
				if (m_EventSystem != null)
					m_EventSystem.SetSelectedGameObject(value, this);
			}
		}
	}
}
