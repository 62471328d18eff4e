// Stand-in for Unity's UnityEngine.UI.ToggleGroup: at most one registered Toggle on (exactly one unless allowSwitchOff).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ToggleGroup : UIBehaviour
	{
		[SerializeField]
		private bool m_AllowSwitchOff;

		private readonly List<Toggle> m_RegisteredToggles = new List<Toggle>();

		public bool allowSwitchOff
		{
			get { return m_AllowSwitchOff; }
			set { m_AllowSwitchOff = value; }
		}

		public void RegisterToggle(Toggle toggle)
		{
			if (!m_RegisteredToggles.Contains(toggle))
				m_RegisteredToggles.Add(toggle);
		}

		public void UnregisterToggle(Toggle toggle)
		{
			m_RegisteredToggles.Remove(toggle);
		}

		public void NotifyToggleOn(Toggle toggle)
		{
			foreach (Toggle other in m_RegisteredToggles.ToArray())
			{
				if (other != toggle)
					other.isOn = false;
			}
		}

		public bool AnyTogglesOn()
		{
			return m_RegisteredToggles.Exists(t => t.isOn);
		}

		public IEnumerable<Toggle> ActiveToggles()
		{
			return m_RegisteredToggles.FindAll(t => t.isOn);
		}

		public void SetAllTogglesOff()
		{
			bool oldAllowSwitchOff = m_AllowSwitchOff;
			m_AllowSwitchOff = true;
			foreach (Toggle toggle in m_RegisteredToggles.ToArray())
				toggle.isOn = false;
			m_AllowSwitchOff = oldAllowSwitchOff;
		}
	}
}
