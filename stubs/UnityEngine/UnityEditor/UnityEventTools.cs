// Stand-in for Unity's UnityEditor.Events.UnityEventTools: wires a persistent (inspector) listener into an event, as the editor
// saves it in a scene or prefab (the listener's target must be a UnityEngine.Object).
using UnityEngine.Events;

namespace UnityEditor.Events
{
	public static class UnityEventTools
	{
		public static void AddPersistentListener(UnityEvent unityEvent, UnityAction call)
		{
			unityEvent.AddPersistentCall(call);
		}
	}
}
