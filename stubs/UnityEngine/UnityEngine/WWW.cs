// Stand-in for Unity's UnityEngine.WWW and WWWForm: real HTTP through HttpClient, finishing while the player loop runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		readonly HttpExchange m_Http;
		readonly string m_Url;
		byte[] m_LocalBytes;
		string m_LocalError;

		public WWW(string url) : this(url, null, null, "GET") { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers, "POST") { }
		public WWW(string url, byte[] postData) : this(url, postData, null, "POST") { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData, headers, postData == null ? "GET" : "POST") { }
		[Obsolete] public WWW(string url, byte[] postData, System.Collections.Hashtable headers) : this(url, postData, ToDict(headers), postData == null ? "GET" : "POST") { }

		WWW(string url, byte[] body, Dictionary<string, string> headers, string method)
		{
			m_Url = url;
			if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				string path = Uri.UnescapeDataString(url.Substring(7));
				if (File.Exists(path)) m_LocalBytes = File.ReadAllBytes(path);
				else m_LocalError = "Couldn't open file " + path;
				return;
			}
			m_Http = new HttpExchange(method, url, body, headers, 0);
		}

		static Dictionary<string, string> ToDict(System.Collections.Hashtable h)
		{
			Dictionary<string, string> d = new Dictionary<string, string>();
			if (h != null) foreach (System.Collections.DictionaryEntry e in h) d[e.Key.ToString()] = e.Value?.ToString();
			return d;
		}

		public override bool keepWaiting { get { return !isDone; } }
		public bool isDone { get { return m_Http == null || m_Http.Done; } }
		public float progress { get { return isDone ? 1f : 0.5f; } }
		public float uploadProgress { get { return isDone ? 1f : 0.5f; } }
		public int bytesDownloaded { get { return isDone ? bytes.Length : 0; } }
		public string url { get { return m_Url; } }
		public string error
		{
			get
			{
				if (m_Http == null) return m_LocalError;
				return m_Http.Done ? m_Http.Error : null;
			}
		}
		public byte[] bytes
		{
			get
			{
				if (m_Http == null) return m_LocalBytes ?? new byte[0];
				return m_Http.Done ? m_Http.Body : new byte[0];
			}
		}
		public string text
		{
			get
			{
				byte[] b = bytes;
				int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(b, skip, b.Length - skip);
			}
		}
		public Dictionary<string, string> responseHeaders
		{
			get { return m_Http != null && m_Http.Done ? new Dictionary<string, string>(m_Http.ResponseHeaders) : new Dictionary<string, string>(); }
		}
		public Texture2D texture { get { Texture2D t = new Texture2D(2, 2) { name = m_Url }; t.LoadImage(bytes); return t; } }
		public Texture2D textureNonReadable { get { return texture; } }
		public void LoadImageIntoTexture(Texture2D tex) { if (tex != null) tex.LoadImage(bytes); }
		public AudioClip GetAudioClip() { return new AudioClip { name = m_Url }; }
		public AudioClip GetAudioClip(bool threeD) { return GetAudioClip(); }
		public AudioClip GetAudioClip(bool threeD, bool stream) { return GetAudioClip(); }
		public AudioClip audioClip { get { return GetAudioClip(); } }
		public AssetBundle assetBundle { get { return null; } }
		public ThreadPriority threadPriority { get; set; }
		public void Dispose() { if (m_Http != null && !m_Http.Done) m_Http.Abort(); }

		public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
		public static string EscapeURL(string s, Encoding e) { return s == null ? null : System.Net.WebUtility.UrlEncode(s); }
		public static string UnEscapeURL(string s) { return UnEscapeURL(s, Encoding.UTF8); }
		public static string UnEscapeURL(string s, Encoding e) { return s == null ? null : System.Net.WebUtility.UrlDecode(s); }
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }
		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return new WWW(url); }
		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url); }
	}

	public class WWWForm
	{
		readonly List<KeyValuePair<string, byte[]>> m_Fields = new List<KeyValuePair<string, byte[]>>();
		readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
		public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }
		public void AddField(string fieldName, string value, Encoding e) { m_Fields.Add(new KeyValuePair<string, byte[]>(fieldName, e.GetBytes(value ?? ""))); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		public void AddBinaryData(string fieldName, byte[] contents) { m_Fields.Add(new KeyValuePair<string, byte[]>(fieldName, contents)); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { AddBinaryData(fieldName, contents); }
		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>(m_Headers);
				h["Content-Type"] = "application/x-www-form-urlencoded";
				return h;
			}
		}
		public byte[] data
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (var kv in m_Fields)
				{
					if (sb.Length > 0) sb.Append('&');
					sb.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(Encoding.UTF8.GetString(kv.Value)));
				}
				return Encoding.UTF8.GetBytes(sb.ToString());
			}
		}
	}
}
