namespace Cook2Network
{
	/// <summary>
	/// 콘텐츠 개방 제한 종류: 서버 LimitInfo.ContentType 값
	/// </summary>
	public enum LimitType
	{
		None = 0,
		Challenge = 1,
		ChallengeBoard = 2,
		Collection = 3,
		Coupon = 4,
		DoSynthesisMixer = 5,
		DoSynthesisToast = 6,
		DoSynthesisWaffle = 7,
		Friend = 8,
		Gacha = 9,
		GuestBook = 10,
		InAcademy = 11,
		LayoutMode = 12,
		LayoutModeStore = 13,
		Notice = 14,
		Quest = 15,
		RankingEvent = 16,
		RecipeStore = 17,
		Recruit = 18,
		ShopFreeRuby = 19,
		Town = 20,
		TownPiyopiStore = 21,
		TownPlantFarm = 22,
		TownPlantFishing = 23,
		TownPlantForest = 24,
		TownPlantMine = 25,
		TownPlantPasture = 26,
	}
}
