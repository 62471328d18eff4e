// Stands in for the Noah video ads SDK's Java side (jp.co.sega.noahvideoads.unity.NoahVideoAdsUnityPlugin) behind the Unity
// stand-in's AndroidJavaObject.Responder: connect succeeds, a video is not ready unless a run sets Ready, shown videos are recorded.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NoahVideoAdsUnity
{
	public static class NoahVideoAdsNative
	{
		public const string PLUGIN_CLASS = "jp.co.sega.noahvideoads.unity.NoahVideoAdsUnityPlugin";

		/// <summary>Whether the ad network has a video to show (false unless a run sets it).</summary>
		public static bool Ready;
		public static bool Connected { get; private set; }
		/// <summary>Zones a reward video was shown for.</summary>
		public static readonly List<string> ShownRewardVideos = new List<string>();

		static bool s_Installed;
		static Func<string, string, object[], object> s_Previous;

		public static void Install()
		{
			Ready = false;
			Connected = false;
			ShownRewardVideos.Clear();
			if (s_Installed) return;
			s_Installed = true;
			s_Previous = AndroidJavaObject.Responder;
			AndroidJavaObject.Responder = Respond;
		}

		static object Respond(string className, string member, object[] args)
		{
			if (className != PLUGIN_CLASS)
				return s_Previous != null ? s_Previous(className, member, args) : null;

			switch (member)
			{
				case "connect":
					Connected = true;
					return null;
				case "isConnect":
					return Connected;
				case "isReady":
					return Connected && Ready;
				case "getLastErrorMessage":
					return Connected ? string.Empty : "not connected";
				case "showRewardVideo":
					if (Connected && Ready) ShownRewardVideos.Add(args.Length > 0 ? args[0] as string : null);
					return null;
				default:
					return null;
			}
		}
	}
}
