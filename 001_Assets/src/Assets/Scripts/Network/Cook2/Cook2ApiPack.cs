using Cook2;

namespace Cook2Network
{
	public enum AcquireTypeChef
	{
		Empty = 0,
		CollectionRecipeBlue,
		CollectionRecipeGreen,
		CollectionRecipeRed,
		CollectionSynthesis,
		CollectionRecipeEvent,
		CollectionRecipe,
		MasterAppetizerRecipe,
		MasterSoupRecipe,
		MasterRecipeMainCategory1,
		MasterRecipeMainCategory2,
		MasterBeverageRecipe,
		MasterDessertRecipe,
		MapSizeFloor1,
		AcquireCobject,
		UseItemBathTicket,
		UseItemDrinkTicket,
		SuccessPeroriQuest,
		JoinFriend,
		TotalCoin,
		TotalStrokeChef,
		TotalTrophy,
		AcquireRecipe,
		AcquireRecipeBySynthesis,
	}

	public enum AddFeverPointType
	{
		MealTicket,
		BathTicket,
		StrokeBySocial,
		Stroke,
	}

	/// <summary>
	/// アラームタイプ
	/// </summary>
	public enum AlramType
	{
		Empty,
		HelpFriend,						// 依頼中のフレンドが回答してきた
		Event50,						// 共同研究が５０％以上
		Event90,						// 共同研究が９０％以上
		Event100,						// 共同研究が１００％以上
		StartEventChallenge,			// イベントが開始して、チャレンジが可能になった
		StartRankingSales,				// 繁盛ランキングの結果がでました
		StartRankingCollectionQuantity,	// レシピ収集数ランキングの結果がでました
		StartRankingCollectionMaxSize,	// レシピ最大最大収集サイズランキングの結果がでました
		StartRankingCollectionTotalSize,// レシピ総収集サイズランキングの結果がでました
		StartRankingDelivery,			// お客様配達数ランキングの結果がでました
	}

	/// <summary>
	/// キャンペーンキー
	/// </summary>
	public enum CampaignType
	{
		ComebackUser = 1,  // カムバックユーザー
		NewUser = 2,     // 新規ユーザースターター
	}

	public enum ChallengeBoardState
	{
		NoJoin,		// 未登録者
		/// <summary>
		/// Register, Supporter and NoJoin are three names for 0, and code cannot tell them apart.
		/// </summary>
		Register = NoJoin,	// 다른 판의 이름: 게시판에 올라가 아직 참여자가 없는 노트 (참여하면 서포터가 된다)
		Supporter = NoJoin,	// 다른 판의 이름: 서포터로 참여할 수 있는 노트
		Join,		// 投稿中
		Complete,	// 審査開始して終了
	}

	public enum ChallengeListType
	{
		General,	// 一般
		Friend,		// フレンド
		Complete,	// 完了
		Board,		// 掲示板
	}

	public enum ChallengeOpenType
	{
		Self,
		/// <summary>
		/// Session and Self share 0, so Board stays 1 and Friend stays 2.
		/// </summary>
		Session = Self,	// 다른 판의 이름 (혼자 하는 챌린지)
		Board,
		Friend,
	}

	public enum ChallengeReceiveCondition
	{
		Self,
		Board,
		Friend,
		Not,
	}

	/// <summary>
	/// チャレンジの状態
	/// </summary>
	public enum ChallengeState
	{
		Waiting,       // 審査待ち
		/// <summary>
		/// YetRunning equals Waiting (0). Running and Fail take 1 and 3, so Complete is 2.
		/// </summary>
		YetRunning = Waiting,	// 다른 판의 이름 (아직 시작하지 않음)
		Running,		// 審査中(DB的に存在しない)
		Complete,      // 審査完了
		Fail,			// 審査失敗(DB的に存在しない)
	}

	public enum ChallengeType
	{
		Basic = 0, // 基本クエスト
		/// <summary>
		/// Normal equals Basic (0) and adds no separate challenge type.
		/// </summary>
		Normal = Basic,	// 다른 판의 이름 (일반 챌린지)
		Week = 1, // ウィークリークエスト
		StartCooking = 2, // 料理を開始した
		LevelUp = 3, // レベルを上げた
		Event = 4, // イベントクエスト
		Rasing = 5, // レイジングクエスト
	}

	/// <summary>
	/// キャラクターの位置情報
	/// </summary>
	public enum CharacterLocation
	{
		/// <summary>
		/// Floors are 1 to 3, the backyard is 100 and town spots are 500 to 505. A value is a
		/// restaurant floor only in 1 to 3.
		/// </summary>
		Inventory = 0,
		Floor1 = 1,
		Floor2 = 2,
		Floor3 = 3,
		BFloor1 = 100, // B１F(バックヤード)
		Farm = 500,	// 農場
		Pasture = 501,	// 牧場
		Fishing = 502,	// 釣り
		Forest = 503,	// 森
		Mine = 504,	// 鉱山
		Store = 505,	// トレーニング店
	}

	/// <summary>
	/// キャラクターの種類
	/// </summary>
	public enum CharacterType
	{
		/// <summary>
		/// The values 0 to 5 match Cook2.CharacterType member for member, so a cast between the two
		/// keeps the meaning.
		/// </summary>
		Empty = 0,
		Special = 1,  // お客様(特別枠)		// コマンドではなく、タイプで区別する
		Chef = 2,
		Waiter = 3,
		Guest = 4,  // お客様(常連さん)		// コマンドではなく、タイプで区別する
		Common = 5,  // お客様(一般)			// コマンドではなく、タイプで区別する
	}

	/// <summary>
	/// The values 0 to 17 match Cook2.ObjectCategory from Empty to Trophy. ObjectCategory members
	/// after Trophy have no counterpart here.
	/// </summary>
	public enum CobjectCategory
	{
		Empty = 0,
		Sky = 1,	// 空
		Island = 2,	// 島
		Floor = 3,	// 床
		Matt = 4,	// 絨毯
		Interior = 5,	// 内装
		Door = 6,	// ドア
		Table = 7,	// テーブル
		Chair = 8,	// 椅子
		Stove = 9,	// コンロ(代理)
		Distribution = 10,	// 配膳口
		Saving = 11,	// 貯金箱
		Signboard = 12,	// 看板
		Partition = 13,	// パーティション
		Mailbox = 14,	// ポスト
		Milestone = 15,	// マイルストーン
		Wall = 16,	// 壁
		Trophy = 17,	// トロフィー
	}

	/// <summary>
	/// The values 0 to 4 match Cook2.ObjectDirection, so a cast keeps the direction.
	/// </summary>
	public enum CobjectDirection
	{
		Empty = 0,
		Front_Left = 1,		// 左前
		Front_Right = 2,		// 右前
		Rear_Right = 3,		// 右奥
		Rear_Left = 4,		// 左奥
	}

	/// <summary>
	/// 調理器具の保存場所
	/// </summary>
	public enum CobjectLocation
	{
		Inventory = 0,			// インベントリ
		Floor1 = 1,			// 1階
		Floor2 = 2,			// 2階
		Floor3 = 3,			// 3階
		BFloor1 = 100,			// B１F(バックヤード)
	}

	public enum CobjectOptionEffectType
	{
		RecipeBoostSpeed = 0,			// 調理速度アップ
		RecipeBoostCoolTime = 1,			// レシピ作成クールタイム短縮
		PlayerIncreaseReputation = 2,			// 繁盛の増加率上昇
		PlayerMaxVitalUp = 3,			// 体力の最大値が上昇する
		PlayerMaxCookPointUp = 4,			// 調理力の最大値が上昇
		RecipeBoostFlavor = 5,			// 料理パーフェクト発動表示
	}

	/// <summary>
	/// Theme values step by ten, so a value's position in the list is not the value divided by ten
	/// minus one. Default is 10 but is the second member.
	/// </summary>
	public enum CobjectTheme
	{
		Empty = 0,
		Default = 10,
		Kutan = 20,
		Tsumineko = 30,
		Halloween = 40,
		Tropical = 50,
		Honey = 60,
		Fairy = 70,
		Sweets = 80,
		Alice = 90,
		Mermaid = 100,
		Easter = 110,
		School = 120,
		Rainy = 130,
		Wedding = 140,
		Cafe = 150,
		Planet = 160,
		Flower = 170,
		AntiqueGear = 180,
		Arabian = 190,
		Juicy = 200,
		Toybox = 210,
		Beach = 220,
		Monochrome = 230,
		Fancy = 240,
		Kojikoji = 250,
		AnimalCafe = 260,
		JapanSeries = 270,
		WestSeries = 280,
		Panda = 290,
		Mouse = 300,
		Doll10Series = 310,
		Pokopoko = 320,
		Banao = 330,
		Fairytale = 340,
		Temp350 = 350,
		Temp360 = 360,
		Temp370 = 370,
		Temp380 = 380,
		Temp390 = 390,
		Temp400 = 400,
		Temp410 = 410,
		Temp420 = 420,
		Temp430 = 430,
		Temp440 = 440,
		Temp450 = 450,
		Temp460 = 460,
		Temp470 = 470,
		Temp480 = 480,
		Temp490 = 490,
		Temp500 = 500,
	}

	public enum CollectionType
	{
		Chef = 0, // シェフ
		Recipe = 1, // レシピ
	}

	/// <summary>
	/// 調理器具の種類
	/// </summary>
	public enum CookUtensilType
	{
		Empty = 0,
		Pot = 1,
		Cloche = 2,
		Pan = 3,
		Grill = 4,
		Mixer = 5,
		Wok = 6,
		Oven = 7,
		Steamer = 8,
		Flyer = 9,
		Kettle = 10,
		MagicPot = 11,
		GiftBox = 12,
	}

	/// <summary>
	/// 調理情報の状態
	/// </summary>
	public enum CookingState
	{
		Cooking = 0,        // 調理中
		CompleteCooking = 1,        // 調理完了
		DistributeFood = 2,        // 料理提供済み
		Mailbox = 3,		// メールボックス送り
	}

	/// <summary>
	/// ドキュメントタイプ
	/// </summary>
	public enum DocumentType
	{
		Player = 0,
		Recipe = 1,
		Cobject = 2,
		Item = 3,
		Chef = 4,
		Waiter = 5,
		Tool = 6,
		Material = 7,
	}
}
