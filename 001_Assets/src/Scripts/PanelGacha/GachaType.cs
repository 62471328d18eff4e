namespace Cook2
{
	/// <summary>
	/// 특별한 처리가 필요한 가챠 (값은 알 ID: GachaEggInfo.EggID)
	/// 역사 가챠: 1회 버튼만 가운데에 두고, 뽑기 전에 확인 창(8010028)을 띄운다.
	/// 다른 알 ID(GachaPanel.GachaEggType: 10001, 20001, 30001, 30002)와 겹치지 않는 다음 계열.
	/// </summary>
	public enum GachaType : uint
	{
		HISTORY_GACHA = 40001,
	}
}
