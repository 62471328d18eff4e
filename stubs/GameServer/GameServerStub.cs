// Stand-in for the game server: an HttpListener on 127.0.0.1 that reads the client's envelope with the
// project's GameProtocol classes and answers each protocol with what a run queued for it, else with a
// response of the matching Res_ type and Result 0. It holds no game rules.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using GameProtocol;
using ProtoBuf;

namespace GameServer
{
	public class GameServerStub : IDisposable
	{
		// What the client sent: the protocol name (the URL's last part) and the request it decoded to.
		public class Received
		{
			public string Protocol;
			public object Request;
		}

		// The client's own envelope codec (XOR) and protocol numbering: the host hands them in.
		public Func<byte[], byte[]> Encrypt = b => b;
		public Func<byte[], byte[]> Decrypt = b => b;
		public Func<string, int> ProtocolId = name => 0;

		public string Url { get; private set; }
		public readonly List<Received> Requests = new List<Received>();

		private static readonly GameProtocolModel s_Model = new GameProtocolModel();
		private static readonly Dictionary<string, Type> s_Types = typeof(GameProtocolModel).Assembly.GetTypes()
			.Where(t => t.Namespace == "GameProtocol" && t.GetCustomAttributes(typeof(ProtoContractAttribute), false).Length > 0)
			.GroupBy(t => t.Name.ToLowerInvariant().Replace("_", ""))
			.ToDictionary(g => g.Key, g => g.First());

		private readonly ConcurrentDictionary<string, ConcurrentQueue<object>> m_Queued = new ConcurrentDictionary<string, ConcurrentQueue<object>>();
		private readonly HttpListener m_Listener = new HttpListener();
		private Thread m_Thread;

		public void Start()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port;
			m_Listener.Prefixes.Add(Url + "/");
			m_Listener.Start();
			m_Thread = new Thread(Serve) { IsBackground = true, Name = "GameServerStub" };
			m_Thread.Start();
		}

		// The next answer to PROTOCOL (a Res_ object; its Result may be an error code), or null to refuse it
		// (an HTTP 503 with no body: the client sees a failed request).
		public void Queue(string protocol, object response)
		{
			m_Queued.GetOrAdd(protocol, _ => new ConcurrentQueue<object>()).Enqueue(response);
		}

		public T LastRequest<T>() where T : class
		{
			lock (Requests)
			{
				return Requests.Select(r => r.Request).OfType<T>().LastOrDefault();
			}
		}

		public static Type RequestType(string protocol)
		{
			return Find("req", protocol);
		}

		public static Type ResponseType(string protocol)
		{
			return Find("res", protocol);
		}

		// A protocol name is the stem of its Req_/Res_ class (REQ_/RES_ without underscores); a few names carry a
		// Get/Set verb that the class name lacks (GetXMLVersion -> Req_XMLVersion).
		private static Type Find(string prefix, string protocol)
		{
			Type t;
			string stem = protocol.ToLowerInvariant().Replace("_", "");
			if (s_Types.TryGetValue(prefix + stem, out t))
			{
				return t;
			}
			if ((stem.StartsWith("get") || stem.StartsWith("set")) && s_Types.TryGetValue(prefix + stem.Substring(3), out t))
			{
				return t;
			}
			string other;
			return s_OtherNames.TryGetValue(prefix + stem, out other) && s_Types.TryGetValue(other, out t) ? t : null;
		}

		// Protocols whose classes carry another name (the client's WebManager pairs them: GetObbemexGuide sends Req_NikuzumeGuide).
		private static readonly Dictionary<string, string> s_OtherNames = new Dictionary<string, string>
		{
			{ "reqgetobbemexguide", "reqnikuzumeguide" },
			{ "reqsetobbemexguidedownloadapptouch", "reqnikuzumeguidedownloadapp" },
			{ "ressetobbemexguidedownloadapptouch", "resobbemexguidedownloadapp" },
		};

		private void Serve()
		{
			while (m_Listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = m_Listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Answer(context);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("GameServerStub: " + e.Message);
					try
					{
						context.Response.StatusCode = 500;
						context.Response.Close();
					}
					catch (Exception)
					{
						// the listener stopped while this answer was written (a run's end): there is no client left to tell
					}
				}
			}
		}

		private void Answer(HttpListenerContext context)
		{
			string protocol = context.Request.Url.AbsolutePath.TrimEnd('/').Split('/').Last();
			string body;
			using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
			{
				body = reader.ReadToEnd();
			}
			object request = null;
			Type requestType = RequestType(protocol);
			using (JsonDocument doc = JsonDocument.Parse(body))
			{
				byte[] packet = Decrypt(Convert.FromBase64String(doc.RootElement.GetProperty("Data").GetString()));
				if (requestType != null)
				{
					request = s_Model.DeserializeWithLengthPrefix(new MemoryStream(packet), null, requestType, PrefixStyle.Fixed32, 0);
				}
			}
			lock (Requests)
			{
				Requests.Add(new Received { Protocol = protocol, Request = request });
			}

			object response = null;
			ConcurrentQueue<object> queue;
			bool queued = m_Queued.TryGetValue(protocol, out queue) && queue.TryDequeue(out response);
			if (queued && response == null)
			{
				context.Response.StatusCode = 503;
				context.Response.Close();
				return;
			}
			Type responseType = ResponseType(protocol);
			if (response == null && responseType != null)
			{
				response = Activator.CreateInstance(responseType);
				FillRequired(response, new HashSet<Type>());
			}
			if (response != null && request != null)
			{
				var seq = request.GetType().GetProperty("ProtocolSeq");
				var resSeq = response.GetType().GetProperty("ProtocolSeq");
				if (seq != null && resSeq != null && resSeq.PropertyType == seq.PropertyType && Equals(resSeq.GetValue(response), Activator.CreateInstance(resSeq.PropertyType)))
				{
					resSeq.SetValue(response, seq.GetValue(request));
				}
			}
			int result = 0;
			string data = string.Empty;
			if (response != null)
			{
				var resultProperty = response.GetType().GetProperty("Result");
				if (resultProperty != null && resultProperty.PropertyType == typeof(int))
				{
					result = (int)resultProperty.GetValue(response);
				}
				var stream = new MemoryStream();
				s_Model.SerializeWithLengthPrefix(stream, response, response.GetType(), PrefixStyle.Fixed32, 0);
				data = Convert.ToBase64String(Encrypt(stream.ToArray()));
			}
			string json = JsonSerializer.Serialize(new Dictionary<string, object> { { "Result", result }, { "ProtocolId", ProtocolId(protocol) }, { "Data", data } });
			byte[] bytes = Encoding.UTF8.GetBytes(json);
			context.Response.ContentType = "application/json";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		// A required message member is always on the wire: the default answer carries a blank one, as a real answer would.
		static void FillRequired(object message, HashSet<Type> path)
		{
			if (!path.Add(message.GetType())) return;
			foreach (var p in message.GetType().GetProperties())
			{
				var member = (ProtoMemberAttribute)Attribute.GetCustomAttribute(p, typeof(ProtoMemberAttribute));
				if (member == null || !member.IsRequired || !p.CanWrite || p.GetValue(message) != null) continue;
				if (!p.PropertyType.IsClass || !p.PropertyType.IsDefined(typeof(ProtoContractAttribute), false) || path.Contains(p.PropertyType)) continue;
				object blank = Activator.CreateInstance(p.PropertyType);
				FillRequired(blank, path);
				p.SetValue(message, blank);
			}
			path.Remove(message.GetType());
		}

		public void Dispose()
		{
			if (m_Listener.IsListening)
			{
				m_Listener.Stop();
			}
			m_Listener.Close();
		}
	}
}
