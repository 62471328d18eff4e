// Stands in for the Noah video ads SDK's base class that 002_Android's NoahVideoAdsAndroid extends.
namespace NoahVideoAdsUnity
{
	public abstract class NoahVideoAdsPlugin
	{
		protected NoahVideoAdsPlugin()
		{
		}

		public abstract void Connect(string consumer_key, string secret_key, string[] zones);
		public abstract string GetVersion();
		public abstract bool IsConnecting();
		public abstract string GetLastErrorMessage();
		public abstract bool IsReady(string zoneId);
		public abstract void ShowRewardVideo(string zoneId);
		public abstract void ShowInterstitialVideo(string zoneId);
		public abstract void SetTestDevice(bool flag, string advertisementId);
	}
}
