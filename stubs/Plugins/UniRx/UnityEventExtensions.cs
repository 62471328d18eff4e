// Stands in for UniRx's UnityEvent extensions: a UnityEvent (Button.onClick, Toggle.onValueChanged) as a stream.
using System;
using UnityEngine.Events;

namespace UniRx
{
	public static class UnityEventExtensions
	{
		public static IObservable<Unit> AsObservable(this UnityEvent unityEvent)
		{
			return new AnonymousObservable<Unit>(o =>
			{
				UnityAction call = () => o.OnNext(Unit.Default);
				unityEvent.AddListener(call);
				return Disposable.Create(() => unityEvent.RemoveListener(call));
			});
		}

		public static IObservable<T> AsObservable<T>(this UnityEvent<T> unityEvent)
		{
			return new AnonymousObservable<T>(o =>
			{
				UnityAction<T> call = x => o.OnNext(x);
				unityEvent.AddListener(call);
				return Disposable.Create(() => unityEvent.RemoveListener(call));
			});
		}
	}
}
