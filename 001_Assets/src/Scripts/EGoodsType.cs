namespace GameProtocol
{
	/// <summary>
	/// 재화 종류: 서버 GoodsType 값 (Cook2.CGoodsType 과 같은 값)
	/// </summary>
	public enum EGoodsType : byte
	{
		Ruby = 1,
		Coin = 2,
		GachaPoint = 3,
		PiyoStamp = 4,
		PecoriMedal = 8,
	}
}
