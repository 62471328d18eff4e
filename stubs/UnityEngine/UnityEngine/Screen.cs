// Stand-in for Unity's UnityEngine.Screen and SystemInfo: device values the host sets (default: a 720x1280... Android phone in landscape); the device type is a phone, fixed.
using System;

namespace UnityEngine
{
	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
	public enum DeviceType { Unknown = 0, Handheld = 1, Console = 2, Desktop = 3 }
	public enum FullScreenMode { ExclusiveFullScreen = 0, FullScreenWindow = 1, MaximizedWindow = 2, Windowed = 3 }

	public struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }
		public int refreshRate { get; set; }
		public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
	}

	public sealed class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static float dpi { get; set; } = 320f;
		public static bool fullScreen { get; set; } = true;
		public static FullScreenMode fullScreenMode { get; set; }
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;
		public static int sleepTimeout { get; set; } = -2;
		public static Rect safeArea { get { return new Rect(0, 0, width, height); } }
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
		public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
		public static bool showCursor { get; set; }
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
		public static void SetResolution(int w, int h, bool full, int preferredRefreshRate) { SetResolution(w, h, full); }
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public sealed class SystemInfo
	{
		public const string unsupportedIdentifier = "n/a";
		// A phone, fixed: no run can make the game take its desktop branch (the shop's cash purchases skip billing there).
		public static DeviceType deviceType { get { return DeviceType.Handheld; } }
		public static string deviceUniqueIdentifier { get; set; } = "0123456789abcdef0123456789abcdef";
		public static string deviceModel { get; set; } = "samsung SM-G960N";
		public static string deviceName { get; set; } = "Galaxy S9";
		public static string operatingSystem { get; set; } = "Android OS 8.0.0 / API-26 (R16NW/G960NKSU1ARD6)";
		public static OperatingSystemFamily operatingSystemFamily { get; set; } = OperatingSystemFamily.Other;
		public static int systemMemorySize { get; set; } = 3719;
		public static int graphicsMemorySize { get; set; } = 1024;
		public static string graphicsDeviceName { get; set; } = "Mali-G72";
		public static string graphicsDeviceVendor { get; set; } = "ARM";
		public static string graphicsDeviceVersion { get; set; } = "OpenGL ES 3.2";
		public static int graphicsDeviceID { get; set; }
		public static int graphicsShaderLevel { get; set; } = 50;
		public static int maxTextureSize { get; set; } = 8192;
		public static string processorType { get; set; } = "ARM64 FP ASIMD AES";
		public static int processorCount { get; set; } = 8;
		public static int processorFrequency { get; set; } = 1794;
		public static bool supportsVibration { get; set; } = true;
		public static bool supportsAccelerometer { get; set; } = true;
		public static bool supportsGyroscope { get; set; } = true;
		public static bool supportsLocationService { get; set; } = true;
		public static float batteryLevel { get; set; } = 1f;
		public static BatteryStatus batteryStatus { get; set; } = BatteryStatus.Full;
		public static bool SupportsTextureFormat(TextureFormat format) { return true; }
	}

	public enum OperatingSystemFamily { Other = 0, MacOSX = 1, Windows = 2, Linux = 3 }
	public enum BatteryStatus { Unknown = 0, Charging = 1, Discharging = 2, NotCharging = 3, Full = 4 }
}
