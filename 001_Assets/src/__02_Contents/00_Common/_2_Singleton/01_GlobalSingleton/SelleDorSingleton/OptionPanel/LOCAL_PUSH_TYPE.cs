/// <summary>
/// 로컬 푸시 종류. 값은 그 종류의 고정 알람 ID 이기도 하다 (VITAL_MAX 3, COOKPOINT_MAX 10 은 SetLocalPush(3/10, ...) 와 같다;
/// COMPLETE_FARM 은 농장 ID 에 더하는 기준값, COMPLETE_COOKING 의 ID 는 요리 ID + 1).
/// </summary>
public enum LOCAL_PUSH_TYPE
{
	NONE = 0,
	COMPLETE_COOKING = 1,
	VITAL_MAX = 3,
	DELETE_MAIL = 4,
	START_EVENT = 5,
	END_EVENT = 6,
	COOKPOINT_MAX = 10,
	COMPLETE_FARM = 10000,
}
