// Stand-in for Unity's web transport: one HttpClient; requests finish on a worker thread, the game polls isDone from the player loop.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	internal sealed class HttpExchange
	{
		static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = true, UseCookies = false }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

		volatile bool m_Done;
		public bool Done { get { return m_Done; } }
		public long Status;
		public string Error;
		public byte[] Body = new byte[0];
		public Dictionary<string, string> ResponseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();

		public HttpExchange(string method, string url, byte[] body, IDictionary<string, string> headers, int timeoutSeconds)
		{
			Interlocked.Increment(ref PlayerLoop.s_NetworkBusy);
			if (timeoutSeconds > 0) m_Cancel.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
			Task.Run(() => Run(method, url, body, headers));
		}

		public void Abort() { try { m_Cancel.Cancel(); } catch (ObjectDisposedException) { } }

		async Task Run(string method, string url, byte[] body, IDictionary<string, string> headers)
		{
			try
			{
				HttpRequestMessage req = new HttpRequestMessage(new HttpMethod(method), url);
				if (body != null) req.Content = new ByteArrayContent(body);
				if (headers != null)
					foreach (var kv in headers)
					{
						if (string.Equals(kv.Key, "Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
						if (string.Equals(kv.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
						{
							if (req.Content == null) req.Content = new ByteArrayContent(new byte[0]);
							req.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(kv.Value);
							continue;
						}
						if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && req.Content != null)
							req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
					}
				if (req.Content != null && req.Content.Headers.ContentType == null && method == "POST")
					req.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
				using (HttpResponseMessage res = await s_Client.SendAsync(req, m_Cancel.Token).ConfigureAwait(false))
				{
					Status = (long)res.StatusCode;
					Body = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					foreach (var h in res.Headers) ResponseHeaders[h.Key] = string.Join(", ", h.Value);
					foreach (var h in res.Content.Headers) ResponseHeaders[h.Key] = string.Join(", ", h.Value);
					ResponseHeaders["STATUS"] = "HTTP/1.1 " + Status + " " + res.ReasonPhrase;
					if (!res.IsSuccessStatusCode) Error = Status + " " + res.ReasonPhrase;
				}
			}
			catch (OperationCanceledException) { Error = m_Cancel.IsCancellationRequested ? "Request timeout" : "Request aborted"; }
			catch (HttpRequestException e) { Error = e.InnerException != null ? e.InnerException.Message : e.Message; }
			catch (Exception e) { Error = e.Message; }
			finally
			{
				m_Done = true;
				Interlocked.Decrement(ref PlayerLoop.s_NetworkBusy);
			}
		}
	}
}
