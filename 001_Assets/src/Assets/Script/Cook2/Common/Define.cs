namespace GameProtocol
{
	/// <summary>
	/// 프로토콜 상수
	/// </summary>
	public static class Define
	{
		public const int GameErrorCode_ERROR_SYSTEM_ERROR = (int)Cook2.GameErrorCode.ERROR_SYSTEM_ERROR;
	}
}
