// A plain stand-in for the studio's web endpoints (a game's server), not the real server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace WebServer
{
	public sealed class StandInServer : IDisposable
	{
		// A 1x1 white PNG, used for every news image.
		private static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR42mP4//8/AAX+Av4zEpUUAAAAAElFTkSuQmCC");

		private readonly TcpListener listener;
		private readonly string version;
		private readonly string serverIp;
		private readonly string secret;
		private readonly object gate = new object();
		private readonly Dictionary<int, List<(string Name, long Score)>> scores =
			Enumerable.Range(1, 4).ToDictionary(chapter => chapter, chapter => new List<(string Name, long Score)>());

		public StandInServer(int port, string version = "1.2", string serverIp = "127.0.0.1", string secret = "YOUR_SECRET_KEY")
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			this.version = version;
			this.serverIp = serverIp;
			this.secret = secret;
		}

		public int Port { get; private set; }

		// Where each request is logged as "METHOD path"; null turns logging off.
		public TextWriter Log { get; set; } = Console.Out;

		public void Start()
		{
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Task.Run(AcceptLoop);
		}

		public void Stop() => listener.Stop();

		public void Dispose() => Stop();

		private async Task AcceptLoop()
		{
			try
			{
				while (true)
				{
					TcpClient client = await listener.AcceptTcpClientAsync();
					_ = Task.Run(() => Serve(client));
				}
			}
			catch (Exception)
			{
				// Stop() ends the loop.
			}
		}

		private void Serve(TcpClient client)
		{
			using (client)
			{
				try
				{
					client.ReceiveTimeout = 10000;
					NetworkStream stream = client.GetStream();
					string[] lines = ReadHead(stream).Split("\r\n");
					string[] first = lines[0].Split(' ');
					string target = first.Length > 1 ? first[1] : "/";
					if (string.Equals(Header(lines, "Expect"), "100-continue", StringComparison.OrdinalIgnoreCase))
					{
						stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
					}
					int.TryParse(Header(lines, "Content-Length"), out int length);
					byte[] body = new byte[Math.Max(length, 0)];
					stream.ReadExactly(body, 0, body.Length);

					// Absolute-form ("http://host/path?q") or origin-form ("/path?q").
					int scheme = target.IndexOf("://", StringComparison.Ordinal);
					if (scheme >= 0)
					{
						int slash = target.IndexOf('/', scheme + 3);
						target = slash >= 0 ? target.Substring(slash) : "/";
					}
					int question = target.IndexOf('?');
					string path = question >= 0 ? target.Substring(0, question) : target;
					Dictionary<string, string> fields = new Dictionary<string, string>();
					ParseForm(question >= 0 ? target.Substring(question + 1) : "", fields);
					string type = Header(lines, "Content-Type");
					if (type == null || type.Contains("x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
					{
						ParseForm(Encoding.UTF8.GetString(body), fields);
					}
					Log?.WriteLine(first[0] + " " + path);

					string text = Answer(path, fields, out byte[] image);
					string status = text == null && image == null ? "404 Not Found" : "200 OK";
					byte[] content = image ?? Encoding.UTF8.GetBytes(text ?? "not found");
					stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + (image != null ? "image/png" : "text/plain; charset=utf-8")
						+ "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n"));
					stream.Write(content);
				}
				catch (Exception)
				{
					// A broken or timed-out connection is simply dropped.
				}
			}
		}

		// Returns the text answer, or sets image; both null means not found.
		private string Answer(string path, Dictionary<string, string> fields, out byte[] image)
		{
			image = null;
			string lower = path.ToLowerInvariant();
			int chapter = lower.EndsWith("2.php") ? 2 : lower.EndsWith("3.php") ? 3 : 1;
			switch (lower)
			{
				case "/versioncontrol/versioncontrol.php":
					return version;
				case "/servers/serverip.php":
					return serverIp;
				case "/highscores/dmh/gethighscore.php":
				case "/highscores/dmh/gethighscore2.php":
				case "/highscores/dmh/gethighscore3.php":
					return List(chapter, fields.GetValueOrDefault("limit"));
				case "/highscores/dmh/postscore.php":
				case "/highscores/dmh/postscore2.php":
				case "/highscores/dmh/postscore3.php":
					string name = fields.GetValueOrDefault("name") ?? "";
					string sent = fields.GetValueOrDefault("chapter" + chapter + "score") ?? "";
					string hash = Convert.ToHexString(MD5.HashData(Encoding.ASCII.GetBytes(name + sent + secret))).ToLowerInvariant();
					return fields.GetValueOrDefault("hash") == hash ? Add(chapter, name, sent) : "Error: wrong hash";
				case "/highscores/scoresdmh.php":
					for (int c = 1; c <= 4; c++)
					{
						if (fields.GetValueOrDefault("name") != null && fields.GetValueOrDefault("chapter" + c + "score") != null)
						{
							return Add(c, fields["name"], fields["chapter" + c + "score"]);
						}
					}
					int.TryParse(fields.GetValueOrDefault("chapter"), out int wanted);
					return List(wanted, fields.GetValueOrDefault("limit"));
			}
			if (lower.StartsWith("/news/") && lower.EndsWith(".jpg"))
			{
				image = BlankPng;
			}
			return null;
		}

		private string Add(int chapter, string name, string sent)
		{
			if (!long.TryParse(sent, out long score))
			{
				return "Error: bad score";
			}
			lock (gate)
			{
				scores[chapter].Add((name, score));
			}
			return "done";
		}

		// The chapter's entries, best first; OrderByDescending is stable, so ties keep insertion order.
		private string List(int chapter, string limitText)
		{
			int limit = int.TryParse(limitText, out int parsed) && parsed >= 0 ? parsed : int.MaxValue;
			lock (gate)
			{
				return scores.TryGetValue(chapter, out List<(string Name, long Score)> list)
					? string.Join("\n", list.OrderByDescending(e => e.Score).Take(limit).Select(e => e.Name + " " + e.Score))
					: "";
			}
		}

		private static void ParseForm(string form, Dictionary<string, string> fields)
		{
			foreach (string pair in form.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int equals = pair.IndexOf('=');
				string key = equals >= 0 ? pair.Substring(0, equals) : pair;
				string value = equals >= 0 ? pair.Substring(equals + 1) : "";
				fields[WebUtility.UrlDecode(key)] = WebUtility.UrlDecode(value);
			}
		}

		private static string ReadHead(Stream stream)
		{
			// Byte by byte up to the blank line, so the body stays unread in the stream.
			StringBuilder head = new StringBuilder();
			int b;
			while (head.Length < 65536 && (head.Length < 4 || head.ToString(head.Length - 4, 4) != "\r\n\r\n") && (b = stream.ReadByte()) >= 0)
			{
				head.Append((char)b);
			}
			return head.ToString().TrimEnd('\r', '\n');
		}

		private static string Header(string[] lines, string name)
		{
			string line = lines.Skip(1).FirstOrDefault(l => l.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase));
			return line?.Substring(name.Length + 1).Trim();
		}
	}
}
