/*
 * The menu scenes are driven by clicks on button text or list index, by key presses and by waits.
 * They are checked through the drawn texts, the loaded scene, log lines and PlayerPrefs.
 * Background music is followed by its tag across scene loads, and an object's visibility by the
 * "active:" log lines since the last load. Chapter selection and chapter finish screens are set up
 * by writing staticC score and event fields before Start. They are then checked for the derived
 * score, the stars and the saved keys.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The start and the menus: language, main menu and back button, options, chapters, instructions, preview, chapter finish.
	public class MenuTests : GameTest
	{
		/// <summary>
		/// The log line for one button press sound; tests count it to see which presses play it.
		/// </summary>
		private const string ButtonSound = "audio: buttonSound(Clone) plays buttonSound";

		// The last frame's arrow of the back button, as a click command.
		private static string Arrow
		{
			// Matches the control whose style ends in ".arrowL". If none matches, the command
			// becomes "click -1".
			get { return "click " + Player.Controls.ToList().FindIndex(c => c.Style.EndsWith(".arrowL")); }
		}

		// Whether the object is on, from the log since the last level load (placeholders start off).
		private bool Lit(string name)
		{
			// If there is no load line, the index is -1 and Skip(-1) reads the whole log.
			int load = log.FindLastIndex(l => l.StartsWith("load: "));
			// The trailing space keeps "star1" from matching "star10". The last on or off line
			// decides: "star1 on" followed by "star1 off" gives false, and no line at all gives
			// false.
			return log.Skip(load).LastOrDefault(l => l.StartsWith("active: " + name + " ")) == "active: " + name + " on";
		}

		private static GameObject[] Music
		{
			get { return GameObject.FindGameObjectsWithTag("BackgroundMusic"); }
		}

		[Fact]
		public void FlagSetsTheLanguageAndStartsTheMenu()
		{
			// WebServer() runs before the scene and points http_proxy at itself for the scene's
			// web requests.
			WebServer();
			Start("LanguageSelect");
			Assert.Empty(Texts);

			// Control index 2 is the flag that sets the language to "gr".
			Do("wait 1", "click 2");

			Assert.Equal("gr", staticC.language);
			Assert.Equal("Startup3", Scene);
			Assert.True(Logged(ButtonSound));
			// Menu loads about 3.1 s after the flag, and its German buttons show 2.1 s after that.
			Do("wait 3.1");
			Assert.Equal("Menu", Scene);
			Do("wait 2.1");
			Assert.Equal(new[] { "Spielen", "Einstellungen", "Fan-Kunst", "Punkte" }, Texts);
		}

		[Fact]
		public void MainMenuButtonsOpenTheirScreensUnderOneMusic()
		{
			WebServer();
			Start("Menu");
			GameObject music = Assert.Single(Music);
			// The menu buttons appear between 1.9 and 2.0 s after load.
			Do("wait 1.9");
			Assert.Empty(Texts);
			Do("wait 0.1");
			Assert.Equal(new[] { "Play", "Options", "Fan Art", "Scores" }, Texts);

			Do("click Fan Art");
			Assert.True(Logged("url: http://www.studio.example/fanart/dmh.php"));
			// Fan Art opens its page without playing the button sound.
			Assert.False(Logged(ButtonSound));

			Do("click Options");
			Assert.Equal("Options", Scene);
			// Q after 2.1 s leaves Options for the menu, as the back arrow does, so Scores can be
			// clicked next.
			Do("wait 2.1", "key Q", "wait 2.1", "click Scores");
			Assert.Equal("Highscores", Scene);
			Do("wait 2.1");
			Do(Arrow, "wait 2.1", "click Play");
			Assert.Equal("ChapterSelection", Scene);
			// There are five sounds, one for each scene-changing press: Options, Q, Scores, the
			// arrow and Play.
			Assert.Equal(5, log.Count(l => l == ButtonSound));
			// The same music object survives four scene loads and is started only once.
			Assert.Same(music, Assert.Single(Music));
			Assert.Single(log, l => l.StartsWith("audio: BackgroundMusic"));

			Do("key Escape");
			// Escape on chapter selection quits the application.
			Assert.True(Player.Quitting);
		}

		[Fact]
		public void BackButtonWaitsAndLeavesAnOpenOptionsPageAlone()
		{
			Start("Options");
			// Q within the first 2 s is ignored, and so is Q while the Controls page is open. The
			// arrow still leaves Options.
			Do("key Q", "wait 2", "click Controls", "key Q");
			Assert.Equal("Options", Scene);
			Do(Arrow);
			Assert.Equal("Menu", Scene);

			// Off the full version, the preview's button starts the preview again; Escape quits at once.
			Start("Preview");
			Do("wait 2", "key E");
			Assert.Equal("Preview", Scene);
			// Off the full version, E in Preview loads Preview a second time.
			Assert.Equal(2, log.Count(l => l == "load: Preview"));
			Do("key Escape");
			Assert.True(Player.Quitting);
		}

		[Fact]
		public void OptionsPagesChangeAndKeepTheSettings()
		{
			Start("Options");
			Options options = GameObject.Find("Options").GetComponent<Options>();
			Assert.Same(options.ukFont, options.skinArray[0].font);
			// The second Y click, 0.1 s after the first, switches Y back to No. X stays at Yes.
			Do("wait 1", "click Controls", "click Invert X Axis:No", "click Invert Y Axis:No", "wait 0.1", "click Invert Y Axis:Yes", "wait 0.1");
			Assert.Contains("Invert X Axis:Yes", Texts);
			Assert.Contains("Invert Y Axis:No", Texts);
			Assert.Equal("Yes", PlayerPrefs.GetString("INVERTX"));
			Assert.Equal("No", PlayerPrefs.GetString("INVERTY"));

			// Index 5 on the language page is Japanese, and the skin's font switches to jpFont.
			Do("click Language", "click 5", "wait 0.1");
			Assert.Equal("jp", staticC.language);
			Assert.Equal(new[] { "操作", "言語", "グラフィック", "クレジット" }, Texts.Take(4));
			Assert.Same(options.jpFont, options.skinArray[0].font);

			Do("click グラフィック", "click ロー");
			Assert.Equal("Low", staticC.quality);
			Assert.Equal(0, QualitySettings.GetQualityLevel());
			Do("click ハイ");
			// ハイ raises the quality level to 2.
			Assert.Equal(2, QualitySettings.GetQualityLevel());

			Do("click クレジット", "click www.studio.example");
			Assert.True(Logged("url: http://www.studio.example"));

			Do("wait 1");
			Do(Arrow, "wait 0.1");
			// The inversion settings still hold after another scene loads.
			Start("LanguageSelect");
			Assert.Equal("Yes", staticC.invertx);
			Assert.Equal("No", staticC.inverty);
		}

		[Fact]
		public void ChapterSelectShowsEachChapterAndPlays()
		{
			staticC.totalScoreChapter1 = 250;
			staticC.eventCounterChapter1 = 12;
			staticC.totalScoreChapter4 = 400;
			staticC.eventCounterChapter4 = 11;
			Start("ChapterSelection");
			Do("wait 1");
			// With a chapter 4 total set, the page opens on chapter 4. It shows 11 of 11 events
			// and all three stars, and writes both values to PlayerPrefs.
			Assert.Contains("Events: 11/11", Texts);
			Assert.Contains("Score: 400", Texts);
			Assert.True(Lit("star1") && Lit("star2") && Lit("star3"));
			Assert.Equal(400, PlayerPrefs.GetInt("TOTALCHAPTER4"));
			Assert.Equal(11, PlayerPrefs.GetInt("EVENTSCHAPTER4"));

			Do("click Chapter 2");
			// Without the full version, chapter 2 offers the full version button instead of Play.
			Assert.Contains("Full\nVersion", Texts);
			Assert.DoesNotContain("Play", Texts);
			Do("click Chapter 1");
			Assert.Contains("Events: 12/16", Texts);
			Assert.Contains("Score: 250", Texts);
			// A score of 250 with 12 of 16 events lights two stars.
			Assert.True(Lit("star1") && Lit("star2"));
			Assert.False(Lit("star3"));
			Do("click Play");
			Assert.Equal("Instructions", Scene);
			Assert.True(Logged(ButtonSound));

			Start("ChapterSelection");
			Do("wait 1", "click Play");
			// A fresh load opens on chapter 4 again, and its Play leads to MultiplayerIntro.
			Assert.Equal("MultiplayerIntro", Scene);
		}

		[Fact]
		public void ChaptersTwoAndThreeNeedTheFullVersion()
		{
			Start("ChapterSelection");
			// "\\n" writes the line break as backslash and n inside the command text. None of
			// these clicks leaves the scene.
			Do("wait 1", "click Chapter 2", "click Full\\nVersion", "click Chapter 3", "click Full\\nVersion");
			Assert.Equal("ChapterSelection", Scene);
			Assert.DoesNotContain("Play", Texts);

			// fullVersion is read when Play is pressed, without a reload; chapter 3, the last one
			// picked, starts.
			staticC.fullVersion = true;
			Do("wait 0.1", "click Play");
			Assert.Equal("Chapter3 startup", Scene);
			Start("ChapterSelection");
			Do("wait 1", "click Chapter 2", "click Play");
			Assert.Equal("Chapter2", Scene);
		}

		[Fact]
		public void ChapterFourTotalIsCappedAndAtMostOneKeepsTheFirstPage()
		{
			staticC.totalScoreChapter4 = 12000;
			Start("ChapterSelection");
			Do("wait 1");
			// A total of 12000 is shown and saved as 9999.
			Assert.Contains("Score: 9999", Texts);
			Assert.Equal(9999, PlayerPrefs.GetInt("TOTALCHAPTER4"));

			staticC.totalScoreChapter4 = 1;
			Start("ChapterSelection");
			Do("wait 1");
			// A total of 1 leaves the page on chapter 1, showing 0 of 16 events and a score of 0.
			Assert.Contains("Events: 0/16", Texts);
			Assert.Contains("Score: 0", Texts);
		}

		[Fact]
		public void InstructionsSpeechLeadsToChapterOne()
		{
			Start("Instructions");
			Assert.Single(Music);
			Do("wait 2");
			// After 2 s only the first instruction line is shown.
			Assert.Equal(new[] { "Hello, my name is DiS, and now i will tell you the basic game instructions and controls." }, Texts);
			Do("wait 0.5", "click 1");
			Assert.Contains("Left Touch Pad: Move\nRight Touch: Look\nDouble touch Right Pad: Run", Texts);
			Do("wait 1", "key E");
			Assert.Contains("Options menu contains X and Y inversion, graphics, credits and language selection", Texts);
			Do("wait 1", "key E");
			Assert.Contains("Follow the story by finding '?  ?  ?' in the game.", Texts);
			Do("wait 1", "key E");
			// The last E plays the sting, Chapter1 loads 2 s later, and the menu music is gone.
			Assert.True(Logged("audio: Instructions plays stingS"));
			Do("wait 2");
			Assert.Equal("Chapter1", Scene);
			Assert.Empty(Music);
		}

		[Fact]
		public void SkipNeedsAChapterOneScoreAboveTen()
		{
			staticC.totalScoreChapter1 = 10;
			Start("Instructions");
			Do("wait 2.5");
			// A chapter 1 total of 10 shows no Skip button; 11 shows it.
			Assert.DoesNotContain("Skip >>", Texts);

			staticC.totalScoreChapter1 = 11;
			Start("Instructions");
			Do("wait 2.5", "click Skip >>");
			Assert.Equal("Chapter1", Scene);
		}

		[Fact]
		public void PreviewShowsEachHeadThenChapterSelection()
		{
			Start("Preview");
			Assert.Contains("Continue the story\nin the full version!", Texts);
			Do("wait 1.5");
			Assert.True(Lit("Head0"));
			Do("wait 1.5");
			// Each head replaces the one before it every 1.5 s. After the third, chapter selection
			// loads.
			Assert.True(Lit("Head1") && !Lit("Head0"));
			Do("wait 1.5");
			Assert.True(Lit("Head2") && !Lit("Head1"));
			Assert.Equal("Preview", Scene);
			Do("wait 1.5");
			Assert.Equal("ChapterSelection", Scene);
			Assert.True(Logged(ButtonSound));
		}

		[Fact]
		public void ChapterFinishSavesTheScoreAndChapterSelectShowsIt()
		{
			staticC.timer = 500;
			staticC.bonusPoints = 21;
			staticC.eventCounter = 16;
			Start("Chapter1Finish");
			Do("wait 1");
			// A time of 500, a bonus of 21 and 16 events give a score of 236 and two stars.
			Assert.Equal(new[] { "Chapter 1", "Completed!", "Events: 16/16", "Time: 500", "Bonus: 21", "Score: 236" }, Texts);
			Assert.True(Lit("star1") && Lit("star2"));
			Assert.False(Lit("star3"));
			Assert.Equal(236, PlayerPrefs.GetInt("TOTALCHAPTER1"));
			Assert.Equal(16, PlayerPrefs.GetInt("EVENTSCHAPTER1"));
			// The overall score starts at 0 here, so it equals this chapter's score.
			Assert.Equal(236, PlayerPrefs.GetInt("OVERALLSCORE"));

			Do("wait 1", "key E", "wait 1.1");
			Assert.Equal("ChapterSelection", Scene);
			Assert.Contains("Score: 236", Texts);
			Assert.Contains("Events: 16/16", Texts);
		}

		[Fact]
		public void ChapterFinishKeepsTheBestAndCapsTheScore()
		{
			// A worse run keeps the saved best; the overall score still adds it.
			staticC.totalScoreChapter2 = 300;
			staticC.eventCounterChapter2 = 16;
			staticC.overallScore = 1000;
			staticC.timer = 100;
			staticC.eventCounter = 5;
			Start("Chapter2Finish");
			Do("wait 1");
			Assert.Contains("Score: 65", Texts);
			Assert.Equal(300, staticC.totalScoreChapter2);
			// The run's 65 is below the best of 300, so the saved key stays unwritten and the
			// in-memory best is unchanged.
			Assert.Equal(0, PlayerPrefs.GetInt("TOTALCHAPTER2"));
			Assert.Equal(1065, PlayerPrefs.GetInt("OVERALLSCORE"));
			Assert.True(Lit("star3"));

			// The time stops at 999 and the score at 999.
			staticC.timer = 5000;
			staticC.bonusPoints = 2000;
			staticC.eventCounter = 20;
			Start("Chapter3Finish");
			Do("wait 1");
			// A timer of 5000 is shown as 999. The events denominator follows the count, giving
			// 20/20.
			Assert.Contains("Time: 999", Texts);
			Assert.Contains("Events: 20/20", Texts);
			Assert.Contains("Score: 999", Texts);
			Assert.Equal(999, PlayerPrefs.GetInt("TOTALCHAPTER3"));
			Assert.Equal(20, PlayerPrefs.GetInt("EVENTSCHAPTER3"));
			Assert.True(Lit("star3"));
		}
	}
}
