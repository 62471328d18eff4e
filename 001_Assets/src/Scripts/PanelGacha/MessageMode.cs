namespace Cook2
{
	/// <summary>
	/// 확인 창(UIPanelManager.OpenOkWindow)의 모드: 세 번째 인자 (창의 줄 수로 쓰임)
	/// </summary>
	public enum MessageMode
	{
		MODE_GACHA_LEVEL_CHECK = 18,	// 가챠 레벨 제한 안내 (보통 창과 같은 18줄)
	}
}
