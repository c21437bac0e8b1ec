/*
 * The start: does the host's part of the game. It builds the first scene (LanguageSelect unless
 * another is named), then reads one command a line, runs it and prints the scene's name and the
 * controls of the last frame. Commands: wait S, click N|TEXT, type N TEXT, key K, axis NAME V,
 * enter NAME, exit NAME, quit. PlayerPrefs are saved on exit.
 */
using System;
using UnityEngine;

namespace Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Host.Start(args.Length > 0 ? string.Join(" ", args) : "LanguageSelect");
			Host.Print();
			string line;
			while (!Player.Quitting && (line = Console.ReadLine()) != null)
			{
				if (!Host.Run(line)) break;
				Host.Print();
			}
			PlayerPrefs.Save();
			return 0;
		}
	}
}
