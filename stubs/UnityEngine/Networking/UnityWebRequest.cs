// Stand-in for Unity's UnityEngine.Networking.UnityWebRequest: real HTTP through HttpClient, polled by the player loop.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace UnityEngine.Networking
{
	public class DownloadHandler : IDisposable
	{
		internal byte[] m_Data = new byte[0];
		internal bool m_Done;
		public byte[] data { get { return m_Data; } }
		public string text { get { return Encoding.UTF8.GetString(m_Data); } }
		public bool isDone { get { return m_Done; } }
		public void Dispose() { }
	}
	public sealed class DownloadHandlerBuffer : DownloadHandler { }
	public sealed class DownloadHandlerTexture : DownloadHandler
	{
		public Texture2D texture { get { Texture2D t = new Texture2D(2, 2); t.LoadImage(m_Data); return t; } }
		public static Texture2D GetContent(UnityWebRequest www) { return (www.downloadHandler as DownloadHandlerTexture)?.texture; }
	}
	public class UploadHandler : IDisposable
	{
		internal byte[] m_Data;
		public byte[] data { get { return m_Data; } }
		public string contentType { get; set; }
		public void Dispose() { }
	}
	public sealed class UploadHandlerRaw : UploadHandler { public UploadHandlerRaw(byte[] data) { m_Data = data; } }

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		internal UnityWebRequest m_Request;
		public UnityWebRequest webRequest { get { return m_Request; } }
		public override bool isDone { get { return m_Request.isDone; } }
	}

	public class UnityWebRequest : IDisposable
	{
		public const string kHttpVerbGET = "GET";
		public const string kHttpVerbPOST = "POST";
		public const string kHttpVerbPUT = "PUT";
		public const string kHttpVerbDELETE = "DELETE";
		public const string kHttpVerbHEAD = "HEAD";

		readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
		HttpExchange m_Http;

		public UnityWebRequest() { }
		public UnityWebRequest(string url) { this.url = url; }
		public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
		public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
		{
			this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
		}

		public string url { get; set; }
		public Uri uri { get { return new Uri(url); } set { url = value.ToString(); } }
		public string method { get; set; } = "GET";
		public int timeout { get; set; }
		public bool chunkedTransfer { get; set; }
		public int redirectLimit { get; set; } = 32;
		public bool useHttpContinue { get; set; }
		public DownloadHandler downloadHandler { get; set; }
		public UploadHandler uploadHandler { get; set; }
		public bool disposeDownloadHandlerOnDispose { get; set; } = true;
		public bool disposeUploadHandlerOnDispose { get; set; } = true;

		public bool isDone
		{
			get
			{
				if (m_Http == null || !m_Http.Done) return false;
				if (downloadHandler != null && !downloadHandler.m_Done) { downloadHandler.m_Data = m_Http.Body; downloadHandler.m_Done = true; }
				return true;
			}
		}
		public long responseCode { get { return isDone ? m_Http.Status : 0; } }
		public string error { get { return isDone ? m_Http.Error : null; } }
		public bool isNetworkError { get { return isDone && m_Http.Status == 0 && m_Http.Error != null; } }
		public bool isHttpError { get { return isDone && m_Http.Status >= 400; } }
		public float downloadProgress { get { return isDone ? 1f : 0f; } }
		public float uploadProgress { get { return m_Http != null ? 1f : 0f; } }
		public ulong downloadedBytes { get { return isDone ? (ulong)m_Http.Body.Length : 0; } }
		public ulong uploadedBytes { get { return uploadHandler?.m_Data != null && m_Http != null ? (ulong)uploadHandler.m_Data.Length : 0; } }

		public void SetRequestHeader(string name, string value) { m_Headers[name] = value; }
		public string GetRequestHeader(string name) { return m_Headers.TryGetValue(name, out string v) ? v : null; }
		public string GetResponseHeader(string name) { return isDone && m_Http.ResponseHeaders.TryGetValue(name, out string v) ? v : null; }
		public Dictionary<string, string> GetResponseHeaders() { return isDone ? new Dictionary<string, string>(m_Http.ResponseHeaders) : null; }

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			Dictionary<string, string> h = new Dictionary<string, string>(m_Headers);
			if (uploadHandler != null && uploadHandler.contentType != null && !h.ContainsKey("Content-Type")) h["Content-Type"] = uploadHandler.contentType;
			m_Http = new HttpExchange(method, url, uploadHandler?.m_Data, h, timeout);
			return new UnityWebRequestAsyncOperation { m_Request = this };
		}
		[Obsolete] public AsyncOperation Send() { return SendWebRequest(); }
		public void Abort() { m_Http?.Abort(); }
		public void Dispose() { }

		public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, "GET", new DownloadHandlerBuffer(), null); }
		public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, "DELETE"); }
		public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, "HEAD"); }
		public static UnityWebRequest Put(string uri, byte[] bodyData) { return new UnityWebRequest(uri, "PUT", new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData)); }
		public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData ?? "")); }
		public static UnityWebRequest Post(string uri, string postData)
		{
			UnityWebRequest r = new UnityWebRequest(uri, "POST", new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? "")));
			r.uploadHandler.contentType = "application/x-www-form-urlencoded";
			return r;
		}
		public static UnityWebRequest Post(string uri, WWWForm formData)
		{
			UnityWebRequest r = new UnityWebRequest(uri, "POST", new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data));
			r.uploadHandler.contentType = "application/x-www-form-urlencoded";
			return r;
		}
		public static string EscapeURL(string s) { return WWW.EscapeURL(s); }
		public static string UnEscapeURL(string s) { return WWW.UnEscapeURL(s); }
	}

	public static class UnityWebRequestTexture
	{
		public static UnityWebRequest GetTexture(string uri) { return new UnityWebRequest(uri, "GET", new DownloadHandlerTexture(), null); }
		public static UnityWebRequest GetTexture(string uri, bool nonReadable) { return GetTexture(uri); }
	}
}
