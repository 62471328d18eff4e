namespace Cook2
{
	/// <summary>
	/// 가이드 퀘스트가 가리키는 버튼 (테이블 값, XMLGuideQuestInfoDB 의 순서)
	/// </summary>
	public enum eButtonType
	{
		Empty = 0,
		HUD_Profile = 1,
		LQuickmenu = 2,
		RMainmenu = 3,
		LQuick_AcademyButton = 4,
		LQuick_ChallengeButton = 5,
		LQuick_QuestButton = 6,
		LQuick_GachaButton = 7,
		LQuick_EventButton = 8,
		RMain_LayoutButton = 9,
		RMain_RecipeStorageButton = 10,
		RMain_CollectionButton = 11,
		RMain_ShopButton = 12,
		RMain_MyroomButton = 13,
		RMain_TownButton = 14,
		RMain_HeadHuntingServiceButton = 15,
		RMain_FriendButton = 16,
		RMain_MailBoxButton = 17,
		RMain_ChatButton = 18,
		RMain_NoticeButton = 19,
		RMain_OptionButton = 20,
		Obj_Stove = 21,
		Obj_Chef = 22,
		Obj_TownSign = 23,
		Obj_MailBox = 24,
		Obj_Myroom = 25,
		Town_Farm = 26,
		Town_Ranch = 27,
		Town_Forest = 28,
		Town_Fishing = 29,
		Town_Mine = 30,
		Town_PiyopiShop = 31,
		Town_Academy = 32,
		Town_TownStorage = 33,
	}
}
