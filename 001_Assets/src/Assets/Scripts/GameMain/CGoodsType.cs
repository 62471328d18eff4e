namespace Cook2
{
	/// <summary>
	/// 재화 종류 (테이블 MoneyType, 서버 GoodsType 의 값)
	/// </summary>
	public enum CGoodsType
	{
		None = -1,
		Empty = 0,			// 無料
		Coin = 1,			// コイン
		Ruby = 2,			// ルビー
		PekoriMedal = 3,	// ペコリメダル
		PiyoStamp = 4,		// ピヨスタンプ
		GachaPoint = 5,		// ガチャポイント
		GP = 6,				// ガチャ中断用
		Cash_YEN = 100,		// 現金(円)
		Cash_WON = 101,		// 現金(ウォン)
		Cash_DOLLAR = 102,	// 現金(ドル)
	}
}
