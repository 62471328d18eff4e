namespace Cook2Network
{
	/// <summary>
	/// 재화 종류 (서버 값, Cook2.CGoodsType 와 같은 번호)
	/// </summary>
	public enum GoodsType
	{
		Coin = 1,
		Ruby = 2,
		PekoriMedal = 3,
		PiyoStamp = 4,
		GachaPoint = 5,
	}
}
