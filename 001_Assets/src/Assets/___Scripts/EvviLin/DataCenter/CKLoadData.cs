//==============================================
// comment : 로딩할 데이터 한 건의 정보 (CKBaseData.GetLoadList 의 값)
//==============================================
public class CKLoadData
{
    public eDataType    m_eDataType = eDataType.None;
    public string       m_strName   = string.Empty;     // 로딩 이름 (파일명, 테이블명)
    public string       m_strPath   = string.Empty;     // 로딩 경로 (없으면 m_strName)
    public object       m_pTag      = null;             // 데이터별 추가 정보

    public CKLoadData()
    {
    }

    public CKLoadData(eDataType eType, string strName, string strPath = null)
    {
        m_eDataType = eType;
        m_strName   = strName;
        m_strPath   = strPath ?? strName;
    }
}
