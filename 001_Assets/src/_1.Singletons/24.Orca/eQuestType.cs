/// <summary>
/// 퀘스트 종류 중 코드가 이름으로 쓰는 것 (NSetQuestData.QuestType 의 int 값).
/// 코드가 숫자로 쓰는 종류(2, 13, 151~178, 204)와 GameProtocol.QuestType(201~203)과 겹치지 않는 값.
/// </summary>
public enum eQuestType
{
	ORCA = 205,
}
