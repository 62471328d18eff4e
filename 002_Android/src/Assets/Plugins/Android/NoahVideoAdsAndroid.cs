/*
 * Bridges an abstract ad plugin interface to Android Java code through Unity's JNI wrappers. The
 * constructor takes the current Unity activity and builds one Java plugin object bound to it, plus
 * a handle to a Java SDK class. Each instance override forwards its arguments to a Java method on
 * that plugin object, except the version, which is a static field read from the SDK class.
 */
using UnityEngine;

namespace NoahVideoAdsUnity
{
	public class NoahVideoAdsAndroid : NoahVideoAdsPlugin
	{
		public const string NOHA_UNITY_ANDROID_VERSION = "1.0.0";

		/// <summary>
		/// Used only to read the static version string.
		/// </summary>
		private AndroidJavaClass NoahVideoAdsJavaClass;
		/// <summary>
		/// Created once per wrapper; every instance call below goes through it.
		/// </summary>
		private AndroidJavaObject jo;

		public NoahVideoAdsAndroid() : base() {
			using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				AndroidJavaObject currentActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
				jo = new AndroidJavaObject("jp.co.sega.noahvideoads.unity.NoahVideoAdsUnityPlugin", currentActivity);
			}

			NoahVideoAdsJavaClass = new AndroidJavaClass ("jp.noahvideoads.sdk.NoahVideoAds");
		}

		public override void Connect(string consumer_key, string secret_key, string[] zones)
		{
			jo.Call ("connect", consumer_key, secret_key, zones);
		}

		public override string GetVersion() {
			// This is the Java-side version, separate from the C# constant above.
			return NoahVideoAdsJavaClass.GetStatic<string>("VERSION");
		}

		public override bool IsConnecting()
		{
			return jo.Call<bool>("isConnect");
		}

		public override string GetLastErrorMessage() {
			return jo.Call<string>("getLastErrorMessage");
		}

		public override bool IsReady(string zoneId)
		{
			return jo.Call<bool>("isReady", zoneId);
		}

		public override void ShowRewardVideo(string zoneId)
		{
			jo.Call ("showRewardVideo", zoneId);
		}

		public override void ShowInterstitialVideo(string zoneId)
		{
			jo.Call ("showInterstitialVideo", zoneId);
		}
			
		public override void SetTestDevice(bool flag, string advertisementId)
		{
			jo.Call ("setTestDevice", flag, advertisementId);
		}

		// Utility Method
		public static void Toast(string message) {
			using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				AndroidJavaObject currentActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
				// Being static, this builds a new Java plugin object on each call rather than
				// using an instance's.
				AndroidJavaObject jo = new AndroidJavaObject("jp.co.sega.noahvideoads.unity.NoahVideoAdsUnityPlugin", currentActivity);
				jo.Call ("toast", message);
			}
		}
	}
}
