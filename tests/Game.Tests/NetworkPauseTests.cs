using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Chat, emotes and quit through NetworkOptionsPause's OnGUI in a multiplayer map.
	public class NetworkPauseTests : GameTest
	{
		private int Index(string kind, string style)
		{
			return Player.Controls.ToList().FindIndex(c => c.Kind == kind && c.Style.EndsWith(style));
		}

		private void IntoMap()
		{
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
			Do("type " + Index("TextField", "custom17") + " Hello SHIT", "click Send", "wait 0.1");

			Assert.Contains("hello poo", Texts);
			Assert.Contains("hello poo...", Texts);

			Do("type " + Index("TextField", "custom17") + " 0123456789012345678901234567890123456789");
			Assert.Contains("012345678901234567890123456789", Texts);
			Do("click Send", "wait 0.1");
			Assert.Single(Player.Controls, c => c.Style.EndsWith("custom11"));

			Do("wait 3", "click Send", "wait 0.1");
			Assert.Equal(2, Player.Controls.Count(c => c.Style.EndsWith("custom11")));
		}

		[Fact]
		public void EmoteCanBeSentOnceEverySixSeconds()
		{
			IntoMap();

			Do("click " + Index("Button", ".ghost2"), "click Scared", "wait 0.1");

			Assert.True(Logged("audio: chatSound1 plays"));
			Assert.Equal(-1, Index("Button", "custom26"));
			Do("click " + Index("Button", ".ghost1"), "wait 0.1");
			Assert.Equal(-1, Index("Button", "custom26"));
			Do("wait 6", "click " + Index("Button", ".ghost1"), "wait 0.1");
			Assert.NotEqual(-1, Index("Button", "custom26"));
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
			Do("wait 0.2", "key P", "wait 0.1");
			Assert.Equal(1, staticC.pauseSpeed);
			Assert.DoesNotContain("Quit X", Texts);

			Do("wait 0.2", "key P", "wait 0.2", "click Quit X");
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
