/// <summary>
/// 등록해 둔 로컬 푸시 하나 (알람 ID, 알림 시각 Ticks) : PushListManager 가 PlayerPrefs 에 보관
/// </summary>
public class PushData
{
    public int m_ID;
    public long m_EndTime;
}
