// Stand-in for Unity's UnityEngine.Events.UnityEventBase: the listener list shared by every UnityEvent.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	[Serializable]
	public abstract class UnityEventBase
	{
		private readonly List<Delegate> m_Calls = new List<Delegate>();

		protected void AddCall(Delegate call)
		{
			if (call != null)
				m_Calls.Add(call);
		}

		protected void RemoveCall(Delegate call)
		{
			m_Calls.RemoveAll(c => c.Equals(call));
		}

		// A listener added or removed while the event runs takes effect from the next Invoke, as in Unity.
		protected Delegate[] GetCalls()
		{
			return m_Calls.ToArray();
		}

		public void RemoveAllListeners()
		{
			m_Calls.Clear();
		}
	}
}
