// Stands in for UniRx's Observable factory methods that the client calls (WhenAll).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UniRx
{
	public static class Observable
	{
		// The last value of each stream, in order, once all have ended; the first error ends it.
		public static IObservable<T[]> WhenAll<T>(IEnumerable<System.IObservable<T>> sources)
		{
			var list = sources.ToArray();
			return new AnonymousObservable<T[]>(o =>
			{
				if (list.Length == 0)
				{
					o.OnNext(new T[0]);
					o.OnCompleted();
					return Disposable.Empty;
				}
				var values = new T[list.Length];
				var subs = new List<IDisposable>();
				int remaining = list.Length;
				bool stopped = false;
				for (int i = 0; i < list.Length && !stopped; i++)
				{
					int index = i;
					subs.Add(list[i].Subscribe(new AnonymousObserver<T>(
						x => values[index] = x,
						e => { if (stopped) return; stopped = true; o.OnError(e); },
						() =>
						{
							if (stopped) return;
							if (--remaining == 0)
							{
								stopped = true;
								o.OnNext(values);
								o.OnCompleted();
							}
						})));
				}
				return Disposable.Create(() => { foreach (var s in subs) s.Dispose(); });
			});
		}
	}
}
