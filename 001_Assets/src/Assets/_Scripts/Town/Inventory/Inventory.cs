using System.Collections.Generic;

namespace Cook2
{
    //==============================================
    // comment : 키로 찾는 모델 보관함 (레시피, 밭, 도구, 재료 …)
    //           GetItem : 없으면 기본값,  ToDictionary : 보관함 자체,  ToList : 값 목록 (새 목록)
    //==============================================
    public class Inventory<TKey, TValue>
    {
        private Dictionary<TKey, TValue> m_items = new Dictionary<TKey, TValue>();

        public void AddItem(TKey key, TValue item)
        {
            m_items[key] = item;
        }

        public void RemoveItem(TKey key)
        {
            m_items.Remove(key);
        }

        public TValue GetItem(TKey key)
        {
            TValue item;
            return m_items.TryGetValue(key, out item) ? item : default(TValue);
        }

        public bool HasItem(TKey key)
        {
            return m_items.ContainsKey(key);
        }

        public void ClearItems()
        {
            m_items.Clear();
        }

        public int Count()
        {
            return m_items.Count;
        }

        public Dictionary<TKey, TValue> ToDictionary()
        {
            return m_items;
        }

        public List<TValue> ToList()
        {
            return new List<TValue>(m_items.Values);
        }
    }
}
