namespace Cook2Network
{
	/// <summary>
	/// 튜토리얼 챕터: 서버 TutorialChapter 값 (진행 순서: 각 챕터가 넘기는 순서, TutorialManager.GetChapterPrefabName 의 case 순)
	/// 챕터는 끝날 때 자기 값을 저장하고 로그인은 저장값 + 1 (최대 Complete) 부터 이어 간다: 값은 진행 순서대로 1 씩.
	/// 마지막 챕터(BackRestaurant)는 23 을 저장하므로 Complete = 24 (Constants.TUTORIAL_COMPLETE).
	/// </summary>
	public enum TutorialChapter
	{
		None = 0,
		Input_Name = 1,
		// 첫 인사 단계: 이름 입력과 함께 (챕터 없음)
		Welcome_8 = Input_Name,
		Gacha = 2,
		Learn_Cook = 3,
		ImmediatelyCompleteCooking = 4,
		// 1-3 단계: 즉시 완료 요리부터 (챕터 없음)
		Stage_1_3 = ImmediatelyCompleteCooking,
		Distribute_Food = 5,
		Extension_Restaurant = 6,
		Layout_Dispose = 7,
		Challenge_1 = 8,
		Challenge_2 = 9,
		Synthesis_1 = 10,
		Challenge_3 = 11,
		Entry_Town = 12,
		GoFarm = 13,
		Harvest_Farm = 14,
		GoAcademy = 15,
		TownSynthesis = 16,
		Quest1 = 17,
		Quest2 = 18,
		Quest3 = 19,
		ExpandMyRoom = 20,
		EntryMyRoom = 21,
		DisposeTrophy = 22,
		BackRestaurant = 23,
		Complete = 24,
	}
}
