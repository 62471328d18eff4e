// Stands in for UniRx's MainThreadDispatcher: a hidden object whose Update runs the frame-based streams on the player loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx
{
	internal sealed class MainThreadDispatcher : MonoBehaviour
	{
		static MainThreadDispatcher instance;
		readonly List<Func<bool>> updates = new List<Func<bool>>();

		static MainThreadDispatcher Instance
		{
			get
			{
				if (instance == null)
				{
					var go = new GameObject("MainThreadDispatcher");
					DontDestroyOnLoad(go);
					instance = go.AddComponent<MainThreadDispatcher>();
				}
				return instance;
			}
		}

		// Runs step once each frame from the next Update on, while it answers true.
		internal static IDisposable EveryUpdate(Func<bool> step)
		{
			var list = Instance.updates;
			bool alive = true;
			Func<bool> entry = () => alive && step();
			list.Add(entry);
			return Disposable.Create(() => { alive = false; list.Remove(entry); });
		}

		void Update()
		{
			foreach (var step in updates.ToArray())
			{
				bool keep;
				try { keep = step(); }
				catch (Exception e) { Debug.LogException(e); keep = false; }
				if (!keep) updates.Remove(step);
			}
		}

		void OnDestroy()
		{
			if (instance == this) instance = null;
		}
	}
}
