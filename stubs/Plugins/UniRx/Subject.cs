// Stands in for UniRx's Subject<T>: a stream that hands each value to its current subscribers.
using System;
using System.Collections.Generic;

namespace UniRx
{
	internal sealed class Subject<T> : IObservable<T>, System.IObserver<T>
	{
		readonly List<System.IObserver<T>> observers = new List<System.IObserver<T>>();
		bool stopped;
		Exception error;

		public bool HasObservers { get { return observers.Count > 0; } }

		public void OnNext(T value)
		{
			if (stopped) return;
			foreach (var o in observers.ToArray()) o.OnNext(value);
		}

		public void OnError(Exception e)
		{
			if (stopped) return;
			stopped = true;
			error = e;
			var all = observers.ToArray();
			observers.Clear();
			foreach (var o in all) o.OnError(e);
		}

		public void OnCompleted()
		{
			if (stopped) return;
			stopped = true;
			var all = observers.ToArray();
			observers.Clear();
			foreach (var o in all) o.OnCompleted();
		}

		public IDisposable Subscribe(System.IObserver<T> observer)
		{
			if (stopped)
			{
				if (error != null) observer.OnError(error); else observer.OnCompleted();
				return Disposable.Empty;
			}
			observers.Add(observer);
			return Disposable.Create(() => observers.Remove(observer));
		}
	}
}
