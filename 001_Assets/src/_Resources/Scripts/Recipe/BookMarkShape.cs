namespace Cook2
{
	/// <summary>
	/// 북마크 모양
	/// </summary>
	public enum BookMarkShape
	{
		HEART = 0,
		SUN = 1,
		CRESCENT = 2,
	}
}
