// Stands in for the SelleDor SDK's constants (SelleDor.Unity.Constants): the codes, enums and answers that PPPlugController, ParamBuilder, PropertyBuilder, PPParams and SelleDorSettings name.
namespace SelleDor.Unity
{
	public static class Constants
	{
		/// <summary>The answer a sign-in call gets when the device permission it needs is not granted.</summary>
		public const string RESPONSE_PERMISSION_REQUIRED = "PERMISSION_REQUIRED";

		public enum TargetServer { DEV = 0, QA = 1, TQ = 2, REAL = 3 }

		public enum LogLevel { NONE = 0, ERROR = 1, WARNING = 2, INFO = 3, DEBUG = 4 }

		public enum DeviceCd { ANDROID, IOS, WSA, WINDOWS }

		public enum LocalCd { KR, JP, US }

		public enum SnsCd { GOOGLE, FACEBOOK, NAVER, KAKAO, TWITTER }

		public enum Locale { ko_KR, ja_JP, en_US }

		public enum PlatformCd { ANDROID, IOS, WSA, WINDOWS }

		public enum PlatformCode { NONE = 0, KAKAO = 1, LINE = 2 }

		public enum ServiceProvider { google, facebook, naver, kakao, twitter, gameplay }

		public enum ProfileType { nickname, image }

		public static class Android
		{
			public enum Market { GOOGLE_PLAY = 0, TSTORE = 1, ONESTORE = 2, OLLEH = 3, OZ = 4 }

			public enum ScreenOrientation { SENSOR = 0, PORTRAIT = 1, LANDSCAPE = 2, SENSOR_LANDSCAPE = 3, SENSOR_PORTRAIT = 4 }

			/// <summary>Android permission names (the SDK prefixes "android.permission.").</summary>
			public enum Permission { GET_ACCOUNTS, READ_PHONE_STATE, READ_CONTACTS, WRITE_EXTERNAL_STORAGE, READ_EXTERNAL_STORAGE, CAMERA }
		}

		public static class iOS
		{
			public enum SupportedScreenOrientation { ALL = 0, PORTRAIT = 1, LANDSCAPE = 2 }

			public enum PurchaseVersion { V2 = 2, V3 = 3 }
		}
	}
}
