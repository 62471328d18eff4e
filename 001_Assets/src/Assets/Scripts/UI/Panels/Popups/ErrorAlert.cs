//==============================================
// comment : 서버 응답 결과 코드 (WarningPanel 이 성공 여부를 본다)
//==============================================
public static class ErrorAlert
{
    public const int SUCCESS = 0;
}
