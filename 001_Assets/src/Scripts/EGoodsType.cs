namespace GameProtocol
{
	/// <summary>
	/// 패킷의 재화 종류 (Cook2.CGoodsType 와 같은 번호)
	/// </summary>
	public enum EGoodsType
	{
		Coin = 1,
		Ruby = 2,
		PecoriMedal = 3,
		PiyoStamp = 4,
		GachaPoint = 5,
	}
}
