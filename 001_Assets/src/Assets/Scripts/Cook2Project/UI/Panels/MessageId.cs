/// <summary>
/// 이벤트(랭킹) 문구의 문자열 테이블 ID : EVENT_00NN = 160100NN (랭킹 패널들이 쓰는 16010000 번대)
/// </summary>
public static class MessageId
{
	private const uint EVENT_BASE = 16010000;

	public const uint EVENT_0000 = EVENT_BASE + 0;		// 이벤트 제목
	public const uint EVENT_0001 = EVENT_BASE + 1;
	public const uint EVENT_0002 = EVENT_BASE + 2;
	public const uint EVENT_0003 = EVENT_BASE + 3;
	public const uint EVENT_0005 = EVENT_BASE + 5;
	public const uint EVENT_0008 = EVENT_BASE + 8;		// 페코리 안내
	public const uint EVENT_0013 = EVENT_BASE + 13;		// 순위
	public const uint EVENT_0032 = EVENT_BASE + 32;		// 팀 이름
	public const uint EVENT_0033 = EVENT_BASE + 33;
	public const uint EVENT_0034 = EVENT_BASE + 34;
	public const uint EVENT_0037 = EVENT_BASE + 37;		// 남은 시간
}
