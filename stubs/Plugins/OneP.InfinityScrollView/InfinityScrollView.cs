// Stands in for OneP's InfinityScrollView: a recycling scroll list; it keeps its item count and its ScrollRect and, while shown,
// keeps a row (a copy of its row prefab) per item, each told its index (nothing is laid out).
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace OneP.InfinityScrollView
{
	public class InfinityScrollView : MonoBehaviour
	{
		public ScrollRect scrollRect;
		// the row the list repeats (its InfinityBaseItem fills it)
		public GameObject prefab;

		int m_totalItemCount;
		readonly List<InfinityBaseItem> m_rows = new List<InfinityBaseItem>();

		public int TotalItemCount { get { return m_totalItemCount; } }

		public void Setup(int totalItemCount)
		{
			m_totalItemCount = totalItemCount < 0 ? 0 : totalItemCount;
			if (scrollRect == null) scrollRect = GetComponent<ScrollRect>();
			if (gameObject.activeInHierarchy) InternalReload();
		}

		// Tells each row its item again (rows are made while the list is shown).
		public void InternalReload()
		{
			if (prefab == null || prefab.GetComponent<InfinityBaseItem>() == null) return;
			Transform parent = scrollRect != null && scrollRect.content != null ? scrollRect.content : transform;
			while (m_rows.Count < m_totalItemCount)
				m_rows.Add(Instantiate(prefab, parent).GetComponent<InfinityBaseItem>());
			for (int i = 0; i < m_rows.Count; i++)
			{
				m_rows[i].gameObject.SetActive(i < m_totalItemCount);
				if (i < m_totalItemCount) m_rows[i].Reload(this, i);
			}
		}

		void OnEnable()
		{
			InternalReload();
		}
	}
}
