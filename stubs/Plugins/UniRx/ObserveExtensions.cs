// Stands in for UniRx's ObserveEveryValueChanged: polls a value each frame and sends it when it changes.
using System;
using System.Collections.Generic;

namespace UniRx
{
	public static class ObserveExtensions
	{
		// Sends the current value at once, then each new value seen in a later frame; ends when a watched
		// UnityEngine.Object is destroyed.
		public static IObservable<TProperty> ObserveEveryValueChanged<TSource, TProperty>(this TSource source, Func<TSource, TProperty> propertySelector, FrameCountType frameCountType = FrameCountType.Update, bool fastDestroyCheck = false) where TSource : class
		{
			return new AnonymousObservable<TProperty>(o =>
			{
				if (source == null || IsDestroyed(source))
				{
					o.OnCompleted();
					return Disposable.Empty;
				}
				var comparer = EqualityComparer<TProperty>.Default;
				TProperty last = propertySelector(source);
				o.OnNext(last);
				return MainThreadDispatcher.EveryUpdate(() =>
				{
					if (IsDestroyed(source))
					{
						o.OnCompleted();
						return false;
					}
					TProperty current;
					try { current = propertySelector(source); }
					catch (Exception e) { o.OnError(e); return false; }
					if (!comparer.Equals(last, current))
					{
						last = current;
						o.OnNext(current);
					}
					return true;
				});
			});
		}

		static bool IsDestroyed(object source)
		{
			var unityObject = source as UnityEngine.Object;
			return !ReferenceEquals(unityObject, null) && unityObject == null;
		}
	}
}
