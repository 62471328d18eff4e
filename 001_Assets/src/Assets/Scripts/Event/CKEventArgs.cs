using System;

//==============================================
// comment : CKEvent.CallBack 의 인자 포장
//==============================================
public class CKEventArgs : EventArgs
{
    public object m_pArgs;

    public CKEventArgs(object pArgs)
    {
        m_pArgs = pArgs;
    }
}
