namespace GameProtocol
{
	/// <summary>
	/// 퀘스트 종류 (NSetQuestData.QuestType / Req_SNSQuest.QuestType 의 int 값).
	/// 코드에 값이 나오지 않는 종류들이라, 코드가 숫자로 쓰는 종류(2, 13, 151~174 ...)와 겹치지 않는 값을 둔다.
	/// </summary>
	public enum QuestType
	{
		QuestTypeClickButtonTheChatting = 201,
		SNSTwitterWriteCount = 202,
		SNSLineInviteCount = 203,
	}
}
