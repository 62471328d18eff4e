namespace Cook2
{
	// レシピ本の開く前の状態
	public enum CRECIPE_OPEN_KIND
	{
		NORMAL,
		BOOKMARK_SELECT_MODE,	// ブックマーク編集中
		BOOKMARK_MODE,			// ブックマークコース画面
	}

	public enum CRecipeCategory
	{
		Empty = 0,
		Blue,
		Green,
		Red,
		All,
		BookMark,
		/// <summary>
		/// Max is 6, the count of the entries above it.
		/// </summary>
		Max,
	}

	/// <summary>
	/// レシピの種類
	/// </summary>
	public enum CRecipeFoodCategory
	{
		Empty = 0,  // 空

		Appetizer,
		Soup,
		Main_1,
		Main_2,
		Dessert,
		Beverage,

		/// <summary>
		/// All comes right after Beverage, so it is 7 and is not a combination of the categories.
		/// </summary>
		All,
	}

	/// <summary>
	/// レシピの表示タイプ
	/// </summary>
	public enum CRecipeShowType
	{
		Gonro,      // ごろにゃん
		/// <summary>
		/// Normal has the same value as Gonro (0), so code cannot tell the two apart.
		/// </summary>
		Normal = Gonro,	// コンロの通常レシピ
		GurumeHunter,
		Composition,
		Collection,
		Max,
	}

	/// <summary>
	/// レシピソートの種類
	/// </summary>
	public enum CRecipeSortType
	{
		DEFAULT,        // デフォルトランダム
		STAR,           // ⭐つ数
		CP,             // 消費CP
		REGISTERDAY,    // 登録日
		TASTE,          // おいしさ
		TIME,           // 調理時間

		/// <summary>
		/// The per-course sorts start at 6, after the general sort keys.
		/// </summary>
		APPITIZER,      // 前菜
		SOUP,           // スープ
		MAIN1,          // メイン1
		MAIN2,          // メイン2
		DESSERT,        // デザート
		BEVERAGE,       // 飲み物
	}

	/// <summary>
	/// ソートの種類
	/// </summary>
	public enum CRecipeSorting
	{
		UP,         // 昇順
		DOWN,       // 降順
	}

	/// <summary>
	/// ショップの種類
	/// </summary>
	public enum CShopMenuTabType
	{
		None,

		Premium,		// プレミアムアイテム
		Item,			// アイテム
		Coin,			// コイン
		Ruby,			// ルビー
		Point,			// 交換所
		Piyopi_Recipe,	// ぴよぴ商店レシピ
		Piyopi_Interior,	// ぴよぴ商店内装アイテム
		Piyopi_Item,		// ぴよぴ商店アイテム
		PackageItem,	// パッケージアイテム
	}

	/// <summary>
	/// キャラクターのスポーン種別
	/// </summary>
	public enum CharacterSpawnType
	{
		Empty = 0,
		Hasigo, // はしご
		/// <summary>
		/// Zero is the third member, value 2, not the number zero.
		/// </summary>
		Zero,
	}

	/// <summary>
	/// キャラクター状態
	/// </summary>
	public enum CharacterState
	{
		Empty = 0,
		Delete,            // 削除

		// キャラクター共通
		Spawn,            // スポーン
		Exit,             // お店から出る
		ToExit,           // 出口に歩く
		SearchEntrance,   // 出口を探す
		ToEntrance,       // 入り口から入る
		Idle,             // 待機
		Wait,             // 見えない場所で待機

		// シェフ
		ToStove,          // コンロに歩く
		ToDistribute,     // 配膳口に歩く
		Cooking,          // 調理中
		LookAround,       // 様子を見る

		// ウェイター
		Searching,        // お客様を探して歩く
		Siting,           // 座る
		Eating,           // 食事
		ArriveDistribution,  // 配膳口に到着
		ServingDistribution, // 配膳口でレシピ作ってる
		ArriveTable,      // テーブルに到着
		ServedEnd,        // 提供完了
		Cleaning,         // 食器を片付け中
		CleaningEnd,      // 食器の片づけ完了
		Interactive,      // 操作される
		Delivery,         // 配達
		Joy,              // 仕事完了
		TutorialPecoriSpawn, // ペコリ登場
		TutorialPecoriWait,  // ペコリ待機中 : このステートの時は動いてはいけない
		SpawnToEat,          // 出現 -> ちぇるに近づく(ご飯を食べる場合
		WaitToEat,           // 待機 -> ちぇるに近づく(ご飯を食べる場合
		EatFriendFood,       // ちぇるのご飯を食べる
		JoyAfterEatFriendFood,// ちぇるのご飯を食べた後
		AroundAfterJoy,      // 喜び終わった後、テーブルを中心に歩く
		IdleAfterMove,       // 移動してから、idle状態へ
		WaitToAround,       // 待機 -> テーブルを中心に歩く

		ToStoveToDelivery,       // コンロに歩く
		ArriveStoveToDelivery,   // 到着したコンロで横に歩く
		ResetPosAfterDelivery,   // 配達終了後の座標リセット
	}

	/// <summary>
	/// キャラクタータイプ
	/// </summary>
	public enum CharacterType
	{
		Empty = 0,
		Special,            // お客様(特別枠)
		Chef,               // お客様(シェフ)
		Waiter,
		Guest,              // お客様(常連さん)
		Common,             // お客様(一般)
	}

	/// <summary>
	/// シェフの背景エフェクト
	/// </summary>
	public enum ChefEffect
	{
		HERE,
		BAD,
		ALMOST_FEVER,
		FEVER,
		/// <summary>
		/// None is last, with value 4. A default-initialised ChefEffect is HERE, not None.
		/// </summary>
		None,
	}

	/// <summary>
	/// シェフの状態
	/// </summary>
	public enum ChefState
	{
		None,
		RestaurantWorking,
		Planting,
		Complete,
		/// <summary>
		/// Ready is another name for None (0), so a test for either one matches both.
		/// </summary>
		Ready = None,	// 다른 판의 이름 (일하지 않는 요리사)
	}

	/// <summary>
	/// 拡張の種類
	/// </summary>
	public enum ExpandType
	{
		None,
		Floor,              // フロア拡張
		MapSize,            // マップサイズ拡張
	}

	/// <summary>
	/// レシピフィルターの種類
	/// </summary>
	public enum FilterFoodType
	{
		/// <summary>
		/// None is minus one, so a default-initialised field is Main.
		/// </summary>
		None = -1,
		Main,       // メイン
		Food,       // フード
		All,        // すべて
	}

	/// <summary>
	/// レシピフィルターの種類
	/// </summary>
	public enum FilterThemeType
	{
		/// <summary>
		/// None is minus one, so a default-initialised field is UserFood.
		/// </summary>
		None = -1,
		UserFood,
		UserPowder,
		UserFoodAndPowder,
		Mixer,
		All,
	}

	public enum HunterKind
	{
		COIN,
		RANDOM,
		EVENT,
	}

	/// <summary>
	/// 内装品の配置レイヤー種別
	/// </summary>
	public enum LayerCategory
	{
		Empty = 0,
		Sky,          // 空
		Island,       // 島
		Deco,         // 島デコ
		Floor,        // 床
		Matt,         // 絨毯
		Interior,     // 内装
		Environment, // 環境
		Wall,		// 壁
	}

	/// <summary>
	/// レイヤー取得モードタイプ
	/// </summary>
	public enum LayerModeType
	{
		None,                   // なし
		LayerWork,             // レイヤー作業中
		LayerAutoWork,         // レイヤー自動作業
		SelectRecipe,          // レシピ選択中
		ObjectSelect,           // オブジェクト選択中
		ObjectMove,             // オブジェクト移動中
		DisposeObject,          // オブジェクト廃棄中
		NoneByDispose,          // オブジェクト廃棄中　＝オブジェクトが存在しないモードに変更
		ChefMode,               // シェフアバターモード
		ChefFocus,              // シェフアバターモード　→　シェフにフォーカス
		TakeAPicture,           // 写真撮ってるよ
	}

	public enum LayerType
	{
		Image,  // テクスチャ　タップ　ドラッグ　拡大　縮小
		Grid,   // グリッド　タップ　ドラッグ　左右　回転
	}

	/// <summary>
	/// 更新種別
	/// </summary>
	public enum LayoutCategory
	{
		Cooking_All = 0,     // すべて
		Cooking_Table,       // テーブル
		Cooking_Chair,       // 椅子
		Cooking_Stove,       // コンロ
		Cooking_Distribution,// 配膳口
		Decoration_All,      // すべて
		Decoration_Interior, // インテリア
		Decoration_Partition,// パーティション
		Decoration_Signboard,// 看板
		Fixing_All,      // すべて
		Fixing_Door,     // ドア
		Fixing_Sky,      // 空
		Fixing_Island,   // 島
		Fixing_Saving,   // 貯金さん
		Floor_All,       // すべて
		Floor_Pattern,   // 床柄
		Floor_Matt,      // 絨毯
		Floor_Expansion, // フロア拡張
		Theme,           // テーマ対応内装品
		Trophy,			// トロフィー
		Wall,				// 壁
	}

	/// <summary>
	/// コンテンツ制限状態（何がオーバーしているか）
	/// </summary>
	public enum LimitContentReturn
	{
		OK = 0,
		LimitLevel,	// レベルが足りていない
		LimitDate,	// まだ期間外
		/// <summary>
		/// All of these names equal OK (0). Only LimitLevel and LimitDate signal a restriction, and
		/// ToString on 0 may return any of these names.
		/// </summary>
		Success = OK, Possible = OK, Normal = OK, Enable = OK, Available = OK, PASS = OK,	// 다른 판의 이름 (열림)
		NOWORK = OK,	// 다른 판의 이름 (제한이 걸리지 않음: 상점의 무료 루비 버튼)
	}

	/// <summary>
	/// メールアタッチタイプ
	/// </summary>
	public enum MailAttachedType
	{
		Empty,
		Item,           // アイテム
		Cobject,        // 調理器具
		Character,      // キャラクター
		Chef,           // シェフ
		Waiter,         // ウェイター
		Tool,           // ツール
		Material,       // 材料
	}

	/// <summary>
	/// メインシーンで使用するパネルタイプ
	/// </summary>
	public enum MainScenePanelType
	{
		None,
		Shop_Premium,       // ショップ　プレミアム
		Shop_Coin,          // ショップ　コイン
		Shop_Ruby,          // ショップ　ルビー
		Shop_Item,          // ショップ　アイテム
		Panel_WaiterList,   // キャラ一覧
		Panel_HeadHunting,  // 宣伝
		Panel_Guide,        // ガイド
		Panel_Friend,       // フレンド
		Panel_Option,       // オプション
		Restaurant_Friend,  // 他人のレストラン情報
		Panel_WebView,      // WebView
		Panel_Gacha,        // ガチャ
		Panel_MoveData,     // データ引継ぎ
		Panel_MailBox,      // メールボックス
	}

	/// <summary>
	/// マーケットの種類
	/// </summary>
	public enum MarketType
	{
		// 未定義
		None = 0,
		// 全て
		All = 1,
		// Apple
		iOS_AppStore_JP = 2,
		// Google
		Android_PlayStore_JP = 3,
	}

	/// <summary>
	/// オブジェクトの種別
	/// </summary>
	public enum ObjectCategory
	{
		Empty = 0,
		Sky,         // 空
		Island,      // 島
		Floor,       // 床
		Matt,        // 絨毯
		Interior,    // 内装
		Door,        // ドア
		Table,       // テーブル
		Chair,       // 椅子
		Stove,       // コンロ
		Distribution,// 配膳口
		Saving,      // 貯金
		Signboard,   // 看板
		Partition,   // パーティション
		Mail,        // ポスト
		Sign,        // マイルストン
		Wall,			// 壁
		Trophy,		// トロフィー
		Picture,		// 絵
		Furniture,		// 家具
		Kitchen,		// キッチン
		Exterior,		// 外装
		ServingStaff,	// 配膳スタッフ
		Ceiling,		// 天井
		Book,			// 本
		/// <summary>
		/// Layout equals Matt (4) and Intercom equals Book (24), so range checks that use them
		/// compare against those numbers.
		/// </summary>
		Layout = Matt,	// 다른 판의 이름 (Floor 다음의 배치 오브젝트 범위 Layout..Table)
		Intercom = Book,	// 다른 판의 이름 (배치 오브젝트의 마지막 종류: Door..Intercom)
	}

	/// <summary>
	/// オブジェクトの更新方向
	/// </summary>
	public enum ObjectDirection
	{
		Empty = 0,
		/// <summary>
		/// None and Empty are both 0, so a default-initialised direction means no direction chosen.
		/// </summary>
		None = Empty,	// 방향 없음 (선택 전)
		Front_Left,
		Front_Right,
		Rear_Right,
		Rear_Left,
	}

	/// <summary>
	/// オブジェクト拡張タイプ(初期化型)
	/// </summary>
	public enum ObjectExtensionType
	{
		None = 0,
		Chair,          // 椅子
		IslandDeco,     // 島デコ
		Hasigo,         // はしご
		Mail,           // ポスト
		Sign,           // マイルストン
		Saving,         // 貯金
		Environment,    // 環境
		Utensil,        // 調理器具
		Effect,			// エフェクト(共通)
		Effect_Chef,	// エフェクト(シェフ)
		WarpGate,		// ワープゲート
		Effect_Waiter_Skill,	// ウェイタースキル発動演出

		Effect_Stove,	// コンロエフェクト
	}

	/// <summary>
	/// パネルの状態
	/// </summary>
	public enum PanelState
	{
		Closed,          // 非表示
		BringIn,         // 出現
		Open,           // 表示
		Dismiss,        // 削除
		/// <summary>
		/// Closing and Dismiss share a value, so a panel that is closing reads as Dismiss.
		/// </summary>
		Closing = Dismiss,	// 다른 판의 이름 (닫히는 중)
	}

	public enum PecoriState
	{
		DEFAULT = 0,
		CHALLENGE,
		QUEST,
		RANKING,
	}

	public enum PecoriWords
	{
		SALES,
		QUANTITY,
		MAX,
		TOTAL,
		SUPERHUNTER,
		DELIVERY,
		HUNTER,
		QUEST,
	}

	/// <summary>
	/// レシピ作成時のエフェクトの種類
	/// </summary>
	public enum RecipeEffectType
	{
		Empty = 0,    // 空

		Steam,        // ゆげ
		Cold,         // 冷
		Warm,         // 温
		Heart,        // ハート
		Complete,     // 完了
	}

	/// <summary>
	/// レシピ材料として使用する用途
	/// </summary>
	public enum RecipeUseType
	{
		Empty = 0,  // 空

		Food,			// フード
		Synthesis,		// 合成
		Breakthrough,	// 突破
		Powder,			// スペシャルレシピパウダー(限界突破用)
		SynthesisCreateOnly,	// 合成（進化先作成のみ有効）
	}

	// 報酬の種類
	public enum RewardDescription
	{
		RECIPE,     // レシピ
		ITEM,       // アイテム
		RUBY,       // ルビー
		COIN,       // コイン
		GACHAPOINT,	// ガチャポイント
		EXP,        // 経験値
	}

	/// <summary>
	/// A default-constructed item has Rank 0, which is outside the display ranks that start at 1.
	/// </summary>
	public struct RewardItem
	{
		public int Rank;                    // 表示ランク( 1,2,3,4...)
		public int RewardType;              // 報酬タイプ
		public uint RewardReferenceId;      // 参照ID
		public ulong RewardReferenceUniqueId; // 参照するユニークID
		public int Count;                   // アイテム個数	
	}

	/// <summary>
	/// 並び順
	/// </summary>
	public enum SORT_TYPE
	{
		Ascending = 0,      // 昇順(小 → 大)
		Descending,         // 降順(大 → 小)
		/// <summary>
		/// None is 2, not zero, so a default-initialised field is Ascending.
		/// </summary>
		None,               // 未選択 (ピヨショップの絞り込み: 押すと降順から)
		Shopping_Order_Senior,  // ピヨショップ売却: カテゴリ毎に ID 昇順
	}

	public enum ShopTagType
	{
		Empty = 0,
		New,            // 新着
		TimeLimited,    // 期間限定
		Discount,       // 割引
		BuyLimited,     // 購入制限アリ
	}

	/// <summary>
	/// ソート種別
	/// </summary>
	public enum SortCategoryType
	{
		/// <summary>
		/// Default is minus one, so a default-initialised field is Rare, not Default.
		/// </summary>
		Default = -1,   // デフォルト
		Rare,           // レア度
		Date,			// 入手日
		Flavor,         // おいしさ
		CookTime,       // 調理時間
	}

	public enum SpineUIKind
	{
		REWARD,	// レベルアップ/クエスト報酬
		FONT,		// 文字
	}

	public enum StoveEffectType
	{
		Empty = 0,      // 空
		RecipeBook,     // レシピ本
		Distribution,	// 通常調理
        Distribution_None,  // 提供なし調理
    }

	/// <summary>
	/// 消費タイプ
	/// </summary>
	public enum TimeScheduleType
	{
		Empty = 0,      // 空
		Charge_Vital,   // 体力充電
		Charge_CookPoint, // 調理力充電
		Request_ChargeValue,    // リクエストによる充電
		Request_Serving,        // リクエストによる提供
	}

	public enum UIFontState
	{
		NONE = 0,
		action_cooking = 1,
		action_level = 2,
		action_maxlevel = 3,
		action_taste = 4,
		action_twin_cooking = 5,
		action_twin_level = 6,
		all = 7,
	}

	public enum UIRewardState
	{
		/// <summary>
		/// NONE is minus one, so a default-initialised field is fl_action_0.
		/// </summary>
		NONE = -1,	// 보상 연출 전
		fl_action_0 = 0,
		fl_action_1 = 1,
		fl_action_2 = 2,
		fl_action_3 = 3,
		fl_action_4 = 4,
		fl_action_5 = 5,
	}

	public enum UnitType
	{
		Empty = 0,
		ShopItem,       // ショップアイテム
		CookObject,     // 調理器具
		Recipe,         // レシピ
		Character,      // ウェイター・お客様
		Material,       // 材料
		Package,        // パッケージ
		Tool,			// ツール
		Exp,           // 経験値
		Premium,        // プレミアム通貨
		ExpPremium,     // プレミアムの経験値ボーナス
	}

	/// <summary>
	/// ウェイターの持つスキルの種類
	/// </summary>
	public enum WaiterSkill
	{
		/// <summary>
		/// Values go up by ten, so a member's number is not its position. For example,
		/// IncreasePayAmount is 80 but is the eighth skill, and casting a position to this type
		/// gives the wrong member.
		/// </summary>
		None = 0,								// なし
		IncreaseMoveSpeedWithFood = 10,			// 料理を持っていると移動速度アップ
		IncreaseRestaurantPoint = 20,			// 繁盛ポイント獲得量アップ
		GainCoinWhenCleanDish = 30,				// 食器を片付けると報酬金アップ
		NotDecreaseFoodCount = 40,				// 提供時に料理の減少を行わない。
		IncreaseMoveSpeedToDistribution = 50,	// 配膳口へ持って行く際の移動速度アップ
		DecreaseEatSpeed = 60,					// 食事の消化時間ダウン
		IncreaseWaitingTime = 70,				// 待ち時間が伸びる
		IncreasePayAmount = 80,					// 報酬金アップ
		ServeFewFood = 90,						// 食器に盛る量ダウン
		DeliveryPoint = 100,					// 配達報酬繁盛ポイントアップ
		NotServe = 110,							// 提供を行わない。
		DecreasePay = 120,						// 報酬が少なくなる
		DisappearFood = 130,					// 料理が消える
		DecreaseMoveSpeedToDistribution = 140,	// 配膳口へ持って行く際の移動速度ダウン
	}

	/// <summary>
	/// 警告メッセージの固定文言
	/// </summary>
	public enum WarningMessageText
	{
		NO_MORE_INTERIOR_TO_PLACE = 0,			// 最大所持数で配置できない
		AllItemStore = 1,						// 100%倉庫配置
		NetworkError = 2,						// 通信エラー
		ZeroInvenAndPurchaseAndApply = 3,		// 在庫0で宝石が足りず購入できない
		InvenHasAndApply = 4,					// 在庫有りで配置する
		EXPAND_MAP = 5,							// マップ拡張の警告文言
		MAXSIZEOVER = 6,							// 最大サイズ超過
		SAVE_PRESENT_LAYOUT = 7,					// 今設置しているレイアウトを退避する
		CHANGE_LAYOUT = 8,						// レイアウトを変更する
		PULL_LAYOUT = 9,							// レイアウトの解除
		NO_LAYOUT = 10,							// 初期レイアウトの配置
		SLOT_BUY = 11,							// スロット購入確認
		HasNotEnoughDistribution = 12,			// [感動]発動条件を満たしてないので特別演出は発生しないけど発動する？
		AlreadyHasMaxItem = 13,					// 最大個数持っているので購入できません
		AlreadyComplete = 14,					// 受給済み
		EditWillbeErase = 15,					// 編集内容が消えるよ
		LackOfRuby = 16,						// ルビー足りないよ
		LackOfCoin = 17,						// コイン足りないよ
		LackOfBodypointAndUseRecover = 18,		// 体力足りない。気つけ薬で回復しますか？
		LackOfBodypointAndBuyRecover = 19,		// 体力足りない。気つけ薬買って回復しますか？
		LackOfCookpointAndUseRecover = 20,		// 調理力足りない。気つけ薬で回復しますか？
		LackOfCookpointAndBuyRecover = 21,		// 調理力足りない。気つけ薬買って回復しますか？
		FIRST_FRIEND_SEARCH = 22,				// フレンド初回検索
		NEXT_FRIEND_SEARCH = 23,					// フレンド再検索
		FIRST_LEAF_SEARCH = 24,					// 1-3以上の弟子を探す初回検索
		NEXT_LEAF_SEARCH = 25,					// 1-3以上の弟子を探す再検索
		FRIEND_CODE_INPUT = 26,					// フレンドコード入力
		RESTORE_DISTRIBUTION_BY_FOOD = 27,		// 料理を食べて体力回復
		RESTORE_COOKING_GONRO = 28,				// ガロにゃんを食べて調理力回復
		CHECKED_FRIEND_APPLY = 29,				// フレンド申請チェック実行同意
		CHECKED_NEWLEAF_APPLY = 30,				// 弟子申請チェック実行同意
		FRIEND_SLOT_ADD = 31,					// フレンドスロット追加
		FRIEND_DELETE = 32,						// フレンド削除
		FRIEND_CHECK_ALL_APPLY = 33,				// フレンドチェック申請同意
		VISIT_FRIEND = 34,						// レストラン訪問
		I_NEED_FRIEND_HELP = 35,					// しえんパネル
		CHALLENGE = 36,							// 挑戦
		FRIEND_APPLY = 37,						// フレンド申請
		HAS_NO_FRIEND = 38,						// フレンドなし
		NEWLEAF_APPLY = 39,						// 弟子申請
		CANCEL_FRIEND = 40,						// フレンド申請
		ACCEPT_FRIEND_APPLY = 41,				// フレンド申請
		CANCEL_NEWLEAF = 42,						// 弟子申請
		ACCEPT_NEWLEAF_APPLY = 43,				// 弟子申請
		DIABLE_BOOKMARK_DUE_TO_ALREADY_FRIEND = 44,	// フレンド申請済
		DIABLE_BOOKMARK_DUE_TO_ALREADY_NEWLEAF = 45,	// 弟子申請済
		USE_RUBY = 46,							// ルビー消費
		ALREADY_TOO_MANY = 47,					// もう所持数限界だから配置できないよ
		QUICK_COOK_BY_RUBY = 48,				// 時短調理
		BOIL_FOOD_BY_RUBY = 49,					// 一瞬で完成
		THROW_THE_FOOD = 50,						// 捨てるよ
		DELIVERY_FOOD = 51,						// 料理を配達するよ
		BODYPOINT_FULL = 52,						// 体力処理を実行しても変化しないよ
		COOKPOINT_FULL = 53,						// 調理力処理を実行しても変化しないよ
		SPINE_ERROR = 54,						// spineおかしいよ
		RESUME_FROM_PAUSE = 55,					// 復帰時の強制再選択
		LACK_OF_EAT_STICK = 56,					// 食事アイテム不足
		LACK_OF_PALM_STICK = 57,					// シェフ強制連れて来る不足
		LACK_OF_MAKANAI_TICKET = 58,				// 特注料理食券なし
		LACK_OF_CPDRINK = 59,					// CP回復飲料不足
		USE_EAT_STICK = 60,						// 食事アイテム確認
		USE_PALM_STICK = 61,						// シェフ強制連れて来る確認
		USE_MAKANAI_TICKET = 62,					// 特注料理食券確認
		USE_CP_DRINK = 63,						// CP回復飲料確認
		FRIEND_NO_FOOD = 64,						// フレンド提供料理なし
		USE_EAT_STICK_AND_NO_FRIEND = 65,		// 食事アイテム消費(フレンドなし
		USE_EAT_STICK_AND_FRIEND_COUNT = 66,		// 食事アイテム消費(フレンドいる
		USE_PALM_STICK_AND_NO_SHEF = 67,			// シェフ強制連れて来る(祝福対象なし
		USE_PALM_STICK_AND_SHEF_COUNT = 68,		// シェフ強制連れて来る(祝福対象いる
		NOT_EXIST_TO_SELL_ITEM = 69,				// 売れるアイテムがない
		NOT_EXIST_TO_PLACE = 70,					// 設置できるものがない
		QUEST_QUICK_COMPLETE = 71,				// クエストの試食クリア
		EXPAND_FLOOR = 72,						// フロア拡張の警告文言
		LIMIT_LEVEL_CHALLENGE = 73,				// レベル制限(挑戦)
		CHANGE_PASSWORD = 74,					// パスワードを変更します
		MOVE_DATA = 75,							// 引き継ぎ画面へ飛ぶ
		NOT_MOVE_DATA = 76,
		EXIT_GAME = 77,
		NO_ENTER_MYROOM = 78,
		LOGIN_COIN = 79,

		/// <summary>
		/// NONE follows 79 and so is 80. New messages placed before it change its value.
		/// </summary>
		NONE,
	}

	/// <summary>
	/// 警告メッセージのNetworkErrorで表示する文言
	/// </summary>
	public enum WarningNetworkText
	{
		/// <summary>
		/// The non-default values are message codes, not positions, so they cannot index a table.
		/// </summary>
		DEFAULT = 0,							// 通常時
		NO_FRIEND_CODE = 10010031,				// フレンドコードがないよ
		DIABLE_APPLY_TEACHER_DUE_TO_LOW_LEVEL = 10010011,	// 自分より低レベルの対象に限られているために申請できません
	}

	/// <summary>
	/// 曜日
	/// </summary>
	public enum eDay
	{
		/// <summary>
		/// Monday is 1 and Sunday is 7. System.DayOfWeek has Sunday at 0 and Saturday at 6, so a
		/// direct cast is off: DayOfWeek.Sunday (0) becomes None and DayOfWeek.Saturday (6) becomes
		/// Saturday only by chance.
		/// </summary>
		None = 0,
		Monday = 1,
		Tuesday = 2,
		Wednesday = 3,
		Thursday = 4,
		Friday = 5,
		Saturday = 6,
		Sunday = 7,
		All = 8,
	}
}
