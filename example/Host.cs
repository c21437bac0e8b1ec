/*
 * The host's commands, shared by the example program and the tests: each runs as a player would
 * give it (a click, a key, typed text, a trigger contact), then the frame it acts in.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Example
{
	public static class Host
	{
		public static void Start(string scene)
		{
			Player.BuildScene = Scenes.Builder;
			Player.Reset();
			Player.Begin(scene);
			Player.Frame();
		}

		public static void Print()
		{
			Console.WriteLine("scene: " + Application.loadedLevelName);
			for (int i = 0; i < Player.Controls.Count; i++) Console.WriteLine("[" + i + "] " + Player.Controls[i]);
		}

		// False when the command ends the run.
		public static bool Run(string line)
		{
			string[] words = line.Trim().Split(' ', 2);
			string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
			switch (words[0])
			{
				case "":
					return true;
				case "quit":
					return false;
				case "wait":
					Player.Run(float.Parse(rest, CultureInfo.InvariantCulture));
					return true;
				case "click":
					Control button = Find(rest, "Button");
					if (button != null) Player.Click(button);
					break;
				case "type":
					string[] parts = rest.Split(' ', 2);
					Control field = Find(parts[0], "TextField");
					if (field != null) Player.Type(field, parts.Length > 1 ? parts[1] : string.Empty);
					break;
				case "key":
					if (Enum.TryParse(rest, out KeyCode key)) Player.Press(key);
					else Player.Output("host: no key " + rest);
					break;
				case "axis":
					string[] axis = rest.Split(' ');
					Player.Axis(axis[0], float.Parse(axis[1], CultureInfo.InvariantCulture));
					break;
				case "enter":
				case "exit":
					if (!Player.Contact(rest, words[0] == "enter")) Player.Output("host: no trigger named " + rest);
					break;
				default:
					Console.WriteLine("commands: wait S, click N|TEXT, type N TEXT, key K, axis NAME V, enter NAME, exit NAME, quit");
					return true;
			}
			Player.Frame();
			return true;
		}

		// The control of that kind with that index, or the first with that text.
		private static Control Find(string which, string kind)
		{
			if (int.TryParse(which, out int index) && index >= 0 && index < Player.Controls.Count && Player.Controls[index].Kind == kind)
				return Player.Controls[index];
			foreach (Control c in Player.Controls)
				if (c.Kind == kind && c.Text.Replace("\n", "\\n") == which) return c;
			Player.Output("host: no " + kind + " " + which);
			return null;
		}
	}
}
