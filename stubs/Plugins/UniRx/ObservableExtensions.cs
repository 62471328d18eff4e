// Stands in for UniRx's operators that the client calls: Subscribe, Where, Select, First, DistinctUntilChanged, TakeUntilDestroy.
using System;
using System.Collections.Generic;
using UnityEngine;
using UniRx.Triggers;

namespace UniRx
{
	public static class ObservableExtensions
	{
		static readonly Action<Exception> Throw = e => { throw e; };
		static readonly Action Nop = () => { };

		public static IDisposable Subscribe<T>(this System.IObservable<T> source, Action<T> onNext)
		{
			return source.Subscribe(new AnonymousObserver<T>(onNext, Throw, Nop));
		}

		public static IDisposable Subscribe<T>(this System.IObservable<T> source, Action<T> onNext, Action<Exception> onError)
		{
			return source.Subscribe(new AnonymousObserver<T>(onNext, onError, Nop));
		}

		public static IObservable<T> Where<T>(this System.IObservable<T> source, Func<T, bool> predicate)
		{
			return new AnonymousObservable<T>(o => source.Subscribe(new AnonymousObserver<T>(
				x => { if (predicate(x)) o.OnNext(x); }, o.OnError, o.OnCompleted)));
		}

		public static IObservable<TR> Select<T, TR>(this System.IObservable<T> source, Func<T, TR> selector)
		{
			return new AnonymousObservable<TR>(o => source.Subscribe(new AnonymousObserver<T>(
				x => o.OnNext(selector(x)), o.OnError, o.OnCompleted)));
		}

		// The first value, then the stream ends; a stream that ends empty is an error, as in the library.
		public static IObservable<T> First<T>(this System.IObservable<T> source)
		{
			return new AnonymousObservable<T>(o => source.Subscribe(new AnonymousObserver<T>(
				x => { o.OnNext(x); o.OnCompleted(); },
				o.OnError,
				() => o.OnError(new InvalidOperationException("sequence is empty")))));
		}

		public static IObservable<T> DistinctUntilChanged<T>(this System.IObservable<T> source)
		{
			return new AnonymousObservable<T>(o =>
			{
				bool hasLast = false;
				T last = default(T);
				var comparer = EqualityComparer<T>.Default;
				return source.Subscribe(new AnonymousObserver<T>(x =>
				{
					if (hasLast && comparer.Equals(last, x)) return;
					hasLast = true;
					last = x;
					o.OnNext(x);
				}, o.OnError, o.OnCompleted));
			});
		}

		// Ends the stream when the target's GameObject is destroyed.
		public static IObservable<T> TakeUntilDestroy<T>(this System.IObservable<T> source, Component target)
		{
			return source.TakeUntilDestroy(target == null ? null : target.gameObject);
		}

		public static IObservable<T> TakeUntilDestroy<T>(this System.IObservable<T> source, GameObject target)
		{
			return new AnonymousObservable<T>(o =>
			{
				if (target == null)
				{
					o.OnCompleted();
					return Disposable.Empty;
				}
				var trigger = ObservableTriggerBase.GetOrAdd<ObservableDestroyTrigger>(target);
				var end = trigger.OnDestroyAsObservable().Subscribe(new AnonymousObserver<Unit>(_ => { }, o.OnError, o.OnCompleted));
				var main = source.Subscribe(new AnonymousObserver<T>(o.OnNext, o.OnError, o.OnCompleted));
				return Disposable.Create(() => { end.Dispose(); main.Dispose(); });
			});
		}
	}
}
