/*
 * Routes messages to listeners by name. Each name maps to a UnityEvent created on its first
 * AddListener, and Send invokes that event synchronously with the message.
 */
using System.Collections.Generic;
using UnityEngine.Events;

[System.Serializable]
public class Messenger
{
    public class MessengerEvent : UnityEvent<Message> { }

    // 메시지, 액션
    private Dictionary<string, MessengerEvent> m_actionDic = new Dictionary<string, MessengerEvent>();

    public void AddListener(string msg, UnityAction<Message> onAction)
    {
        if (!m_actionDic.ContainsKey(msg))
        {
            m_actionDic.Add(msg, new MessengerEvent());
        }
        m_actionDic[msg].AddListener(onAction);
    }

    public void RemoveListener(string msg, UnityAction<Message> onAction)
    {
        if (!m_actionDic.ContainsKey(msg))
        {
            return;
        }
        m_actionDic[msg].RemoveListener(onAction);
    }

    public Message Send(Message msg)
    {
        if (!m_actionDic.ContainsKey(msg.name))
        {
            // Returns null only when no listener was ever added for this name; an event whose
            // listeners were all removed still returns the message.
            return null;
        }
        m_actionDic[msg.name].Invoke(msg);
        return msg;
    }
}
