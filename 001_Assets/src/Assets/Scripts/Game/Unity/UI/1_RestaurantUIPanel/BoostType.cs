namespace Cook2
{
	/// <summary>
	/// 오브젝트 옵션 부스트 종류 (Cook2Network.CobjectOptionEffectType 과 같은 순서; Window_RestaurantInfo 의 textStatus 순서)
	/// </summary>
	public enum BoostType
	{
		Empty = -1,
		BoostCookSpeed = 0,			// 조리 속도
		BoostCoolTime = 1,			// 레시피 쿨타임
		BoostReputation = 2,		// 별 판매 개수
		BoostVitalPoint = 3,		// 체력 최대값
		BoostCookPoint = 4,			// 조리력 최대값
		BoostFlavor = 5,			// 맛 보너스
		BoostEventFood = 6,			// 이벤트 음식 보너스
		BoostEventTicket = 7,		// 이벤트 티켓 보너스
	}
}
