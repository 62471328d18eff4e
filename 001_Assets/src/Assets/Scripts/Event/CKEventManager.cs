using System;

//==============================================
// comment : 이벤트 도우미 (Single.Event)
//==============================================
public class CKEventManager
{
    /// <summary>EventHandler 인자에서 T 를 꺼낸다 (CKEventArgs 로 감싼 값 포함)</summary>
    public T GetArgs<T>(EventArgs vArgs)
    {
        if (vArgs is T)
            return (T)(object)vArgs;

        CKEventArgs pArgs = vArgs as CKEventArgs;
        if (null != pArgs && pArgs.m_pArgs is T)
            return (T)pArgs.m_pArgs;

        return default(T);
    }
}
