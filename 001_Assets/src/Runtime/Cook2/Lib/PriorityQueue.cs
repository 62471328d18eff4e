using System;
using System.Collections.Generic;

namespace Cook2.Lib
{
    /// <summary>
    /// 비교 함수 순으로 꺼내는 큐 (GridSearch의 A*) : Dequeue 는 가장 작은 것. 넣은 뒤 값이 바뀌면 Sort 로 다시 정렬.
    /// </summary>
    public class PriorityQueue<T>
    {
        private readonly List<T> m_items = new List<T>();
        private readonly Comparison<T> m_comparison;

        public PriorityQueue(Comparison<T> comparison)
        {
            m_comparison = comparison;
        }

        public bool IsEmpty()
        {
            return m_items.Count == 0;
        }

        public void Enqueue(T item)
        {
            // 같은 우선순위면 먼저 넣은 것이 먼저 (이진 탐색으로 뒤쪽 자리)
            int lo = 0;
            int hi = m_items.Count;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (m_comparison(m_items[mid], item) <= 0) lo = mid + 1;
                else hi = mid;
            }
            m_items.Insert(lo, item);
        }

        public T Dequeue()
        {
            if (m_items.Count == 0)
                throw new InvalidOperationException("PriorityQueue is empty");

            T item = m_items[0];
            m_items.RemoveAt(0);
            return item;
        }

        public void Sort()
        {
            // 안정 정렬 (List.Sort 는 불안정)
            List<T> sorted = new List<T>(m_items);
            m_items.Clear();
            for (int i = 0; i < sorted.Count; i++)
                Enqueue(sorted[i]);
        }
    }
}
