using System;
using System.Collections.Generic;

//==============================================
// comment : 콜백 목록 이벤트
//           Add/Del/CallBack : EventHandler (인자는 Single.Event.GetArgs<T> 로 꺼낸다)
//           AddListener/RemoveListener : 파생 이벤트가 Invoke 로 부르는 대리자 (예: CKUserData.DataChangeEvent)
//==============================================
public class CKEvent
{
    protected List<Delegate> m_vecListener = new List<Delegate>();
    private List<Delegate> m_vecOnce = new List<Delegate>();

    /// <summary>콜백 등록 (bOnce : 한 번 호출 후 삭제)</summary>
    public void Add(EventHandler pListener, bool bOnce)
    {
        if (null == pListener || m_vecListener.Contains(pListener))
            return;

        m_vecListener.Add(pListener);

        if (bOnce)
            m_vecOnce.Add(pListener);
    }

    public void Del(EventHandler pListener)
    {
        m_vecListener.Remove(pListener);
        m_vecOnce.Remove(pListener);
    }

    public void AddListener(Delegate pListener)
    {
        if (null == pListener || m_vecListener.Contains(pListener))
            return;

        m_vecListener.Add(pListener);
    }

    public void RemoveListener(Delegate pListener)
    {
        m_vecListener.Remove(pListener);
    }

    public void Clear()
    {
        m_vecListener.Clear();
        m_vecOnce.Clear();
    }

    public int Count
    {
        get { return m_vecListener.Count; }
    }

    /// <summary>등록된 EventHandler 호출 (pArgs 는 CKEventArgs 로 감싸서 전달)</summary>
    public void CallBack(object pSender, object pArgs = null)
    {
        EventArgs vArgs = pArgs as EventArgs;
        if (null == vArgs)
            vArgs = new CKEventArgs(pArgs);

        var pList = m_vecListener.ToArray();
        for (int i = 0; i < pList.Length; ++i)
        {
            EventHandler pHandler = pList[i] as EventHandler;
            if (null == pHandler)
                continue;

            if (m_vecOnce.Remove(pHandler))
                m_vecListener.Remove(pHandler);

            pHandler(pSender, vArgs);
        }
    }
}
