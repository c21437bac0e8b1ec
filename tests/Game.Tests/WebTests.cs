/*
 * Checks high-score, version-check and news screens against a StandInServer, which WebServer()
 * starts, optionally with the version text it replies with. Seed posts a score straight to the
 * server, as another player would, before a scene fetches the list. Scenes are then driven with
 * Do, and the tests read on-screen texts, staticC, PlayerPrefs and the log. The Highscores tests
 * give the score through staticC, while the Highscore tests give it through PlayerPrefs with
 * SaveScores. Stopping or disposing the server is how the failure paths are reached.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using UnityEngine;
using WebServer;
using Xunit;

namespace Game.Tests
{
	// High scores (Scores, Highscore), version and server check (VCIP) and news (urlRender) against the stand-in server.
	public class WebTests : GameTest
	{
		// A score put on the server by another player.
		private static void Seed(StandInServer server, int chapter, string name, int score)
		{
			// Seeding bypasses any proxy, so the http_proxy variable that one test points at the
			// server cannot redirect it.
			using (HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }))
			{
				// The score field is named after the chapter; for chapter 2 it is "chapter2score".
				FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string> { ["name"] = name, ["chapter" + chapter + "score"] = score.ToString() });
				// Blocks on the post and requires the server's reply to be "done" before the test
				// goes on.
				Assert.Equal("done", client.PostAsync("http://127.0.0.1:" + server.Port + "/highscores/ScoresDMH.php", form).Result.Content.ReadAsStringAsync().Result);
			}
		}

		private static void SaveScores(int chapter1, int chapter2)
		{
			PlayerPrefs.SetInt("TOTALCHAPTER1", chapter1);
			PlayerPrefs.SetInt("TOTALCHAPTER2", chapter2);
			PlayerPrefs.Save();
		}

		[Fact]
		public void ScoresShowEachChapterAndSubmitAddsTheFilteredName()
		{
			Seed(WebServer(), 2, "rival", 500);
			staticC.totalScoreChapter1 = 320;

			Start("Highscores");
			// Control 4 is the name field on this screen.
			Do("wait 0.5", "type 4 Ghost/Cat", "wait 0.1");
			// Typed into the name, E and 2 are characters: no submit, no other chapter (either saves the name).
			Do("key E", "key Alpha2", "wait 0.1");
			// The stored name is still empty, which shows that neither a submit nor a chapter
			// switch took place.
			Assert.Equal("", PlayerPrefs.GetString("PLAYERNAME"));
			Do("click Submit", "wait 0.5");

			// The submitted name is lowercased and "/" becomes "*".
			Assert.Contains("ghost*cat 320", Texts);
			Assert.Contains("^_^", Texts);
			Assert.Equal("ghost*cat", PlayerPrefs.GetString("PLAYERNAME"));
			Do("click Chapter 2", "wait 0.5");
			Assert.Contains("rival 500", Texts);
			// Chapter 2 lists the seeded score and not the one submitted for chapter 1.
			Assert.DoesNotContain("ghost*cat 320", Texts);
		}

		[Fact]
		public void ScoresRefuseLowScoresBadNamesAndAFailedFetch()
		{
			staticC.totalScoreChapter1 = 320;
			Start("Highscores");
			Do("wait 0.5", "type 4 Ghost", "wait 0.1");
			// No server is running yet, so the fetch fails and Submit is withheld.
			Assert.Contains("Error, check connection", Texts);
			Assert.DoesNotContain("Submit", Texts);

			WebServer();
			staticC.totalScoreChapter1 = 149;
			staticC.totalScoreChapter4 = 50;

			Start("Highscores");
			Do("wait 0.5", "type 4 Ghost", "wait 0.1");
			// 149 is refused for chapter 1, while chapter 4 accepts 50; the lines below show that
			// 49 is refused there.
			Assert.Contains("Score too low.", Texts);
			Assert.DoesNotContain("Submit", Texts);

			Do("click Chapter 4", "wait 0.5");
			Assert.Contains("Submit", Texts);

			staticC.totalScoreChapter4 = 49;
			Do("wait 0.1");
			Assert.Contains("Score too low.", Texts);

			staticC.totalScoreChapter4 = 50;
			// Each of these names is refused, and Submit stays hidden.
			foreach (string name in new[] { "anonymous", "my name", "G", "a   b" })
			{
				Do("type 4 " + name, "wait 0.1");
				Assert.Contains("Choose a name.", Texts);
				Assert.DoesNotContain("Submit", Texts);
			}
		}

		[Fact]
		public void OlderHighScoresPostWithTheHash()
		{
			Seed(WebServer(), 1, "rival", 500);
			SaveScores(320, 0);

			Start("Highscore");
			Do("wait 0.5", "type 6 Ghost Cat", "click Submit", "wait 0.5");

			// The list ranks the seeded 500 above the submitted 320.
			Assert.Contains("rival 500\nghost cat 320", Texts);
			Assert.Contains("DMH Chapter 1 Scores", Texts);
			Assert.Equal("ghost cat", PlayerPrefs.GetString("PLAYERNAME"));
			// A second submit right away is refused.
			Do("click Submit", "wait 0.1");
			Assert.Contains("Recently submitted score!", Texts);
		}

		[Fact]
		public void OlderHighScoresRefuseWrongHashLowScoreAndNoName()
		{
			using StandInServer server = new StandInServer(0, secret: "another secret") { Log = null };
			server.Start();
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
			Seed(server, 1, "rival", 500);
			SaveScores(320, 1);

			Start("Highscore");
			Do("wait 0.5", "click Submit", "wait 0.1");
			Assert.Contains("Choose name before submitting score", Texts);

			Do("type 6 Ghost", "click Submit", "wait 0.5");
			// The post with the mismatched hash fails, but the list can still be fetched and shows
			// the seeded score.
			Assert.Contains("Error, check connection", Texts);
			Do("click Chapter 1", "wait 0.5");
			Assert.Contains("rival 500", Texts);

			// A saved chapter 2 score of 1 is refused before anything is posted.
			Do("click Chapter 2", "wait 0.5", "click Submit", "wait 0.1");
			Assert.Contains("Score too low to submit", Texts);
		}

		[Fact]
		public void VersionCheckPassesAndLoadsPlayerSetup()
		{
			WebServer();

			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("de-DE"); // the reply "1.2" is read the same on a German device
			try
			{
				Start("VCIP");
				Do("wait 2");
				Assert.Contains("Version okay!", Texts);
				Do("wait 3");
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}

			Assert.Equal("PlayerSetup", Scene);
			// The reply "1.2" is stored as the remote version, and the game goes online in
			// PlayerSetup.
			Assert.Equal(1.2f, staticC.remoteVersion);
			Assert.Equal("127.0.0.1", staticC.serverIP);
			Assert.False(staticC.playOffline);
		}

		[Fact]
		public void VersionCheckStopsOnNewerVersionAndOffersRetryOnFailure()
		{
			using (WebServer("1.3"))
			{
				Start("VCIP");
				Do("wait 5");
			}
			Assert.Equal("VCIP", Scene);
			// A reply of "1.3" stops on the update message, and no Retry is offered.
			Assert.Contains("Old version, please update.", Texts);
			Assert.DoesNotContain("Retry", Texts);

			using (WebServer("1.x"))
			{
				Start("VCIP");
				Do("wait 1.5");
			}
			// An unparsable reply and an empty reply both count as a failed check.
			Assert.Contains("Version check failed.", Texts);
			using (WebServer(""))
			{
				Start("VCIP");
				Do("wait 1.5");
			}
			Assert.Contains("Version check failed.", Texts);
			Assert.DoesNotContain("Play Offline", Texts);

			// The server is gone now: the retry cannot reach it.
			Do("click Retry", "wait 3.5");
			// The failed request is logged with an "Error: " prefix.
			Assert.Contains(log, l => l.StartsWith("log: Error: "));
			Assert.Contains("Version check failed.", Texts);
			Do("click Play Offline");

			Assert.True(staticC.playOffline);
			Assert.Equal("PlayerSetup", Scene);
		}

		[Fact]
		public void NewsImageLoadsOnTheMenu()
		{
			WebServer();

			Start("Menu");
			Do("wait 0.5");

			// With the default language the UK news image is fetched, and a 1x1 texture is logged.
			Assert.True(staticC.newsUK);
			Assert.True(Logged("image: textureuk 1x1"));
		}

		[Fact]
		public void NewsFollowsTheLanguageAndNeedsTheServer()
		{
			StandInServer server = WebServer();
			StringWriter requests = new StringWriter();
			// The request log shows which news image the menu asks for.
			server.Log = requests;
			staticC.language = "jp";

			Start("Menu");
			Do("wait 0.5");
			Assert.True(staticC.newsJP);
			Assert.False(staticC.newsUK);
			Assert.Contains("GET /news/newsDMHjp.jpg", requests.ToString());
			Assert.True(Logged("image: texturejp 1x1"));

			server.Dispose();
			staticC.language = "uk";
			Start("Menu");
			Do("wait 0.5");
			// Without the server the UK news flag stays false and no texture is logged.
			Assert.False(staticC.newsUK);
			Assert.DoesNotContain(log, l => l.StartsWith("image: textureuk"));
		}
	}
}
