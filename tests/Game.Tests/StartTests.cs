/*
 * Writes progress and settings to PlayerPrefs, starts LanguageSelect, and checks which of them
 * staticC restores; a second test checks the defaults used when nothing is stored.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The first start restores saved progress (InitialLoading on LanguageSelect).
	public class StartTests : GameTest
	{
		[Fact]
		public void FirstStartRestoresSavedProgress()
		{
			PlayerPrefs.SetInt("TOTALCHAPTER1", 250);
			PlayerPrefs.SetInt("EVENTSCHAPTER1", 12);
			PlayerPrefs.SetInt("TOTALCHAPTER2", 190);
			PlayerPrefs.SetInt("EVENTSCHAPTER3", 20);
			PlayerPrefs.SetInt("TOTALCHAPTER4", 12000);
			PlayerPrefs.SetInt("EVENTSCHAPTER4", 7);
			PlayerPrefs.SetInt("OVERALLSCORE", 900);
			PlayerPrefs.SetInt("PHOTOSTAKEN", 4);
			PlayerPrefs.SetString("INVERTX", "Yes");
			PlayerPrefs.SetString("INVERTY", "No");
			PlayerPrefs.SetString("PLAYERNAME", "abcdefghijklmn");
			PlayerPrefs.Save();

			Start("LanguageSelect");

			Assert.Equal(250, staticC.totalScoreChapter1);
			Assert.Equal(12, staticC.eventCounterChapter1);
			Assert.Equal(190, staticC.totalScoreChapter2);
			Assert.Equal(20, staticC.eventCounterChapter3);
			// The 12000 saved for chapter 4 comes back as 0, while that chapter's event count of 7
			// is kept.
			Assert.Equal(0, staticC.totalScoreChapter4);
			Assert.Equal(7, staticC.eventCounterChapter4);
			Assert.Equal(900, staticC.overallScore);
			Assert.Equal(4, staticC.photosTaken);
			Assert.Equal("Yes", staticC.invertx);
			Assert.Equal("No", staticC.inverty);
			// The 14-letter saved name comes back as its first 11 letters.
			Assert.Equal("abcdefghijk", staticC.playerName);
		}

		[Fact]
		public void NothingSavedFallsBackToDefaults()
		{
			// The statics are cleared first, so the asserted defaults must come from the load and
			// not from values left behind by an earlier test.
			staticC.invertx = staticC.inverty = staticC.playerName = null;

			Start("LanguageSelect");

			Assert.Equal("No", staticC.invertx);
			Assert.Equal("No", staticC.inverty);
			Assert.Equal("anonymous", staticC.playerName);
		}
	}
}
