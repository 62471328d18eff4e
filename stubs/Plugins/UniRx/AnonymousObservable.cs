// Stands in for UniRx's inner observable and observer: a stream built from a subscribe function.
using System;

namespace UniRx
{
	internal sealed class AnonymousObservable<T> : IObservable<T>
	{
		readonly Func<System.IObserver<T>, IDisposable> subscribe;

		public AnonymousObservable(Func<System.IObserver<T>, IDisposable> subscribe)
		{
			this.subscribe = subscribe;
		}

		public IDisposable Subscribe(System.IObserver<T> observer)
		{
			if (observer == null) throw new ArgumentNullException("observer");
			var safe = new AnonymousObserver<T>(observer.OnNext, observer.OnError, observer.OnCompleted);
			var inner = subscribe(safe) ?? Disposable.Empty;
			safe.SetUpstream(inner);
			return safe;
		}
	}

	// Stops after OnError/OnCompleted and disposes its subscription then (also when that happens during Subscribe).
	internal sealed class AnonymousObserver<T> : System.IObserver<T>, IDisposable
	{
		readonly Action<T> onNext;
		readonly Action<Exception> onError;
		readonly Action onCompleted;
		IDisposable upstream;
		bool stopped;
		bool disposed;

		public AnonymousObserver(Action<T> onNext, Action<Exception> onError, Action onCompleted)
		{
			this.onNext = onNext;
			this.onError = onError;
			this.onCompleted = onCompleted;
		}

		public void SetUpstream(IDisposable d)
		{
			if (disposed) { d.Dispose(); return; }
			upstream = d;
		}

		public void OnNext(T value)
		{
			if (stopped || disposed) return;
			onNext(value);
		}

		public void OnError(Exception error)
		{
			if (stopped || disposed) return;
			stopped = true;
			try { onError(error); }
			finally { Dispose(); }
		}

		public void OnCompleted()
		{
			if (stopped || disposed) return;
			stopped = true;
			try { onCompleted(); }
			finally { Dispose(); }
		}

		public void Dispose()
		{
			if (disposed) return;
			disposed = true;
			var d = upstream;
			upstream = null;
			if (d != null) d.Dispose();
		}
	}
}
