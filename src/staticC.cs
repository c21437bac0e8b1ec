/*
 * The game's shared state, read and written by the scripts of every scene. The starting values
 * are the ones the scripts expect before InitialLoading and the menus fill them in.
 */
using System;

public static class staticC
{
	public static string language = "uk";
	public static string invertx = "No";
	public static string inverty = "No";
	public static string playerName = "anonymous";
	public static string quality = String.Empty;
	public static string shadows = String.Empty;
	public static string map = "Chapter 1";
	public static string serverIP = String.Empty;

	public static int character = 1;
	public static int timer;
	public static int bonusPoints;
	public static int eventCounter;
	public static int chalkStory;
	public static int overallScore;
	public static int photosTaken;
	public static int totalScoreChapter1;
	public static int totalScoreChapter2;
	public static int totalScoreChapter3;
	public static int totalScoreChapter4;
	public static int eventCounterChapter1;
	public static int eventCounterChapter2;
	public static int eventCounterChapter3;
	public static int eventCounterChapter4;

	public static float pauseSpeed = 1f;
	public static float remoteVersion = 0;
	public static float thisVersion = 1.2f;

	public static bool fullVersion = false;
	public static bool isDeveloper = false;
	public static bool playOffline;
	public static bool canLock;
	public static bool subC1;
	public static bool subC2;
	public static bool subC3;
	public static bool subC4;
	public static bool newsUK;
	public static bool newsJP;
	public static bool newsGR;
	public static bool newsFR;
	public static bool newsIT;
}
