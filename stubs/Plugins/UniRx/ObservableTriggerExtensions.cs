// Stands in for UniRx.Triggers' component extensions (UpdateAsObservable). It sits in namespace UniRx because
// a client file calls it with only `using UniRx;`; every file that imports UniRx.Triggers imports UniRx too.
using UnityEngine;
using UniRx.Triggers;

namespace UniRx
{
	public static class ObservableTriggerExtensions
	{
		public static IObservable<Unit> UpdateAsObservable(this Component component)
		{
			if (component == null || component.gameObject == null)
			{
				return new AnonymousObservable<Unit>(o => { o.OnCompleted(); return Disposable.Empty; });
			}
			return ObservableTriggerBase.GetOrAdd<ObservableUpdateTrigger>(component.gameObject).UpdateAsObservable();
		}
	}
}
