namespace Cook2Network
{
	/// <summary>
	/// 튜토리얼 챕터: 서버 TutorialChapter 값 (진행 순서: TutorialLayerManager 의 case 순)
	/// </summary>
	public enum TutorialChapter
	{
		None = 0,
		Welcome_8 = 1,
		Input_Name = 2,
		Gacha = 3,
		Learn_Cook = 4,
		Stage_1_3 = 5,
		ImmediatelyCompleteCooking = 6,
		Distribute_Food = 7,
		Extension_Restaurant = 8,
		Layout_Dispose = 9,
		Challenge_1 = 10,
		Challenge_2 = 11,
		Synthesis_1 = 12,
		Challenge_3 = 13,
		Entry_Town = 14,
		GoFarm = 15,
		Harvest_Farm = 16,
		GoAcademy = 17,
		TownSynthesis = 18,
		Quest1 = 19,
		Quest2 = 20,
		Quest3 = 21,
		EntryMyRoom = 22,
		ExpandMyRoom = 23,
		DisposeTrophy = 24,
		BackRestaurant = 25,
		Complete = 26,
	}
}
