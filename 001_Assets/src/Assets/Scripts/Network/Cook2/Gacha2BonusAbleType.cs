namespace Cook2Network
{
	/// <summary>
	/// 가챠 보너스 가능 종류: 서버 OneBonusAbleType / TenBonusAbleType 값
	/// </summary>
	public enum Gacha2BonusAbleType
	{
	}
}
