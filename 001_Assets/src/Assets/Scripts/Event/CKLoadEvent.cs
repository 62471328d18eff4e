using System;

//==============================================
// comment : 로딩/패치 진행 이벤트 인자 (Single.Data.Load, Single.PatchScene.StartPatch)
//==============================================
public class CKLoadEvent : EventArgs
{
    public eLoadErrorCode       m_eErrorCode    = eLoadErrorCode.None;
    public string               m_strName       = string.Empty;                 // 마지막으로 끝난 항목
    public CKPair<int, int>     m_pCount        = new CKPair<int, int>(0, 0);   // Value1 : 전체 수, Value2 : 완료 수
    public float                m_fPercent      = 0.0f;                         // 0 ~ 100

    public CKLoadEvent()
    {
    }

    public CKLoadEvent(int iTotal, int iDone, string strName = "", eLoadErrorCode eErrorCode = eLoadErrorCode.None)
    {
        m_strName       = strName;
        m_eErrorCode    = eErrorCode;
        m_pCount        = new CKPair<int, int>(iTotal, iDone);
        m_fPercent      = (0 >= iTotal) ? 100.0f : CKMath.Divide(iDone * 100.0f, iTotal);
    }
}
