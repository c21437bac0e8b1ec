/*
 * Copies saved progress and settings from PlayerPrefs into the shared staticC fields when the
 * scene starts. Missing integer keys read as 0 and missing string keys read as empty. Because of
 * that, empty invert settings fall back to "No" and an empty player name falls back to
 * "anonymous".
 */
using UnityEngine;
using System;

[System.Serializable]
public class InitialLoading : MonoBehaviour {
	void Start ()
	{
		//load playerprefers
		staticC.totalScoreChapter1 = PlayerPrefs.GetInt("TOTALCHAPTER1");		
		staticC.eventCounterChapter1 = PlayerPrefs.GetInt("EVENTSCHAPTER1");
		
		staticC.eventCounterChapter2 = PlayerPrefs.GetInt("EVENTSCHAPTER2");		
		staticC.totalScoreChapter2 = PlayerPrefs.GetInt("TOTALCHAPTER2");
		
		staticC.eventCounterChapter3 = PlayerPrefs.GetInt("EVENTSCHAPTER3");		
		staticC.totalScoreChapter3 = PlayerPrefs.GetInt("TOTALCHAPTER3");
		
		staticC.eventCounterChapter4 = PlayerPrefs.GetInt("EVENTSCHAPTER4");		
		staticC.totalScoreChapter4 = PlayerPrefs.GetInt("TOTALCHAPTER4");
		
		// A chapter 4 total of 10000 or more is reset to 0 in memory only; the stored PlayerPrefs
		// value is left unchanged.
		if(staticC.totalScoreChapter4 >= 10000)
		staticC.totalScoreChapter4 = 0;
		
		staticC.overallScore = PlayerPrefs.GetInt("OVERALLSCORE");
		staticC.photosTaken = PlayerPrefs.GetInt("PHOTOSTAKEN");
		
		staticC.invertx  = PlayerPrefs.GetString("INVERTX");
		if(staticC.invertx == null || staticC.invertx == String.Empty)
			staticC.invertx  = "No";
		staticC.inverty  = PlayerPrefs.GetString("INVERTY");
		if(staticC.inverty == null || staticC.inverty == String.Empty)
			staticC.inverty = "No";
		staticC.playerName = PlayerPrefs.GetString("PLAYERNAME");
		if(staticC.playerName == null || staticC.playerName == String.Empty)
			staticC.playerName = "anonymous";
		// Longer names are cut to their first 11 characters, so a 14-character name keeps
		// characters 0 to 10.
		if(staticC.playerName.Length > 11)
			staticC.playerName = staticC.playerName.Substring(0, 11);
	}
}
