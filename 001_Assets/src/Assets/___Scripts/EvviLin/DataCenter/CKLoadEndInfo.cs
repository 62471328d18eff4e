//==============================================
// comment : 로딩 완료 알림 (CKBaseData.Load 의 pDone 인자)
//==============================================
public class CKLoadEndInfo
{
    public CKLoadData       m_pLoadData;
    public eLoadErrorCode   m_eErrorCode = eLoadErrorCode.None;
    public string           m_strError   = string.Empty;

    public bool IsSuccess
    {
        get { return eLoadErrorCode.None == m_eErrorCode; }
    }

    public CKLoadEndInfo(CKLoadData pLoadData, eLoadErrorCode eErrorCode = eLoadErrorCode.None, string strError = "")
    {
        m_pLoadData     = pLoadData;
        m_eErrorCode    = eErrorCode;
        m_strError      = strError;
    }
}
