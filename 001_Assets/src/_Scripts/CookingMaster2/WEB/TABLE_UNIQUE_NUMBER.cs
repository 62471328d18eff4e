//==============================================
// comment : 코드에서 직접 쓰는 문자열 테이블 번호 (XMLStringInfoDB)
//==============================================
public enum TABLE_UNIQUE_NUMBER : uint
{
    EVENT_LOCAL_PUSH = 1090001,       // 축제(랭킹 이벤트) 시작 알림
    EVENT_LOCAL_PUSH_END = 1090002,   // 축제(랭킹 이벤트) 종료 알림
}
