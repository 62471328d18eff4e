// Stands in for UniRx.Triggers' ObservableUpdateTrigger: sends a Unit at each Update of its GameObject.
using UnityEngine;

namespace UniRx.Triggers
{
	[DisallowMultipleComponent]
	public class ObservableUpdateTrigger : ObservableTriggerBase
	{
		Subject<Unit> update;

		public IObservable<Unit> UpdateAsObservable()
		{
			return update ?? (update = new Subject<Unit>());
		}

		void Update()
		{
			if (update != null) update.OnNext(Unit.Default);
		}

		void OnDestroy()
		{
			if (update != null) update.OnCompleted();
		}
	}
}
