namespace Cook2Network
{
	/// <summary>
	/// 상점 아이템 ID (NewItemList.ItemId, AttachedId 값: 코드에 쓰인 ID 들과 같은 값)
	/// </summary>
	public enum ShopItemType
	{
		Premium = 100,					// 프리미엄
		Ruby = 1010000,					// 루비
		PayRuby = 1010001,				// 유료 루비
		Coin = 1020000,					// 코인
		GachaPoint = 1030000,			// 가챠 포인트
		PiyoStamp = 1040000,			// 피요 스탬프
		PekoriMedal = 1050000,			// 페코리 메달
		Exp = 2000000,					// 경험치
		Friends = 2010000,				// 친구
		Recipe = 2020000,				// 레시피
		GachaTicket = 3010000,			// 가챠 티켓
		BlackGachaTicket = 3020000,		// 블랙 가챠 티켓
		EventGachaTicket1 = 3030000,	// 이벤트 가챠 티켓 1
		EventGachaTicket2 = 3040000,	// 이벤트 가챠 티켓 2
		MealTicket = 3110000,			// 식권 (마카나이 티켓)
		Drink = 3120000,				// 조리력 드링크
		BathTicket = 3130000,			// 목욕 티켓
		MoguStick = 3140000,			// 친구 음식 모두 먹기 스틱
		NadeStick = 3150000,			// 친구 요리사 모두 쓰다듬기 스틱
	}
}
