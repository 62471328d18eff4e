// Stands in for UniRx's ObservableWWW: a WWW request as a stream that sends the finished WWW.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx
{
	public static class ObservableWWW
	{
		// Sends the finished WWW and ends; a WWW with an error ends the stream with that error.
		public static IObservable<WWW> CustomGetWWW(string url, Dictionary<string, string> headers, IProgress<float> progress)
		{
			return new AnonymousObservable<WWW>(o =>
			{
				var www = headers == null ? new WWW(url) : new WWW(url, null, headers);
				return MainThreadDispatcher.EveryUpdate(() =>
				{
					if (!www.isDone)
					{
						if (progress != null) progress.Report(www.progress);
						return true;
					}
					if (!string.IsNullOrEmpty(www.error))
					{
						o.OnError(new Exception(www.error));
						return false;
					}
					if (progress != null) progress.Report(1f);
					o.OnNext(www);
					o.OnCompleted();
					return false;
				});
			});
		}
	}
}
