// CKResourcesTable 한 줄 : 리소스 이름, Resources 안의 경로, 미리 로드할 씬
public class CKResourcesTableInfo
{
	public string		m_strName		= string.Empty;
	public string		m_strPath		= string.Empty;
	public eSceneType	m_ePreLoadScene	= eSceneType.None;
}
