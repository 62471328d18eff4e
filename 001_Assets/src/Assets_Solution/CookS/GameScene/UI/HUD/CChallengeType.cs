/// <summary>
/// 퀘스트 진행 종류 중 코드가 이 이름으로 쓰는 것 (NSetQuestData.QuestType 의 값 : 식당 프로필을 열어 주문 요리 보기).
/// 테이블과 프로토콜에 값이 없어, 코드가 쓰는 다른 종류(2, 13, 151~178, 201~205)와 겹치지 않는 값을 둔다.
/// </summary>
public enum CChallengeType
{
	Eat_Order_Food = 206,
}
