/*
 * Keeps listeners per event type string and calls them when an event of that type is dispatched.
 * Removing a single listener is deferred: RemoveEventListener(type, listener) only queues it in
 * m_removeListenerList, and HasEventListener already treats it as gone. processRemoveListenerList
 * purges the queue at the start of the next AddEventListener or DispatchEvent. Removing a whole
 * type or all types acts at once on both tables. Listeners are called in registration order.
 */
using System;
using System.Collections.Generic;

public class EventDispatcher : IEventDispatcher
{
    /// <summary>
    /// Active listeners by type. An entry is dropped when processRemoveListenerList empties its
    /// list or DispatchEvent finds it empty.
    /// </summary>
    private Dictionary<string, List<EventListener>> m_eventListenerList;
    /// <summary>
    /// Listeners queued for removal by type. Each one was present in the active list for the same
    /// type when it was queued.
    /// </summary>
    private Dictionary<string, List<EventListener>> m_removeListenerList;

    /// <summary>
    /// Constructor
    /// </summary>
    public EventDispatcher()
    {
        m_eventListenerList = new Dictionary<string, List<EventListener>>();
        m_removeListenerList = new Dictionary<string, List<EventListener>>();
    }

    ~EventDispatcher()
    {
        RemoveAllEventListener();

        m_eventListenerList = null;
        m_removeListenerList = null;
    }

    /// <summary>
    /// イベントリスナー登録
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_listener"></param>
    public void AddEventListener(string _type, EventListener _listener)
    {
        // 削除対象リストの中にあれば、除外する
        processRemoveListenerList();

        List<EventListener> list;

        // Duplicates are ignored, but a listener queued for removal counts as absent and has just
        // been purged. Re-adding it after a removal therefore appends it at the end. Example:
        // remove L from "open", then add L, and L is purged and then added back last.
        bool flag = HasEventListener(_type, _listener);

        if (flag.Equals(false))
        {
            list = new List<EventListener>();

            if (hasEventType(_type))
            {
                // The existing list object is reused and re-inserted under the same key. A
                // dispatch already looping over it sees the appended listener through its re-read
                // Count.
                list = m_eventListenerList[_type];
                m_eventListenerList.Remove(_type);
            }

            list.Add(_listener);
            m_eventListenerList.Add(_type, list);
        }
    }

    /// <summary>
    /// イベントリスナー削除
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_listener"></param>
    public void RemoveEventListener(string _type, EventListener _listener)
    {
        // A listener that is not registered, or is already queued, is ignored, so the queue never
        // holds duplicates.
        if (HasEventListener(_type, _listener))
        {
            // _eventListenerListから直接削除せず、次の処理時に削除します
            List<EventListener> list = new List<EventListener>();

            if (m_removeListenerList.ContainsKey(_type))
            {
                list = m_removeListenerList[_type];
                m_removeListenerList.Remove(_type);
            }

            list.Add(_listener);
            m_removeListenerList.Add(_type, list);
        }
    }

    /// <summary>
    /// イベントリスナー削除
    /// </summary>
    /// <param name="_type"></param>
    public void RemoveEventListener(string _type)
    {
        // Removing a whole type acts immediately on both tables and cancels any removals queued
        // for that type.
        if (hasEventType(_type))
        {
            List<EventListener> list = m_eventListenerList[_type];
            m_eventListenerList.Remove(_type);
            list.Clear();
            list = null;
        }

        if (m_removeListenerList.ContainsKey(_type))
        {
            List<EventListener> list = m_removeListenerList[_type];
            m_removeListenerList.Remove(_type);
            list.Clear();
            list = null;
        }
    }

    /// <summary>
    /// 全イベントリスナー削除
    /// </summary>
    public void RemoveAllEventListener()
    {
        m_eventListenerList.Clear();
        m_removeListenerList.Clear();
    }

    /// <summary>
    /// イベント通知
    /// </summary>
    /// <param name="_event"></param>
    /// <returns></returns>
    public bool DispatchEvent(BaseEvent _event)
    {
        bool result = false;

        // 通知するイベントが存在するリスナーと通知後削除するリスナー双方から, 
        // 削除対象のリスナーが存在する場合は除外
        processRemoveListenerList();

        // A null event still flushes pending removals before returning false.
        if (_event == null) return result;

        string type = _event.GetEventType();

        if (m_eventListenerList.ContainsKey(type))
        {
            List<EventListener> list = m_eventListenerList[type];

            if (0 < list.Count)
            {
                // Indexes the live list and re-reads Count on each pass. A listener removed from
                // inside a callback stays in the list until the next flush, so if it comes later
                // it is still called in this dispatch.
                for (int i = 0; i < list.Count; i++)
                {
                    list[i](_event);
                }

                result = true;
            }
            else
            {
                // A type whose list is empty is dropped and reported as not delivered.
                m_eventListenerList.Remove(type);
                list.Clear();
                list = null;
            }
        }

        return result;
    }

    /// <summary>
    /// イベントリスナー存在チェック
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_listener"></param>
    /// <returns></returns>
    public bool HasEventListener(string _type, EventListener _listener)
    {
        bool flag = false;

        // 通知するイベントが存在するリスナーと通知後削除するリスナー双方から, 
        // 削除対象のリスナーは存在しないものとして扱う
        if (m_eventListenerList.ContainsKey(_type) &&
            m_eventListenerList[_type].Contains(_listener) &&
            !(m_removeListenerList.ContainsKey(_type) &&
              m_removeListenerList[_type].Contains(_listener)))
        {
            flag = true;
        }

        return flag;
    }

    /// <summary>
    /// 削除対象リストの中にあれば、除外する
    /// </summary>
    private void processRemoveListenerList()
    {
        if (0 < m_removeListenerList.Count)
        {
            // Snapshots the keys so both dictionaries can be modified while walking them.
            List<string> listenerKeys = new List<string>(m_removeListenerList.Keys);

            while (0 < listenerKeys.Count)
            {
                string type = listenerKeys[0];
                listenerKeys.Remove(type);

                List<EventListener> remove = m_removeListenerList[type];
                m_removeListenerList.Remove(type);

                // Indexing throws if a queued type has no active entry. The queue only receives
                // listeners HasEventListener finds, and the type-wide and all-type removals clear
                // both tables together.
                List<EventListener> listenerList = m_eventListenerList[type];
                m_eventListenerList.Remove(type);

                while (0 < remove.Count)
                {
                    EventListener listener = remove[0];
                    remove.Remove(listener);
                    listenerList.Remove(listener);
                }

                remove.Clear();
                remove = null;

                // Emptied types are not re-added, so hasEventType is false for them and the next
                // AddEventListener starts a fresh list.
                if (0 < listenerList.Count)
                {
                    m_eventListenerList.Add(type, listenerList);
                }
                else
                {
                    listenerList.Clear();
                    listenerList = null;
                }
            }

            m_removeListenerList.Clear();
        }
    }

    /// <summary>
    /// 指定したイベントタイプの存在チェック
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    private bool hasEventType(string _type)
    {
        return m_eventListenerList.ContainsKey(_type);
    }
}
