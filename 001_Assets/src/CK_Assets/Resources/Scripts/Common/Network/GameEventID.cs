namespace Cook2
{
	/// <summary>
	/// 게임 이벤트 이름 (BaseEvent 의 이벤트 이름과 같은 문자열)
	/// </summary>
	public static class GameEventID
	{
		public static class Web
		{
			public const string COMMON_WEB_COMPLETE = BaseEvent.COMMON_WEB_COMPLETE;
		}
	}
}
