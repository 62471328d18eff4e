//==============================================
// comment : 로딩 시작 알림 (CKBaseData.Load 의 pStart 인자)
//==============================================
public class CKLoadStartInfo
{
    public CKLoadData   m_pLoadData;
    public float        m_fProgress = 0.0f;     // 0 ~ 1 (해당 데이터의 진행량)

    public CKLoadStartInfo(CKLoadData pLoadData)
    {
        m_pLoadData = pLoadData;
    }
}
