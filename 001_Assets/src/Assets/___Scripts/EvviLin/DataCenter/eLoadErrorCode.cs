//==============================================
// comment : 로딩 실패 코드 (CKLoadEndInfo, CKLoadEvent)
//==============================================
public enum eLoadErrorCode
{
    None,
    Common_WWW,         // 통신 실패
    Common_NotFound,    // 파일이 없음
    Common_Parse,       // 데이터 해석 실패
}
