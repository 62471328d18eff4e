/// <summary>
/// 고정 ID 로컬 푸시 (이벤트 시작/종료: LOCAL_PUSH_TYPE.START_EVENT / END_EVENT 와 같은 ID 로 지운다)
/// </summary>
public enum LOCAL_PUSH_KIND
{
	EVENT_START = (int)LOCAL_PUSH_TYPE.START_EVENT,
	EVENT_END = (int)LOCAL_PUSH_TYPE.END_EVENT,
}
