/*
 * Drives a multiplayer map through scripted input, then checks the on-screen controls, staticC
 * statics, PlayerPrefs and the log. Each test first calls IntoMap to reach the map offline. It
 * then issues Do commands, whose waits let timed throttles and menu delays run out. Index turns a
 * control's kind and style suffix into its position in Player.Controls, which "click" and "type"
 * commands take as their target. A result of -1 means no such control is shown, so assertions on
 * -1 check whether a button is on screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Chat, emotes, events, the pause menu's pages and quit through NetworkOptionsPause's OnGUI in a multiplayer map.
	public class NetworkPauseTests : GameTest
	{
		private int Index(string kind, string style)
		{
			// FindIndex returns the first control that matches, or -1 when none does; the style is
			// matched by its ending only.
			return Player.Controls.ToList().FindIndex(c => c.Kind == kind && c.Style.EndsWith(style));
		}

		private void IntoMap()
		{
			// Both statics are set before Start so they are in place when the Lobby scene runs;
			// the 3-second wait lets it move on to Chapter 1.
			staticC.playOffline = true;
			staticC.playerName = "Bob";
			Start("Lobby");
			Do("wait 3");
			Assert.Equal("Chapter 1", Scene);
		}

		[Fact]
		public void ChatIsFilteredShownAndThrottled()
		{
			IntoMap();
			Assert.Contains("Bob entered Sui's mind!", Texts);

			Do("click " + Index("Button", ".chat"));
			Do("type " + Index("TextField", "custom17") + " Hello SHIT");
			// Typed into the chat, P and E are letters: no pause, no other event.
			Do("key P", "key E", "wait 0.1");
			// A pauseSpeed of 1 means the game kept running; the quit test shows it drops to 0
			// while paused.
			Assert.Equal(1, staticC.pauseSpeed);
			Assert.NotEqual(-1, Index("Button", ".event1"));
			Do("click Send", "wait 0.1");

			// The message comes back lowercased, with the filtered word replaced, both as it is
			// and with "..." appended.
			Assert.Contains("hello poo", Texts);
			Assert.Contains("hello poo...", Texts);

			Do("type " + Index("TextField", "custom17") + " 0123456789012345678901234567890123456789");
			// A 40-digit input shows only its first 30 characters, so the field stops at 30.
			Assert.Contains("012345678901234567890123456789", Texts);
			Do("click Send", "wait 0.1");
			// This second send comes only a fraction of a second after the first, so it is held
			// back and just one custom11 control exists.
			Assert.Single(Player.Controls, c => c.Style.EndsWith("custom11"));

			Do("wait 3", "click Send", "wait 0.1");
			// After 3 more seconds the same send goes through and a second custom11 control
			// appears.
			Assert.Equal(2, Player.Controls.Count(c => c.Style.EndsWith("custom11")));
		}

		[Fact]
		public void EmoteCanBeSentOnceEverySixSeconds()
		{
			IntoMap();

			Do("click " + Index("Button", ".ghost2"), "click Scared", "wait 0.1");

			Assert.True(Logged("audio: chatSound1 plays"));
			// Once an emote is sent the custom26 button stays hidden, even after ghost1 is clicked
			// again within the six seconds.
			Assert.Equal(-1, Index("Button", "custom26"));
			Do("click " + Index("Button", ".ghost1"), "wait 0.1");
			Assert.Equal(-1, Index("Button", "custom26"));
			Do("wait 6", "click " + Index("Button", ".ghost1"), "wait 0.1");
			Assert.NotEqual(-1, Index("Button", "custom26"));
		}

		[Fact]
		public void PauseMenuPagesSetControlsLanguageAndGraphicsAndShowTheScore()
		{
			IntoMap();
			// The score is set after entering the map so the pause menu reads it as "Score: 7".
			staticC.totalScoreChapter4 = 7;
			Camera camera = GameObject.Find("Player(Clone)Mine").GetComponent<NetworkPlayers>().cameraObj.camera;
			Do("key P", "wait 0.2");
			// The first three texts on screen are skipped; the menu entries follow them in this
			// order.
			Assert.Equal(new[] { "Quit X", "Controls", "Language", "Graphics", "Credits", "Score: 7" }, Texts.Skip(3));

			Do("click Controls", "click Invert Y Axis:No", "wait 0.1");
			Assert.Equal("Yes", PlayerPrefs.GetString("INVERTY"));
			Assert.Contains("Invert Y Axis:Yes", Texts);
			// The open page's button is drawn with the highlighted style.
			Assert.EndsWith("customSkinHighlighted.button", Player.Controls.First(c => c.Text == "Controls").Style);

			Do("click Language", "wait 0.1");
			Do("click " + Index("Button", "customSkinfr.button"), "wait 0.1");
			Assert.Equal("fr", staticC.language);
			// Choosing fr relabels every menu entry, and the score line stays the same.
			Assert.Equal(new[] { "sortie X", "contrôles", "Langue", "Graphique", "crédits", "Score: 7" }, Texts.Skip(3).Take(6));

			Do("click Graphique", "click faible");
			Assert.True(Logged("active: lowOBJ on") && Logged("active: highOBJ off") && Logged("active: rain off"));
			Assert.Equal(0, QualitySettings.GetQualityLevel());
			// Low quality gives quality level 0 and a far clip plane of 12; high gives level 2 and
			// 22.
			Assert.Equal(12, camera.farClipPlane);
			Do("click haut");
			Assert.Equal("High", staticC.quality);
			Assert.Equal(2, QualitySettings.GetQualityLevel());
			Assert.Equal(22, camera.farClipPlane);

			Do("wait 0.2", "click crédits", "wait 0.2", "click www.gamestudio.example");
			Assert.True(Logged("url: http://www.gamestudio.example"));
		}

		[Fact]
		public void EventsButtonOrKeySwitchesTheEventToDeploy()
		{
			IntoMap();
			Assert.NotEqual(-1, Index("Button", ".event1"));

			// E swaps the shown event button from event1 to event0, and X then deploys event 0,
			// which plays both the zone0 and the mannequin0 sounds.
			Do("key E", "wait 0.1");
			Assert.NotEqual(-1, Index("Button", ".event0"));
			Do("key X");
			Assert.True(Logged("audio: zone0(Clone) plays zone0") && Logged("audio: mannequin0(Clone) plays mannequin0"));

			// Clicking the event button swaps back, so X now deploys event 1.
			Do("click " + Index("Button", ".event0"), "wait 0.1", "key X");
			Assert.NotEqual(-1, Index("Button", ".event1"));
			Assert.True(Logged("audio: zone1(Clone) plays zone1"));
		}

		[Fact]
		public void PauseMenuQuitSavesLeavesAndDisconnects()
		{
			IntoMap();
			staticC.totalScoreChapter4 = 12345;
			staticC.eventCounterChapter4 = 3;
			staticC.remoteVersion = 1.2f;

			Do("key P", "wait 0.1");
			Assert.Equal(0, staticC.pauseSpeed);
			Assert.Contains("Quit X", Texts);
			// P toggles the pause; the 0.2-second wait comes before each following press.
			Do("wait 0.2", "key P", "wait 0.1");
			Assert.Equal(1, staticC.pauseSpeed);
			Assert.DoesNotContain("Quit X", Texts);

			Do("wait 0.2", "key P", "wait 0.2", "click Quit X");
			// The saved total is 9999, not the 12345 set above, while the event count is stored as
			// it is.
			Assert.Equal(9999, PlayerPrefs.GetInt("TOTALCHAPTER4"));
			Assert.Equal(3, PlayerPrefs.GetInt("EVENTSCHAPTER4"));
			Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
			Assert.Equal("ChapterSelection", Scene);

			// Back in the lobby, the player is not sent straight into the old map.
			Do("wait 1.1", "click Play", "wait 0.5", "click Skip >>", "wait 0.1", "type 0 Bob", "wait 0.1", "click Play", "wait 2");
			Assert.Equal("Lobby", Scene);
		}
	}
}
