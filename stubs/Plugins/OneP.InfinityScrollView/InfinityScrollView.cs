// Stands in for OneP's InfinityScrollView: a recycling scroll list; it keeps its item count and its ScrollRect (nothing is laid out).
using UnityEngine;
using UnityEngine.UI;

namespace OneP.InfinityScrollView
{
	public class InfinityScrollView : MonoBehaviour
	{
		public ScrollRect scrollRect;

		int m_totalItemCount;

		public int TotalItemCount { get { return m_totalItemCount; } }

		public void Setup(int totalItemCount)
		{
			m_totalItemCount = totalItemCount < 0 ? 0 : totalItemCount;
			if (scrollRect == null) scrollRect = GetComponent<ScrollRect>();
		}

		// Lays the items out again; there is no layout here.
		public void InternalReload()
		{
		}
	}
}
