// Stand-in for Unity's coroutines: Coroutine, yield instructions and their scheduler (run by PlayerLoop).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Root;
		internal string m_Method;
		internal readonly List<IEnumerator> m_Stack = new List<IEnumerator>();
		internal bool m_Done;
		internal bool m_EndOfFrame;
		internal int m_ResumeFrame;
		internal float m_ResumeTime = float.NegativeInfinity;
		internal bool m_Realtime;
		internal Func<bool> m_Until;
		internal Coroutine() { }
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}
	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting { get { return !m_Predicate(); } }
	}
	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting { get { return m_Predicate(); } }
	}
	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		float m_WaitUntil = -1f;
		public float waitTime { get; set; }
		public WaitForSecondsRealtime(float time) { waitTime = time; }
		public override bool keepWaiting
		{
			get
			{
				if (m_WaitUntil < 0f) m_WaitUntil = Time.realtimeSinceStartup + waitTime;
				bool wait = Time.realtimeSinceStartup < m_WaitUntil;
				if (!wait) m_WaitUntil = -1f;
				return wait;
			}
		}
		public override void Reset() { m_WaitUntil = -1f; }
	}

	internal static class Coroutines
	{
		static readonly List<Coroutine> s_Running = new List<Coroutine>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
		{
			if (owner.m_Destroyed || owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_Owner = owner, m_Root = routine, m_Method = method };
			c.m_Stack.Add(routine);
			s_Running.Add(c);
			Advance(c);
			return c;
		}

		internal static void Clear() { foreach (Coroutine c in s_Running) Finish(c); s_Running.Clear(); }

		internal static void Stop(MonoBehaviour owner, IEnumerator routine)
		{
			foreach (Coroutine c in s_Running) if (ReferenceEquals(c.m_Owner, owner) && ReferenceEquals(c.m_Root, routine)) Finish(c);
			s_Running.RemoveAll(c => c.m_Done);
		}
		internal static void Stop(MonoBehaviour owner, Coroutine co)
		{
			if (co == null) return;
			Finish(co);
			s_Running.Remove(co);
		}
		internal static void Stop(MonoBehaviour owner, string method)
		{
			foreach (Coroutine c in s_Running) if (ReferenceEquals(c.m_Owner, owner) && c.m_Method == method) Finish(c);
			s_Running.RemoveAll(c => c.m_Done);
		}
		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine c in s_Running) if (ReferenceEquals(c.m_Owner, owner)) Finish(c);
			s_Running.RemoveAll(c => c.m_Done);
		}
		static void Finish(Coroutine c) { c.m_Done = true; c.m_Stack.Clear(); }

		// endOfFrame: the WaitForEndOfFrame phase; else the phase after Update.
		internal static void Run(bool endOfFrame)
		{
			int frame = Time.frameCount;
			foreach (Coroutine c in s_Running.ToArray())
			{
				if (c.m_Done) continue;
				if (c.m_Owner.m_Destroyed || !c.m_Owner.m_GameObject.activeInHierarchy) { Finish(c); continue; }
				if (c.m_EndOfFrame != endOfFrame) continue;
				if (frame < c.m_ResumeFrame) continue;
				if (c.m_Realtime ? Time.realtimeSinceStartup < c.m_ResumeTime : Time.time < c.m_ResumeTime) continue;
				if (c.m_Until != null)
				{
					bool ok;
					try { ok = c.m_Until(); } catch (Exception e) { Debug.LogException(e); ok = true; }
					if (!ok) continue;
				}
				Advance(c);
			}
			s_Running.RemoveAll(c => c.m_Done);
		}

		static void Advance(Coroutine c)
		{
			c.m_EndOfFrame = false; c.m_ResumeFrame = 0; c.m_ResumeTime = float.NegativeInfinity; c.m_Until = null; c.m_Realtime = false;
			while (!c.m_Done && c.m_Stack.Count > 0)
			{
				IEnumerator top = c.m_Stack[c.m_Stack.Count - 1];
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); Finish(c); return; }
				if (c.m_Done) return;
				if (!more)
				{
					c.m_Stack.RemoveAt(c.m_Stack.Count - 1);
					continue;
				}
				object y = top.Current;
				int frame = Time.frameCount;
				if (y is IEnumerator nested) { c.m_Stack.Add(nested); continue; }
				if (y is WaitForSeconds ws) { c.m_ResumeTime = Time.time + ws.m_Seconds; c.m_ResumeFrame = frame + 1; return; }
				if (y is WaitForEndOfFrame) { c.m_EndOfFrame = true; c.m_ResumeFrame = PlayerLoop.InFrame ? frame : frame + 1; return; }
				if (y is Coroutine other) { if (!other.m_Done) c.m_Until = () => other.m_Done; else c.m_ResumeFrame = frame + 1; return; }
				if (y is AsyncOperation op) { c.m_Until = () => op.isDone; c.m_ResumeFrame = frame + 1; return; }
				c.m_ResumeFrame = frame + 1;
				return;
			}
			if (!c.m_Done) { c.m_Done = true; }
		}
	}
}
