// Stands in for UniRx.Triggers' trigger base: a component added to a GameObject that turns its messages into streams.
using UnityEngine;

namespace UniRx.Triggers
{
	public abstract class ObservableTriggerBase : MonoBehaviour
	{
		internal static T GetOrAdd<T>(GameObject gameObject) where T : ObservableTriggerBase
		{
			var trigger = gameObject.GetComponent<T>();
			if (trigger == null) trigger = gameObject.AddComponent<T>();
			return trigger;
		}
	}
}
