/*
 * Gives a Unity component an event-dispatching interface by forwarding each listener and dispatch
 * call to a private EventDispatcher it owns. Every forwarded call first runs
 * CheckExceptionToDispatcher, which turns the call into a no-op when the dispatcher field is null;
 * the bool methods return false in that case. Listeners belong to the specific component instance
 * and are all dropped in OnDestroy.
 */
using UnityEngine;

public class DispatcherObject : CKMonoBehaviour, IEventDispatcher
{
    /// <summary>
    /// Created with the component, so each instance has its own listener table. Events dispatched
    /// here reach only listeners added to this instance.
    /// </summary>
    private EventDispatcher m_eventDispatcher = new EventDispatcher();

    /// <summary>
    /// Awake
    /// </summary>
    public virtual void Awake()
    {
    }

    /// <summary>
    /// Start
    /// </summary>
    public virtual void Start()
    {
    }

    /// <summary>
    /// OnDestroy
    /// </summary>
    public virtual void OnDestroy()
    {
        // A subclass that overrides OnDestroy must call base, or this instance's listener table is
        // not cleared on destruction.
        RemoveAllEventListener();
    }

    /// <summary>
    /// イベントリスナー登録
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_listener"></param>
    public void AddEventListener(string _type, EventListener _listener)
    {
        {
            // Null listeners are dropped here, before reaching EventDispatcher, where invoking one
            // during dispatch would throw NullReferenceException.
            if (CheckExceptionToDispatcher()) return;
            // リスナーがnullの場合は、処理を抜ける
            if (_listener == null)
            {
                return;
            }

            m_eventDispatcher.AddEventListener(_type, _listener);
        }
    }

    /// <summary>
    /// イベントリスナー削除
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_listener"></param>
    public void RemoveEventListener(string _type, EventListener _listener)
    {
        {
            if (CheckExceptionToDispatcher()) return;
            m_eventDispatcher.RemoveEventListener(_type, _listener);
        }
    }

    /// <summary>
    /// イベントリスナー削除
    /// </summary>
    /// <param name="_type"></param>
    public void RemoveEventListener(string _type)
    {
        {
            if (CheckExceptionToDispatcher()) return;
            m_eventDispatcher.RemoveEventListener(_type);
        }
    }

    /// <summary>
    /// 全イベントリスナー削除
    /// </summary>
    public void RemoveAllEventListener()
    {
        {
            if (CheckExceptionToDispatcher()) return;
            m_eventDispatcher.RemoveAllEventListener();
        }
    }

    /// <summary>
    /// イベント通知
    /// </summary>
    /// <param name="_event"></param>
    public bool DispatchEvent(BaseEvent _event)
    {
        {
            if (CheckExceptionToDispatcher()) return false;
            // Returns true only when at least one listener for the event's type was called.
            return m_eventDispatcher.DispatchEvent(_event);
        }
    }

    /// <summary>
    /// イベントリスナー存在チェック
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_listener"></param>
    /// <returns></returns>
    public bool HasEventListener(string _type, EventListener _listener)
    {
        {
            if (CheckExceptionToDispatcher()) return false;
            return m_eventDispatcher.HasEventListener(_type, _listener);
        }
    }

    private bool CheckExceptionToDispatcher()
    {
        {
            // 先にnullの場合は処理しない
            if (m_eventDispatcher == null)
            {
                // The error is logged only when that setting's log flag is on. The return value is
                // the same either way.
                if (SelectServerSetting.m_ShowLog)
                {
                    Debug.LogError("m_eventDispatcher = null");
                }

                return true;
            }

            return false;
        }
    }
}
