// Stand-in for Unity's player loop: the host drives frames; life-cycle calls, destroys and scene loads happen here.
//
// Host-facing API (everything a host needs to play Unity's part):
//   PlayerLoop.DataRoot = "001_Assets";          folder holding Resources/ (TextAsset files .txt/.xml/.bytes/.json)
//   Application.persistentDataPath = "...";       where PlayerPrefs and save files go (created on demand)
//   Application.platform / SystemInfo.* / Screen.width/height   settable device values (default: Android phone)
//   PlayerLoop.FrameStep = 1f / 30f;              game seconds per frame (Time.deltaTime = FrameStep * Time.timeScale)
//   PlayerLoop.PaceWhileNetworkBusy = true;       while a WWW/UnityWebRequest is in flight, a frame lasts FrameStep of wall time
//   SceneManager.RegisterBuilder("Login", () => { new GameObject("Root").AddComponent<X>(); });   build a scene by name
//   SceneManager.LoadScene("Intro");              queued; applied at the start of the next frame
//   PlayerLoop.Step();                            run one frame
//   PlayerLoop.RunFrames(n);                      run n frames (stops early after Application.Quit)
//   PlayerLoop.RunUntil(() => cond, maxFrames);   run frames until cond is true; returns frames run
//   PlayerLoop.FrameEnded += () => ...;           called at the end of every frame
//   Resources.RegisterPrefab("Canvas_Global", "CKGlobalCanvas");   a prefab whose name is not its component's type name
//   PlayerLoop.Spawn<T>("Name") / Spawn("TypeName")   for scene builders: a scene object made as from a prefab
//                                                 carrying T, its serialized references wired to blank objects
//   Application.isQuitting / PlayerLoop.QuitRequested   set by Application.Quit()
//   PlayerLoop.Reset();                           destroy every object, clear scenes, coroutines, invokes and time (between runs in one process)
// A frame: time advances; pending scene loads; Start of new behaviours; FixedUpdate (per Time.fixedDeltaTime); Update; Invoke;
// coroutines (null, WaitForSeconds, async operations); LateUpdate; WaitForEndOfFrame; Destroy() queue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public static float FrameStep = 1f / 30f;
		public static string DataRoot = ".";
		public static bool PaceWhileNetworkBusy = true;
		public static event Action FrameEnded;
		public static bool QuitRequested { get; internal set; }
		internal static int s_NetworkBusy;

		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<List<MonoBehaviour>> s_DeferStack = new List<List<MonoBehaviour>>();
		static bool s_InFrame;
		static float s_FixedAccumulator;

		/// <summary>A scene object built as from a prefab carrying component T (serialized references filled with blank objects).</summary>
		public static T Spawn<T>(string name = null) where T : Component
		{
			return (T)(object)Spawn(typeof(T), name).GetComponent(typeof(T));
		}
		/// <summary>A scene object built as from a prefab carrying the component of that type name (a blank object when no type has it).</summary>
		public static GameObject Spawn(string typeName) { return Spawn(Placeholders.ComponentTypeByName(typeName), typeName); }
		static GameObject Spawn(Type type, string name)
		{
			GameObject prefab = Placeholders.Prefab(name ?? type.Name, type);
			return (GameObject)Placeholders.Clone(prefab, null, false, null, null, prefab.name);
		}

		/// <summary>A fresh world: every object destroyed (OnDisable/OnDestroy run), scenes, coroutines, invokes, time and quit state cleared. Scene builders stay registered.</summary>
		public static void Reset()
		{
			// An OnDestroy may make objects again (a manager reached through its singleton): destroy those too.
			for (int pass = 0; pass < 8 && GameObject.AllSceneObjects().Exists(go => !go.m_Destroyed); pass++)
				foreach (GameObject go in GameObject.AllSceneObjects())
					if (!go.m_Destroyed && go.m_Transform.m_Parent == null) go.DestroyNow();
			s_Behaviours.Clear();
			s_DestroyQueue.Clear();
			s_DeferStack.Clear();
			s_FixedAccumulator = 0f;
			Coroutines.Clear();
			Invokes.Clear();
			SceneManagement.SceneManager.Reset();
			Time.Reset();
			QuitRequested = false;
		}

		public static void RunFrames(int frames)
		{
			for (int i = 0; i < frames && !QuitRequested; i++) Step();
		}

		public static int RunUntil(Func<bool> done, int maxFrames)
		{
			int n = 0;
			while (n < maxFrames && !QuitRequested && !done()) { Step(); n++; }
			return n;
		}

		public static void Step()
		{
			DateTime wallStart = DateTime.UtcNow;
			s_InFrame = true;
			try
			{
				Time.Advance(FrameStep);
				SceneManagement.SceneManager.ProcessPending();

				MonoBehaviour[] all = s_Behaviours.ToArray();
				foreach (MonoBehaviour mb in all)
				{
					if (!mb.m_Started && !mb.m_StartRunning && mb.m_Awoken && mb.isActiveAndEnabled)
					{
						mb.m_StartRunning = true;
						object r = LifeCycle.Call(mb, "Start");
						mb.m_Started = true;
						if (r is IEnumerator e && mb.isActiveAndEnabled) Coroutines.Start(mb, e, "Start");
					}
				}
				all = s_Behaviours.ToArray();
				s_FixedAccumulator += Time.deltaTime;
				for (int n = 0; n < 10 && Time.fixedDeltaTime > 0f && s_FixedAccumulator >= Time.fixedDeltaTime; n++)
				{
					s_FixedAccumulator -= Time.fixedDeltaTime;
					foreach (MonoBehaviour mb in all) if (mb.m_Started && mb.isActiveAndEnabled) LifeCycle.Call(mb, "FixedUpdate");
				}
				if (s_FixedAccumulator > Time.fixedDeltaTime) s_FixedAccumulator = 0f;
				MouseEvents.Run();
				foreach (MonoBehaviour mb in all) if (mb.m_Started && mb.isActiveAndEnabled) LifeCycle.Call(mb, "Update");
				Invokes.Run();
				Coroutines.Run(false);
				foreach (MonoBehaviour mb in all) if (mb.m_Started && mb.isActiveAndEnabled) LifeCycle.Call(mb, "LateUpdate");
				Canvas.RaiseWillRender();
				Coroutines.Run(true);
				ProcessDestroyQueue();
			}
			finally { s_InFrame = false; }
			if (FrameEnded != null)
			{
				try { FrameEnded(); } catch (Exception ex) { Debug.LogException(ex); }
			}
			if (PaceWhileNetworkBusy && s_NetworkBusy > 0)
			{
				TimeSpan left = TimeSpan.FromSeconds(FrameStep) - (DateTime.UtcNow - wallStart);
				if (left > TimeSpan.Zero) Thread.Sleep(left);
			}
		}

		internal static bool InFrame { get { return s_InFrame; } }

		// ---- destroy ----
		internal static void ScheduleDestroy(Object obj, float t)
		{
			s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, t)));
		}
		static void ProcessDestroyQueue()
		{
			if (s_DestroyQueue.Count == 0) return;
			float now = Time.time;
			List<KeyValuePair<Object, float>> due = s_DestroyQueue.FindAll(p => p.Value <= now);
			s_DestroyQueue.RemoveAll(p => p.Value <= now);
			foreach (var p in due) if (!Object.IsNull(p.Key)) p.Key.DestroyNow();
		}

		internal static void DestroyGameObject(GameObject go)
		{
			if (go.m_Destroyed) return;
			List<GameObject> sub = new List<GameObject>();
			go.m_Transform.CollectSubtree(sub);
			foreach (GameObject g in sub)
				foreach (Component c in g.m_Components.ToArray())
					if (c is MonoBehaviour mb) Deactivate(mb);
			foreach (GameObject g in sub)
				foreach (Component c in g.m_Components.ToArray())
					if (c is MonoBehaviour mb && mb.m_Awoken && !mb.m_Destroyed) LifeCycle.Call(mb, "OnDestroy");
			foreach (GameObject g in sub)
			{
				foreach (Component c in g.m_Components)
				{
					if (c is MonoBehaviour mb) Forget(mb);
					c.m_Destroyed = true;
				}
				g.m_Destroyed = true;
				GameObject.Unregister(g);
			}
			Transform p = go.m_Transform.m_Parent;
			if (p != null) p.m_Children.Remove(go.m_Transform);
		}

		internal static void DestroyComponent(Component c)
		{
			if (c.m_Destroyed) return;
			if (c is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
			if (c is MonoBehaviour mb)
			{
				Deactivate(mb);
				if (mb.m_Awoken) LifeCycle.Call(mb, "OnDestroy");
				Forget(mb);
			}
			if (c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
			c.m_Destroyed = true;
		}

		static void Forget(MonoBehaviour mb)
		{
			Coroutines.StopAll(mb);
			Invokes.Cancel(mb, null);
			s_Behaviours.Remove(mb);
		}

		// ---- life cycle ----
		internal static void BeginDefer() { s_DeferStack.Add(new List<MonoBehaviour>()); }
		internal static void EndDefer()
		{
			List<MonoBehaviour> q = s_DeferStack[s_DeferStack.Count - 1];
			s_DeferStack.RemoveAt(s_DeferStack.Count - 1);
			foreach (MonoBehaviour mb in q)
				if (!mb.m_Destroyed && mb.m_GameObject.activeInHierarchy) Activate(mb);
		}

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			if (c.m_GameObject.m_IsAsset) return;
			s_Behaviours.Add(mb);
			if (c.m_GameObject.activeInHierarchy) Activate(mb);
		}
		internal static void Register(MonoBehaviour mb) { s_Behaviours.Add(mb); }

		static void Activate(MonoBehaviour mb)
		{
			if (s_DeferStack.Count > 0) { s_DeferStack[s_DeferStack.Count - 1].Add(mb); return; }
			if (!mb.m_Awoken)
			{
				mb.m_Awoken = true;
				LifeCycle.Call(mb, "Awake");
				if (mb.m_Destroyed || !mb.m_GameObject.activeInHierarchy) return;
			}
			if (mb.m_Enabled && !mb.m_Live)
			{
				mb.m_Live = true;
				LifeCycle.Call(mb, "OnEnable");
			}
		}
		static void Deactivate(MonoBehaviour mb)
		{
			if (!mb.m_Live) return;
			mb.m_Live = false;
			LifeCycle.Call(mb, "OnDisable");
		}

		internal static void ApplyActivation(List<GameObject> sub, List<bool> before)
		{
			for (int i = 0; i < sub.Count; i++)
			{
				GameObject g = sub[i];
				if (g.m_Destroyed) continue;
				bool now = g.activeInHierarchy;
				if (now == before[i]) continue;
				foreach (Component c in g.m_Components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.m_Destroyed) continue;
					if (now) Activate(mb);
					else { Deactivate(mb); Coroutines.StopAll(mb); }
				}
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || mb.m_Destroyed || mb.m_GameObject == null || !mb.m_GameObject.activeInHierarchy) return;
			if (mb.m_Enabled) Activate(mb); else Deactivate(mb);
		}

		internal static bool SendTo(MonoBehaviour mb, string methodName, object value)
		{
			MethodInfo m = LifeCycle.FindMethod(mb.GetType(), methodName, value != null);
			if (m == null) return false;
			LifeCycle.Invoke(mb, m, m.GetParameters().Length == 0 ? null : new[] { value });
			return true;
		}
	}

	internal static class LifeCycle
	{
		static readonly Dictionary<(Type, string, bool), MethodInfo> s_Cache = new Dictionary<(Type, string, bool), MethodInfo>();
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// A method by name: with no parameter, or (when withArg) one parameter, most derived first.
		internal static MethodInfo FindMethod(Type type, string name, bool withArg)
		{
			var key = (type, name, withArg);
			if (s_Cache.TryGetValue(key, out MethodInfo found)) return found;
			MethodInfo best = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Flags))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int n = m.GetParameters().Length;
					if (n == 0 && (best == null || withArg == false)) { best = m; if (!withArg) break; }
					else if (n == 1 && withArg) { best = m; break; }
				}
				if (best != null) break;
			}
			s_Cache[key] = best;
			return best;
		}

		internal static object Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, false);
			if (m == null) return null;
			return Invoke(mb, m, null);
		}

		internal static object Invoke(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (Exception e) { Debug.LogException(e); }
			return null;
		}
	}

	internal static class Invokes
	{
		class Entry { public MonoBehaviour mb; public string name; public float due; public float rate; public bool dead; }
		static readonly List<Entry> s_List = new List<Entry>();

		internal static void Add(MonoBehaviour mb, string name, float time, float rate)
		{
			s_List.Add(new Entry { mb = mb, name = name, due = Time.time + Math.Max(0f, time), rate = rate });
		}
		internal static void Cancel(MonoBehaviour mb, string name)
		{
			foreach (Entry e in s_List) if (ReferenceEquals(e.mb, mb) && (name == null || e.name == name)) e.dead = true;
			s_List.RemoveAll(e => e.dead);
		}
		internal static void Clear() { s_List.Clear(); }
		internal static bool IsInvoking(MonoBehaviour mb, string name)
		{
			return s_List.Exists(e => !e.dead && ReferenceEquals(e.mb, mb) && (name == null || e.name == name));
		}
		internal static void Run()
		{
			float now = Time.time;
			foreach (Entry e in s_List.ToArray())
			{
				if (e.dead || e.due > now) continue;
				if (e.mb.m_Destroyed) { e.dead = true; continue; }
				if (e.rate > 0f) e.due += e.rate;
				else if (e.rate == 0f) e.due = now;
				else e.dead = true;
				if (!e.mb.m_GameObject.activeInHierarchy && e.rate >= 0f) continue;
				if (LifeCycle.FindMethod(e.mb.GetType(), e.name, false) == null)
				{
					Debug.LogError("Trying to Invoke method: " + e.mb.GetType().Name + "." + e.name + " couldn't be called.");
					continue;
				}
				LifeCycle.Call(e.mb, e.name);
			}
			s_List.RemoveAll(e => e.dead);
		}
	}
}
