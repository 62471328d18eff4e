// Stand-in for Unity's UnityEngine.Application: paths, platform and version are values the host sets (default: an Android phone); the id is the installed product build's, fixed.
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
	}
	public enum SystemLanguage
	{
		Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8, Dutch = 9, English = 10, Estonian = 11,
		Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23,
		Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33,
		Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42, Hungarian = 18
	}
	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
	public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
	public enum ApplicationInstallMode { Unknown = 0, Store = 1, DeveloperBuild = 2, Adhoc = 3, Enterprise = 4, Editor = 5 }

	public class Application
	{
		static string s_Persistent;

		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static bool isEditor { get; set; }
		public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
		public static bool isConsolePlatform { get { return false; } }
		public static bool isPlaying { get; set; } = true;
		public static bool isFocused { get; set; } = true;
		public static bool isQuitting { get { return PlayerLoop.QuitRequested; } }
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; } = -1;
		public static string version { get; set; } = "1.0.0";
		public static string unityVersion { get; set; } = "2017.4.0f1";
		// The installed phone build's id (the product's, Constants.PRODUCT_BUNDLEID): no run can change it, so the shop's
		// cash purchases always go to the store's billing.
		public static string identifier { get { return "com.valrevo.cook2"; } }
		[Obsolete] public static string bundleIdentifier { get { return identifier; } }
		public static string productName { get; set; } = "Cook2";
		public static string companyName { get; set; } = "Cook2";
		public static string installerName { get; set; } = "com.android.vending";
		public static ApplicationInstallMode installMode { get; set; } = ApplicationInstallMode.Store;
		public static string cloudProjectId { get; set; } = "";
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.Korean;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
		public static bool genuine { get { return true; } }
		public static bool genuineCheckAvailable { get { return false; } }
		[Obsolete] public static int loadedLevel { get { return SceneManagement.SceneManager.GetActiveScene().buildIndex; } }
		[Obsolete] public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene().name; } }
		[Obsolete] public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		[Obsolete] public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
		[Obsolete] public static void LoadLevelAdditive(string name) { SceneManagement.SceneManager.LoadScene(name, SceneManagement.LoadSceneMode.Additive); }
		[Obsolete] public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }
		[Obsolete] public static AsyncOperation LoadLevelAdditiveAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name, SceneManagement.LoadSceneMode.Additive); }

		public static string dataPath { get; set; } = Path.GetFullPath(".");
		public static string streamingAssetsPath { get; set; } = Path.GetFullPath(Path.Combine(".", "StreamingAssets"));
		public static string temporaryCachePath { get; set; } = Path.Combine(Path.GetTempPath(), "cook2-cache");
		public static string persistentDataPath
		{
			get
			{
				if (s_Persistent == null) s_Persistent = Path.Combine(Path.GetTempPath(), "cook2-persistent");
				return s_Persistent;
			}
			set { s_Persistent = value; PlayerPrefs.Reset(); }
		}
		public static string absoluteURL { get { return ""; } }

		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		public static event LogCallback logMessageReceivedThreaded;
		[Obsolete] public static void RegisterLogCallback(LogCallback handler) { logMessageReceived += handler; }
		[Obsolete] public static void RegisterLogCallbackThreaded(LogCallback handler) { logMessageReceivedThreaded += handler; }
		public static event Action quitting;
		public static event Func<bool> wantsToQuit;
		public static event Action<bool> focusChanged;
		public static event Action lowMemory;

		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			try
			{
				logMessageReceived?.Invoke(condition, stackTrace, type);
				logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
			}
			catch (Exception) { }
		}

		/// <summary>Records the quit; PlayerLoop.RunFrames stops; OnApplicationQuit is sent to live behaviours.</summary>
		public static void Quit() { Quit(0); }
		public static void Quit(int exitCode)
		{
			if (PlayerLoop.QuitRequested) return;
			if (wantsToQuit != null) foreach (Func<bool> f in wantsToQuit.GetInvocationList()) if (!f()) return;
			ExitCode = exitCode;
			foreach (MonoBehaviour mb in Object.FindObjectsOfType<MonoBehaviour>()) LifeCycle.Call(mb, "OnApplicationQuit");
			quitting?.Invoke();
			PlayerLoop.QuitRequested = true;
		}
		public static int ExitCode { get; private set; }

		/// <summary>URLs the game asked to open (nothing is opened).</summary>
		public static readonly System.Collections.Generic.List<string> OpenedURLs = new System.Collections.Generic.List<string>();
		public static void OpenURL(string url) { OpenedURLs.Add(url); Debug.Log("Application.OpenURL " + url); }
		public static void CancelQuit() { }
		public static bool CanStreamedLevelBeLoaded(string levelName) { return true; }
		public static bool CanStreamedLevelBeLoaded(int levelIndex) { return true; }
		public static bool HasUserAuthorization(UserAuthorization mode) { return true; }
		public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { AsyncOperation op = new AsyncOperation(); op.Complete(); return op; }
		public static void ExternalCall(string functionName, params object[] args) { }
		public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback delegateMethod) { delegateMethod?.Invoke("", false, "not available"); return false; }
		public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

		// Sends OnApplicationPause / OnApplicationFocus to live behaviours (the host may call these).
		public static void SendPause(bool paused) { foreach (MonoBehaviour mb in Object.FindObjectsOfType<MonoBehaviour>()) PlayerLoop.SendTo(mb, "OnApplicationPause", paused); }
		public static void SendFocus(bool focus) { isFocused = focus; focusChanged?.Invoke(focus); foreach (MonoBehaviour mb in Object.FindObjectsOfType<MonoBehaviour>()) PlayerLoop.SendTo(mb, "OnApplicationFocus", focus); }
	}

	public enum UserAuthorization { WebCam = 1, Microphone = 2 }
}
