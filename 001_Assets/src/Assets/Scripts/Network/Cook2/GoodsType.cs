namespace Cook2Network
{
	/// <summary>
	/// 재화 종류: 서버 GoodsType 값 (Cook2.CGoodsType 과 같은 값)
	/// </summary>
	public enum GoodsType
	{
		Ruby = 1,			// 루비
		Coin = 2,			// 코인
		GachaPoint = 3,		// 가챠 포인트
		PiyoStamp = 4,		// 피요 스탬프
		PekoriMedal = 8,	// 페코리 메달
	}
}
