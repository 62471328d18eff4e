namespace SelleDor.Unity
{
	/// <summary>
	/// SelleDor SDK for Unity version Info class.
	/// </summary>
	public class PPVersion
	{
		public PPVersion()
		{
		}

		/// <summary>
		/// Static readonly, not const, so callers read these at runtime instead of inlining them.
		/// </summary>
		public static readonly string VERSION = "1.8";

		public static readonly string RELEASE_DATE = "161220";
	}
}
