using UnityEngine;

namespace SelleDor.Unity
{
	/// <summary>
	/// SelleDor SDK settings.
	/// </summary>
	[System.Serializable]
	public class SelleDorSettings: ScriptableObject
	{
		const string SelleDorSettingsAssetName = "SelleDorSettings";
		
		const string SelleDorSettingsPath = "SelleDorSDK/Resources";
		
		const string SelleDorSettingsAssetExtension = ".asset";

		[SerializeField]
		private SelleDor selleDor;
		
		[SerializeField]
		private Google google;

        [SerializeField]
        private GoogleGame googleGame;

		[SerializeField]
		private Facebook facebook;

		[SerializeField]
		private Naver naver;
		
		[SerializeField]
		private Kakao kakao;
        	
		[SerializeField]
		private Push push;
		
		[SerializeField]
		private Android android;
		
		[SerializeField]
		private iOS ios;

        [SerializeField]
        private WSA wsa;

		[SerializeField]
		private Windows windows;

		[SerializeField]
		private Constants.TargetServer targetServer;
		
		[SerializeField]
		private Constants.LogLevel logLevel;

		private static SelleDorSettings instance;

		[System.Serializable]
		public class SelleDor
		{
			public int appId;
			
			public string appKey = string.Empty;
			
			public string appSecret = string.Empty;
		}
		
		[System.Serializable]
		public class Google
		{
			public bool support;
			
			public string clientId = string.Empty;

			public string iosClientId = string.Empty;
		}

        [System.Serializable]
        public class GoogleGame
        {
            public bool support;

            public string appId = string.Empty;
        }

        [System.Serializable]
		public class Facebook
		{
			public bool support;
			
			public string appId = string.Empty;
		}

		[System.Serializable]
		public class Naver
		{
			public bool support;

			public string appId = string.Empty;

			public string appName = string.Empty;

			public string appSecret = string.Empty;

			public string appCallbackIntent = string.Empty;
		}

		[System.Serializable]
		public class Kakao
		{
			public bool support;
			
			public string appKey = string.Empty;
		}

		[System.Serializable]
		public class Push
		{
			public string gcmSenderId = string.Empty;
		}

		[System.Serializable]
		public class Android
		{
			public Constants.Android.Market market;

			public Constants.Android.ScreenOrientation screenOrientation;

			public Constants.Android.ScreenOrientation csboardOrientation;
		}

		[System.Serializable]
		public class iOS
		{
			public Constants.iOS.SupportedScreenOrientation screenOrientation = Constants.iOS.SupportedScreenOrientation.ALL;

			public Constants.iOS.SupportedScreenOrientation csboardOrientation = Constants.iOS.SupportedScreenOrientation.ALL;

			public Constants.iOS.PurchaseVersion purchaseVersion = Constants.iOS.PurchaseVersion.V3;
		}

        [System.Serializable]
        public class WSA
        {
	        public string appVersion = string.Empty;
        }

		[System.Serializable]
		public class Windows
		{
			public int browserHeight = 640;

			public int browserWidth = 480;
		}

		/// <summary>
		/// Gets the selledor property.
		/// </summary>
		/// <value>The selledor property.</value>
		public static SelleDor SelleDorProperty
		{
			get
			{
				return Instance.selleDor;
			}
			set
			{
				Instance.selleDor = value;
			}
		}

		/// <summary>
		/// Gets the google property.
		/// </summary>
		/// <value>The google property.</value>
		public static Google GoogleProperty
		{
			get
			{
				return Instance.google;
			}
			set
			{
				Instance.google = value;
			}
		}

		/// <summary>
		/// Gets the Facebook property.
		/// </summary>
		/// <value>The Facebook property.</value>
		public static Facebook FacebookProperty
		{
			get
			{
				return Instance.facebook;
			}
			set
			{
				Instance.facebook = value;
			}
		}

		/// <summary>
		/// Gets the Naver property.
		/// </summary>
		/// <value>The Naver property.</value>
		public static Naver NaverProperty
		{
			get
			{
				return Instance.naver;
			}
			set
			{
				Instance.naver = value;
			}
		}

		/// <summary>
		/// Gets the Kakao property.
		/// </summary>
		/// <value>The Kakao property.</value>
		public static Kakao KakaoProperty
		{
			get
			{
				return Instance.kakao;
			}
			set
			{
				Instance.kakao = value;
			}
		}

		/// <summary>
		/// Gets the push property.
		/// </summary>
		/// <value>The push property.</value>
		public static Push PushProperty
		{
			get
			{
				return Instance.push;
			}
			set
			{
				Instance.push = value;
			}
		}

        /// <summary>
        /// Gets the android property.
        /// </summary>
        /// <value>The android property.</value>
        public static Android AndroidProperty
		{
			get
			{
				return Instance.android;
			}
			set
			{
				Instance.android = value;
			}
		}
		
		/// <summary>
		/// Gets the iOS property.
		/// </summary>
		/// <value>The iOS property.</value>
		public static iOS iOSProperty
		{
			get
			{
				return Instance.ios;
			}
			set
			{
				Instance.ios = value;
			}
		}

        /// <summary>
        /// Gets the WSA property.
        /// </summary>
        /// <value>The WSA property.</value>
        public static WSA WSAProperty
	    {
	        get
	        {
	            return Instance.wsa;
	        }
	        set
	        {
	            Instance.wsa = value;
	        }
	    }

		/// <summary>
		/// Gets the windows property.
		/// </summary>
		/// <value>The windows property.</value>
		public static Windows WindowsProperty
		{
			get
			{
				return Instance.windows;
			}
			set
			{
				Instance.windows = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the target server.
		/// </summary>
		/// <value>The target server.</value>
		public static Constants.TargetServer TargetServer
		{
			get
			{
				return Instance.targetServer;
			}
			set
			{
				updateProperty(ref Instance.targetServer, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the log level.
		/// </summary>
		/// <value>The log level.</value>
		public static Constants.LogLevel LogLevel
		{
			get
			{
				return Instance.logLevel;
			}
			set
			{
				updateProperty(ref Instance.logLevel, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the SelleDor app identifier.
		/// </summary>
		/// <value>The SelleDor app identifier.</value>
		public static int BribevelAppId
		{
			get
			{
				return Instance.selleDor.appId;
			}
			set
			{
				updateProperty(ref Instance.selleDor.appId, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the SelleDor app key.
		/// </summary>
		/// <value>The SelleDor app key.</value>
		public static string BribevelAppKey
		{
			get
			{
				return Instance.selleDor.appKey;
			}
			set
			{
				updateProperty(ref Instance.selleDor.appKey, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the SelleDor app secret.
		/// </summary>
		/// <value>The SelleDor app secret.</value>
		public static string BribevelAppSecret
		{
			get
			{
				return Instance.selleDor.appSecret;
			}
			set
			{
				updateProperty(ref Instance.selleDor.appSecret, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the support google.
		/// </summary>
		/// <value>The support google.</value>
		public static bool SupportGoogle
		{
			get
			{
				return Instance.google.support;
			}
			set
			{
				updateProperty(ref Instance.google.support, value);
			}
		}

		/// <summary>
		/// Gets or sets the google client identifier.
		/// </summary>
		/// <value>The google client identifier.</value>
		public static string GoogleClientId
		{
			get
			{
				return Instance.google.clientId;
			}
			set
			{
				updateProperty(ref Instance.google.clientId, value);
			}
		}

		/// <summary>
		/// Gets or sets the google ios client identifier.
		/// </summary>
		/// <value>The google ios client identifier.</value>
		public static string GoogleIosClientId
		{
			get
			{
				return Instance.google.iosClientId;
			}
			set
			{
				updateProperty(ref Instance.google.iosClientId, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the support google game.
		/// </summary>
		/// <value>The support google game.</value>
		public static bool SupportGoogleGame
		{
			get
			{
				return Instance.googleGame.support;
			}
			set
			{
				updateProperty(ref Instance.googleGame.support, value);
			}
		}

		/// <summary>
		/// Gets or sets the google game app identifier.
		/// </summary>
		/// <value>The google game app identifier.</value>
		public static string GoogleGameAppId
		{
			get
			{
				return Instance.googleGame.appId;
			}
			set
			{
				updateProperty(ref Instance.googleGame.appId, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the support facebook.
		/// </summary>
		/// <value>The support facebook.</value>
		public static bool SupportFacebook
		{
			get
			{
				return Instance.facebook.support;
			}
			set
			{
				updateProperty(ref Instance.facebook.support, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the facebook app identifier.
		/// </summary>
		/// <value>The facebook app identifier.</value>
		public static string FacebookAppId
		{
			get
			{
				return Instance.facebook.appId;
			}
			set
			{
				updateProperty(ref Instance.facebook.appId, value);
			}
		}

		/// <summary>
		/// Gets or sets the support Naver.
		/// </summary>
		/// <value>The support Naver.</value>
		public static bool SupportNaver
		{
			get
			{
				return Instance.naver.support;
			}
			set
			{
				updateProperty(ref Instance.naver.support, value);
			}
		}

		/// <summary>
		/// Gets or sets the Naver app identifier.
		/// </summary>
		/// <value>The Naver app identifier.</value>
		public static string NaverAppId
		{
			get
			{
				return Instance.naver.appId;
			}
			set
			{
				updateProperty(ref Instance.naver.appId, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the Naver app.
		/// </summary>
		/// <value>The name of the Naver app.</value>
		public static string NaverAppName
		{
			get
			{
				return Instance.naver.appName;
			}
			set
			{
				updateProperty(ref Instance.naver.appName, value);
			}
		}

		/// <summary>
		/// Gets or sets the Naver app secret.
		/// </summary>
		/// <value>The Naver app secret.</value>
		public static string NaverAppSecret
		{
			get
			{
				return Instance.naver.appSecret;
			}
			set
			{
				updateProperty(ref Instance.naver.appSecret, value);
			}
		}

		/// <summary>
		/// Gets or sets the Naver app callback intent.
		/// </summary>
		/// <value>The Naver app callback intent.</value>
		public static string NaverAppCallbackIntent
		{
			get
			{
				return Instance.naver.appCallbackIntent;
			}
			set
			{
				updateProperty(ref Instance.naver.appCallbackIntent, value);
			}
		}

		/// <summary>
		/// Gets or sets the support Kakao.
		/// </summary>
		/// <value>The support Kakao.</value>
		public static bool SupportKakao
		{
			get
			{
				return Instance.kakao.support;
			}
			set
			{
				updateProperty(ref Instance.kakao.support, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the kakao app key.
		/// </summary>
		/// <value>The kakao app key.</value>
		public static string KakaoAppKey
		{
			get
			{
				return Instance.kakao.appKey;
			}
			set
			{
				updateProperty(ref Instance.kakao.appKey, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the GCM sender identifier.
		/// </summary>
		/// <value>The GCM sender identifier.</value>
		public static string GcmSenderId
		{
			get
			{
				return Instance.push.gcmSenderId;
			}
			set
			{
				updateProperty(ref Instance.push.gcmSenderId, value);
			}
		}

        /// <summary>
        /// Gets or sets the Android Market.
        /// </summary>
        /// <value>The Android Market.</value>
        public static Constants.Android.Market AndroidMarket
		{
			get
			{
				return Instance.android.market;
			}
			set
			{
				updateProperty(ref Instance.android.market, value);
			}
		}

		/// <summary>
		/// Gets or sets the Android screen orientation.
		/// </summary>
		/// <value>The Android screen orientation.</value>
		public static Constants.Android.ScreenOrientation AndroidScreenOrientation
		{
            get
            {
                return Instance.android.screenOrientation;
            }
            set
            {
                updateProperty(ref Instance.android.screenOrientation, value);
            }
		}
		
		public static Constants.Android.ScreenOrientation AndroidCSBoardOrientation
		{
			get
			{
				return Instance.android.csboardOrientation;
			}
			set
			{
				updateProperty(ref Instance.android.csboardOrientation, value);
			}
		}

		public static Constants.iOS.SupportedScreenOrientation iOSScreenOrientation
		{
			get
			{
				return Instance.ios.screenOrientation;
			}
			set
			{
				updateProperty(ref Instance.ios.screenOrientation, value);
			}
		}

		public static Constants.iOS.SupportedScreenOrientation iOSCSBoardOrientation
		{
			get
			{
				return Instance.ios.csboardOrientation;
			}
			set
			{
				updateProperty(ref Instance.ios.csboardOrientation, value);
			}
		}

		public static Constants.iOS.PurchaseVersion iOSPurchaseVersion
		{
			get
			{
				return Instance.ios.purchaseVersion;
			}
			set
			{
				updateProperty(ref Instance.ios.purchaseVersion, value);
			}
		}

	    public static string WsaAppVersion
	    {
	        get
	        {
	            return Instance.wsa.appVersion;
	        }
	        set
	        {
	            updateProperty(ref Instance.wsa.appVersion, value);
	        }
	    }

		public static int WindowsBrowserHeight
		{
			get
			{
				return Instance.windows.browserHeight;
			}
			set
			{
				updateProperty(ref Instance.windows.browserHeight, value);
			}
		}

		public static int WindowsBrowserWidth
		{
			get
			{
				return Instance.windows.browserWidth;
			}
			set
			{
				updateProperty(ref Instance.windows.browserWidth, value);
			}
		}

		private static void updateProperty<T>(ref T property, T value)
		{
			if (property != null && !property.Equals(value))
			{
				property = value;
				DirtyEditor();
			}
		}

		private static SelleDorSettings Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Resources.Load(SelleDorSettingsAssetName, typeof(SelleDorSettings)) as SelleDorSettings;
					
					if (instance == null)
					{
						instance = ScriptableObject.CreateInstance<SelleDorSettings>();
					}
				}
				
				return instance;
			}
		}

		/// <summary>
		/// Determines whether the settings is valid.
		/// </summary>
		/// <returns><c>true</c> if settings is valid; otherwise, <c>false</c>.</returns>
		public static bool IsValid()
		{
			if (BribevelAppId <= 0)
			{
				Debug.LogError("You didn't specify a SelleDor App ID.");
				
				return false;
			}
			
			if (string.IsNullOrEmpty(BribevelAppKey))
			{
				Debug.LogError("You didn't specify a SelleDor App Key.");
				
				return false;
			}
			
			if (string.IsNullOrEmpty(BribevelAppSecret))
			{
				Debug.LogError("You didn't specify a SelleDor App Secret.");
				
				return false;
			}
			
			if (SupportGoogle && string.IsNullOrEmpty(GoogleClientId))
			{
				Debug.LogError("You didn't specify a Google Client ID.");
				
				return false;
			}
			
			if (SupportFacebook && string.IsNullOrEmpty(FacebookAppId))
			{
				Debug.LogError("You didn't specify a Facebook App ID.");
				
				return false;
			}

			if (SupportNaver)
			{
				if (string.IsNullOrEmpty(NaverAppId))
				{
					Debug.LogError("You didn't specify a Naver App ID.");
					
					return false;
				}

				if (string.IsNullOrEmpty(NaverAppName))
				{
					Debug.LogError("You didn't specify a Naver App Name.");

					return false;
				}

				if (string.IsNullOrEmpty(NaverAppSecret))
				{
					Debug.LogError("You didn't specify a Naver App Secret.");
					
					return false;
				}
			}

			if (SupportKakao && string.IsNullOrEmpty(KakaoAppKey))
			{
				Debug.LogError("You didn't specify a Kakao App Key.");
				
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Gets the base URI.
		/// </summary>
		/// <returns>The base URI.</returns>
		public static string GetBaseUrl()
		{
			switch(Instance.targetServer)
			{
			case Constants.TargetServer.DEV:
				return "http://rdy.api.example";
			case Constants.TargetServer.QA:
				return "http://qa.api.example";
			case Constants.TargetServer.TQ:
				return "http://tq.api.example";
			case Constants.TargetServer.REAL:
				return "https://api.example";
			default:
				return string.Empty;
			}
		}
		
		public static void SettingsChanged()
		{
			DirtyEditor();
		}

		private static void DirtyEditor()
		{
#if UNITY_EDITOR
			if (!UnityEditor.EditorApplication.isPlayingOrWillChangePlaymode)
			{
				UnityEditor.EditorUtility.SetDirty(Instance);
			}
#endif
		}
	}
}
