// A plain stand-in for the studio's web endpoints (a game's server), not the real server.
using System;
using System.Threading;

namespace WebServer
{
	public static class Program
	{
		// Usage: WebServer [port] [--version V] [--server-ip A] [--secret S]
		public static void Main(string[] args)
		{
			int port = args.Length > 0 && int.TryParse(args[0], out int given) ? given : 8080;
			StandInServer server = new StandInServer(port, Option(args, "--version", "1.2"),
				Option(args, "--server-ip", "127.0.0.1"), Option(args, "--secret", "YOUR_SECRET_KEY"));
			server.Start();
			Console.WriteLine("stand-in web server on 127.0.0.1:" + server.Port);
			Console.CancelKeyPress += (sender, e) =>
			{
				server.Dispose();
				Environment.Exit(0);
			};
			Thread.Sleep(Timeout.Infinite);
		}

		private static string Option(string[] args, string name, string fallback)
		{
			int index = Array.IndexOf(args, name);
			return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback;
		}
	}
}
