// Stands in for UniRx.Triggers' ObservableDestroyTrigger: sends once and ends when its GameObject is destroyed.
using UnityEngine;

namespace UniRx.Triggers
{
	[DisallowMultipleComponent]
	public class ObservableDestroyTrigger : ObservableTriggerBase
	{
		bool destroyed;
		Subject<Unit> onDestroy;

		public IObservable<Unit> OnDestroyAsObservable()
		{
			if (destroyed || this == null)
			{
				return new AnonymousObservable<Unit>(o => { o.OnNext(Unit.Default); o.OnCompleted(); return Disposable.Empty; });
			}
			return onDestroy ?? (onDestroy = new Subject<Unit>());
		}

		void OnDestroy()
		{
			if (destroyed) return;
			destroyed = true;
			if (onDestroy != null)
			{
				onDestroy.OnNext(Unit.Default);
				onDestroy.OnCompleted();
			}
		}
	}
}
