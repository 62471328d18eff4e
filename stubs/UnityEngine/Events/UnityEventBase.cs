// Stand-in for Unity's UnityEngine.Events.UnityEventBase: the listener list shared by every UnityEvent, and its persistent
// (inspector) listeners, serialized with the event: Instantiate copies them with their targets remapped into the copy.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	[Serializable]
	public abstract class UnityEventBase
	{
		private readonly List<Delegate> m_Calls = new List<Delegate>();
		private readonly List<Delegate> m_PersistentCalls = new List<Delegate>();

		protected void AddCall(Delegate call)
		{
			if (call != null)
				m_Calls.Add(call);
		}

		protected void RemoveCall(Delegate call)
		{
			m_Calls.RemoveAll(c => c.Equals(call));
		}

		// A listener added or removed while the event runs takes effect from the next Invoke, as in Unity; persistent ones run first.
		protected Delegate[] GetCalls()
		{
			List<Delegate> all = new List<Delegate>(m_PersistentCalls);
			all.AddRange(m_Calls);
			return all.ToArray();
		}

		// Removes the listeners added at run time; the persistent ones stay, as in Unity.
		public void RemoveAllListeners()
		{
			m_Calls.Clear();
		}

		internal void AddPersistentCall(Delegate call)
		{
			if (call != null && call.Target is Object)
				m_PersistentCalls.Add(call);
		}

		// The persistent listeners of an event being copied by Instantiate, each target the copy of it where it was copied.
		internal void CopyPersistentCalls(UnityEventBase from, Func<Object, Object> remap)
		{
			foreach (Delegate call in from.m_PersistentCalls)
				m_PersistentCalls.Add(Delegate.CreateDelegate(call.GetType(), remap((Object)call.Target), call.Method));
		}
	}
}
