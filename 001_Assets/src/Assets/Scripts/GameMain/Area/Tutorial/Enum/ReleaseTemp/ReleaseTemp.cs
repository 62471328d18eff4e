using Cook2;

namespace Cook2.Tutorial
{
	/// <summary>
	/// アクターの選択フロー
	/// </summary>
	public enum ACTOR_DIRECTION
	{
		None = -1,
		Left,
		Right,
	}

	/// <summary>
	/// アクターの種類
	/// </summary>
	public enum ACTOR_TYPE
	{
		None = -1,
		Bean = 0,	// ビーンさん
		Clady,		// クレイさん
		Pecori,		// ペコリ
		Rinell,		// リネルさん
		Chappie,	// チャピーさん
		Poell,		// ポエルさん
		Catopi,		// カトピさん
		Pokseo,		// ポクセオさん
		/// <summary>
		/// Max equals the number of real actors, eight, so it can size arrays or bound loops over
		/// Bean to Pokseo.
		/// </summary>
		Max,
	}

	/// <summary>
	/// Behaviorの種類
	/// インスペクタで使用するので、削除を行う場合はコメントアウトすること。
	/// </summary>
	public enum BEHAVIOR_TYPE
	{
		/// <summary>
		/// Unity saves inspector enum fields as integers, so adding, removing or reordering a
		/// member shifts the meaning of every saved value after it. New members belong at the end.
		/// </summary>
		None = -1,
		Opening = 0,				// オープニング
		InputName,					// 名前入力
		Gacha,						// ガチャ
		LearnCook,					// レシピ学習
		InstantlyCook,				// レシピを作る(その場調理)
		DistributeFood,				// 配膳口タップ
		ExtensionRestaurant,		// お店を広げる
		LayoutDispose,				// レイアウト作業開始
		PecoriAppear,				// ペコリ登場
		Challenge1,					// コンテスト挑戦
		Synthesis,					// レシピの合成
		Challenge2,					// コンテスト挑戦2
		EntryTown,					// 街に出る
		Planting,					// 植える
		CompletePlanting,			// 食材完成
		Harvest,					// 収穫
		TownSynthesis,				// 街でレシピを合成する
		PecoriExit,					// 帰ってもらう
		Quest,						// クエスト受注
		InputNameDialogue,			// TUTORIAL_PACKAGE_INDEX_QuestNoname
		GachaDialogue,				// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_00
		LearnCookDialogue,			// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_01
		InstantlyCookDialogue,		// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_02
		DistributeFoodDialogue,		// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_03
		CompleteDistributeDialogue,	// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_04
		LayoutDisposeDialogue,		// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_05
		Challenge1Dialogue,			// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_06
		PecoriDialogue,				// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_07
		Synthesis1Dialogue,			// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_08
		Challenge2Dialogue,			// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_09
		EntryTownDialogue,			// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_10
		HarvestDialogue,			// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_11
		TownSynthesisDialogue,		// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_12
		QuestChapterStartDialogue,	// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_13
		QuestChefDialogue,			// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_14
		QuestCompleteDialogue,		// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_15
	}

	/// <summary>
	/// 会話の種類
	/// </summary>
	public enum DIALOGUE_INDEX
	{
		/// <summary>
		/// Each value is an index into one behavior's dialogue list, so many names share 0, 1 or 2.
		/// A switch cannot list two names with the same value as separate cases, and ToString may
		/// return any of them.
		/// </summary>
		None = -1,
		First = 0,
		Opening_Speech = 0,
		Invalid_Name = 1,
		Gacha_Start = 0,
		Learn_Cook = 0,
		InstantlyCook = 0,
		Distribute_Food = 1,
		Complete_Distribute = 2,
		Layout_Dispose = 0,
		Challenge1 = 0,
		Pecori_Speech = 1,
		Synthesis1 = 0,
		Challenge2 = 0,
		EntryTown = 0,
		Harvest = 0,
		TownSynthesis = 0,
		QuestStart = 0,	// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_13
		QuestChef = 1,	// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_14
		QuestComplete = 2,	// TUTORIAL_PACKAGE_INDEX_QuestNoame_Dialogue_15
	}

	public enum DISPOSE_OBJECT_TYPE
	{
		Table = 0,
		Chair,
	}

	/// <summary>
	/// 吹き出しの尻尾の種類
	/// </summary>
	public enum SPEECH_TAIL_TYPE
	{
		None = -1,
		Left,
		Right,
	}

	/// <summary>
	/// チュートリアルの接触状態
	/// </summary>
	public enum TOUCH_STATE
	{
		None = -1,
		First_Touch,		// 最初の接触
		Second_Touch,		// 2度目の接触
	}
}
