// Stand-in for Unity's UnityEngine.AsyncOperation and ResourceRequest: done flags a coroutine can wait on.
using System;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		bool m_Done;
		float m_Progress;
		Action<AsyncOperation> m_Completed;

		public virtual bool isDone { get { return m_Done; } }
		public float progress { get { return m_Done ? 1f : m_Progress; } }
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;
		public event Action<AsyncOperation> completed
		{
			add { if (m_Done) value(this); else m_Completed += value; }
			remove { m_Completed -= value; }
		}

		internal void SetProgress(float p) { m_Progress = p; }
		internal void Complete()
		{
			if (m_Done) return;
			m_Done = true;
			Action<AsyncOperation> c = m_Completed;
			m_Completed = null;
			if (c != null) { try { c(this); } catch (Exception e) { Debug.LogException(e); } }
		}
	}

	public class ResourceRequest : AsyncOperation
	{
		internal Object m_Asset;
		public Object asset { get { return m_Asset; } }
	}
}
