/*
 * What every test starts from: a clean engine, a fresh PlayerPrefs file, the game's shared state
 * at its starting values, and the log lines of the run collected. Tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Example;
using UnityEngine;
using WebServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public abstract class GameTest : IDisposable
	{
		private static readonly Dictionary<FieldInfo, object> startingValues =
			typeof(staticC).GetFields(BindingFlags.Public | BindingFlags.Static).ToDictionary(f => f, f => f.GetValue(null));

		protected readonly List<string> log = new List<string>();
		protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
		private StandInServer server;

		protected GameTest()
		{
			foreach (KeyValuePair<FieldInfo, object> field in startingValues) field.Key.SetValue(null, field.Value);
			Environment.SetEnvironmentVariable("PLAYERPREFS", prefsFile);
			Environment.SetEnvironmentVariable("http_proxy", null);
			Environment.SetEnvironmentVariable("HTTP_PROXY", null);
			Player.Output = line => log.Add(line);
			Player.Reset();
		}

		// The stand-in web server on a free loopback port, with the proxy pointed at it.
		protected StandInServer WebServer(string version = "1.2")
		{
			server = new StandInServer(0, version) { Log = null };
			server.Start();
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
			return server;
		}

		protected void Start(string scene)
		{
			Host.Start(scene);
		}

		// Runs the commands as the example takes them; a control that is not on the screen fails.
		protected void Do(params string[] commands)
		{
			foreach (string command in commands)
			{
				int before = log.Count;
				Host.Run(command);
				string missing = log.Skip(before).FirstOrDefault(l => l.StartsWith("host:"));
				Assert.True(missing == null, missing + " on " + Scene + ": " + string.Join(" | ", Texts));
			}
		}

		protected IEnumerable<string> Texts
		{
			get { return Player.Controls.Select(c => c.Text); }
		}

		protected string Scene
		{
			get { return Application.loadedLevelName; }
		}

		protected bool Logged(string line)
		{
			return log.Contains(line);
		}

		public void Dispose()
		{
			server?.Dispose();
			Environment.SetEnvironmentVariable("http_proxy", null);
			File.Delete(prefsFile);
		}
	}
}
