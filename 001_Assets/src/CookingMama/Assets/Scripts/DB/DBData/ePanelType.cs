namespace Cook2
{
	/// <summary>
	/// 가이드 퀘스트가 가리키는 패널 (테이블 값, XMLGuideQuestInfoDB 의 순서)
	/// </summary>
	public enum ePanelType
	{
		Empty = 0,
		Restaurant = 1,
		LQuickmenuOpenRestaurant = 2,
		RMainmenuOpenRestaurant = 3,
		WorldMap = 4,
		ProfileUIPanel = 5,
		ChefMode = 6,
		RecipePanel = 7,
		ObjectSelect = 8,
		MyRoom = 9,
		Farm = 10,
		AcamedyView_MainWindow = 11,
		PiyoShopView_MainWindow = 12,
		StoreHouse = 13,
		GachaPanel = 14,
		ChallengePanel = 15,
		EventPanel = 16,
		QuestPanel = 17,
		MailBoxPanel = 18,
		RecipeStoragePanel = 19,
		CollectionPanel = 20,
		ShopPanel = 21,
		FriendPanel = 22,
		HeadHuntingServicePanel = 23,
	}
}
