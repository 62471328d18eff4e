//==============================================
// comment : 로딩 데이터의 종류 (CKLoadData.m_eDataType)
//==============================================
public enum eDataType
{
    None,
    LocalTable,     // 로컬 테이블 (CKTableData)
    ServerData,     // 서버 데이터 (로그인, 유저 정보)
    Resources,      // 리소스
    UserData,       // 유저 데이터 (CKUserData)
}
