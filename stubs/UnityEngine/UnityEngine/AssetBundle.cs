// Stand-in for Unity's asset bundles, Hash128, Caching and ScreenCapture: no bundles exist here, so loads answer nothing; caching is empty.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Serializable]
	public struct Hash128 : IComparable<Hash128>, IEquatable<Hash128>
	{
		ulong m_Hi, m_Lo;
		public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3) { m_Lo = ((ulong)u32_1 << 32) | u32_0; m_Hi = ((ulong)u32_3 << 32) | u32_2; }
		public bool isValid { get { return m_Hi != 0 || m_Lo != 0; } }
		public static Hash128 Parse(string hashString)
		{
			Hash128 h = default(Hash128);
			if (string.IsNullOrEmpty(hashString)) return h;
			string s = hashString.PadRight(32, '0');
			h.m_Lo = Convert.ToUInt64(s.Substring(0, 16), 16);
			h.m_Hi = Convert.ToUInt64(s.Substring(16, 16), 16);
			return h;
		}
		public static Hash128 Compute(string data)
		{
			using (var md5 = System.Security.Cryptography.MD5.Create())
				return Parse(BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(data ?? ""))).Replace("-", "").ToLowerInvariant());
		}
		public override string ToString() { return m_Lo.ToString("x16") + m_Hi.ToString("x16"); }
		public int CompareTo(Hash128 o) { int c = m_Hi.CompareTo(o.m_Hi); return c != 0 ? c : m_Lo.CompareTo(o.m_Lo); }
		public bool Equals(Hash128 o) { return m_Hi == o.m_Hi && m_Lo == o.m_Lo; }
		public override bool Equals(object obj) { return obj is Hash128 h && Equals(h); }
		public override int GetHashCode() { return m_Hi.GetHashCode() ^ m_Lo.GetHashCode(); }
		public static bool operator ==(Hash128 a, Hash128 b) { return a.Equals(b); }
		public static bool operator !=(Hash128 a, Hash128 b) { return !a.Equals(b); }
	}

	public class AssetBundleRequest : AsyncOperation
	{
		internal Object m_Asset;
		public Object asset { get { return m_Asset; } }
		public Object[] allAssets { get { return m_Asset == null ? new Object[0] : new[] { m_Asset }; } }
	}
	public class AssetBundleCreateRequest : AsyncOperation
	{
		internal AssetBundle m_Bundle;
		public AssetBundle assetBundle { get { return m_Bundle; } }
	}

	public class AssetBundle : Object
	{
		public bool isStreamedSceneAssetBundle { get { return false; } }
		public static AssetBundle LoadFromFile(string path) { return null; }
		public static AssetBundle LoadFromFile(string path, uint crc) { return null; }
		public static AssetBundle LoadFromFile(string path, uint crc, ulong offset) { return null; }
		public static AssetBundle LoadFromMemory(byte[] binary) { return null; }
		public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return null; }
		public static AssetBundleCreateRequest LoadFromFileAsync(string path) { AssetBundleCreateRequest r = new AssetBundleCreateRequest(); r.Complete(); return r; }
		public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { AssetBundleCreateRequest r = new AssetBundleCreateRequest(); r.Complete(); return r; }
		public static void UnloadAllAssetBundles(bool unloadAllObjects) { }
		public static AssetBundle[] GetAllLoadedAssetBundles() { return new AssetBundle[0]; }
		public bool Contains(string name) { return false; }
		public Object LoadAsset(string name) { return null; }
		public Object LoadAsset(string name, Type type) { return null; }
		public T LoadAsset<T>(string name) where T : Object { return null; }
		public AssetBundleRequest LoadAssetAsync(string name) { AssetBundleRequest r = new AssetBundleRequest(); r.Complete(); return r; }
		public AssetBundleRequest LoadAssetAsync(string name, Type type) { return LoadAssetAsync(name); }
		public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return LoadAssetAsync(name); }
		public Object[] LoadAllAssets() { return new Object[0]; }
		public Object[] LoadAllAssets(Type type) { return new Object[0]; }
		public T[] LoadAllAssets<T>() where T : Object { return new T[0]; }
		public AssetBundleRequest LoadAllAssetsAsync() { return LoadAssetAsync(""); }
		public string[] GetAllAssetNames() { return new string[0]; }
		public string[] GetAllScenePaths() { return new string[0]; }
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	public class AssetBundleManifest : Object
	{
		public string[] GetAllAssetBundles() { return new string[0]; }
		public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
		public string[] GetDirectDependencies(string assetBundleName) { return new string[0]; }
		public Hash128 GetAssetBundleHash(string assetBundleName) { return Hash128.Compute(assetBundleName); }
	}

	public sealed class Caching
	{
		public static bool ready { get { return true; } }
		public static bool compressionEnabled { get; set; } = true;
		public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
		public static long spaceFree { get { return maximumAvailableDiskSpace; } }
		public static long spaceOccupied { get { return 0; } }
		public static int expirationDelay { get; set; } = 12960000;
		public static bool ClearCache() { return true; }
		public static bool ClearCache(int expiration) { return true; }
		[Obsolete] public static bool CleanCache() { return true; }
		public static bool IsVersionCached(string url, int version) { return false; }
		public static bool IsVersionCached(string url, Hash128 hash) { return false; }
		public static bool ClearCachedVersion(string assetBundleName, Hash128 hash) { return true; }
		public static bool ClearAllCachedVersions(string assetBundleName) { return true; }
	}

	public static class ScreenCapture
	{
		/// <summary>Screenshot requests (file names); nothing is written.</summary>
		public static readonly List<string> Requests = new List<string>();
		public static void CaptureScreenshot(string filename) { Requests.Add(filename); }
		public static void CaptureScreenshot(string filename, int superSize) { Requests.Add(filename); }
		public static Texture2D CaptureScreenshotAsTexture() { return new Texture2D(Screen.width, Screen.height); }
		public static Texture2D CaptureScreenshotAsTexture(int superSize) { return CaptureScreenshotAsTexture(); }
	}

	public static class ColorUtility
	{
		public static bool TryParseHtmlString(string htmlString, out Color color)
		{
			color = Color.white;
			if (string.IsNullOrEmpty(htmlString)) return false;
			string s = htmlString.Trim();
			switch (s.ToLowerInvariant())
			{
				case "red": color = Color.red; return true;
				case "green": color = Color.green; return true;
				case "blue": color = Color.blue; return true;
				case "white": color = Color.white; return true;
				case "black": color = Color.black; return true;
				case "yellow": color = Color.yellow; return true;
				case "cyan": color = Color.cyan; return true;
				case "magenta": color = Color.magenta; return true;
				case "gray": case "grey": color = Color.gray; return true;
				case "clear": color = Color.clear; return true;
			}
			if (!s.StartsWith("#")) return false;
			s = s.Substring(1);
			if (s.Length == 3 || s.Length == 4) { string e = ""; foreach (char c in s) e += new string(c, 2); s = e; }
			if (s.Length != 6 && s.Length != 8) return false;
			if (!uint.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out uint v)) return false;
			if (s.Length == 6) v = (v << 8) | 0xFF;
			color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
			return true;
		}
		public static string ToHtmlStringRGB(Color color) { Color32 c = color; return c.r.ToString("X2") + c.g.ToString("X2") + c.b.ToString("X2"); }
		public static string ToHtmlStringRGBA(Color color) { Color32 c = color; return c.r.ToString("X2") + c.g.ToString("X2") + c.b.ToString("X2") + c.a.ToString("X2"); }
	}
}
