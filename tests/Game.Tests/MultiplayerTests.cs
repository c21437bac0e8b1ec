/*
 * Chapter 4 is played from the intro through player setup and the lobby into the shared maps,
 * along with the separate chat lobby. Network roles are read from Network.isServer and peerType,
 * and the local player is the object named "Player(Clone)Mine". Hosts come either from the
 * developer lobby buttons or from StartWithHosts, which registers them in this same process before
 * the scene starts. Offline play enters a map as the server. Map movement is measured over 0.03 s
 * steps, one frame at 30 frames per second.
 */
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// Chapter 4 multiplayer: intro, player setup, lobby (offline and hosts), the shared maps and the chat lobby.
	public class MultiplayerTests : GameTest
	{
		private static string Click(string style)
		{
			// Matches the control whose style ends with the given name. If none matches, the
			// command becomes "click -1".
			return "click " + Player.Controls.ToList().FindIndex(c => c.Style.EndsWith("." + style));
		}

		private static GameObject Me
		{
			// Null until the local player has spawned in a map.
			get { return GameObject.Find("Player(Clone)Mine"); }
		}

		private int Count(string line)
		{
			// Counts exact matches only.
			return log.Count(l => l == line);
		}

		// Into Chapter 1 as the offline server, as VCIP's Play Offline leads there.
		private void Offline()
		{
			staticC.playOffline = true;
			Start("Lobby");
			// 0.2 s is enough for the map to load after the lobby.
			Do("wait 0.2");
		}

		// From a map back to the Lobby as a player goes: quit, chapter 4, skip the intro, play.
		private void BackToLobby()
		{
			// Each wait lets the next scene load before the following press. "type 0" writes the
			// name into control 0, and Skip only appears for a chapter 4 total above 10.
			Do("key P", "wait 0.2", "click Quit X", "wait 2.5", "click Play", "wait 0.2", "click Skip >>", "wait 0.2", "type 0 Bob", "wait 0.1", "click Play", "wait 0.1");
		}

		// Other peers of this process host before the scene starts (the engine is reset first, as Start does).
		private void StartWithHosts(string scene, params string[] gameTypes)
		{
			// Reset clears the engine first, so the hosts registered next exist when Begin loads
			// the scene. Frame then draws one frame of controls.
			Player.BuildScene = Scenes.Builder;
			Player.Reset();
			foreach (string type in gameTypes)
			{
				// Each host listens on port 25003 for up to 8 connections and registers under its
				// game type with the name "Room <type>".
				Network.InitializeServer(8, 25003, false);
				MasterServer.RegisterHost(type, "Room " + type, "chat");
			}
			Player.Begin(scene);
			Player.Frame();
		}

		// How far the player moves in one frame.
		private Vector3 Step()
		{
			Vector3 before = Me.transform.position;
			Do("wait 0.03");
			return Me.transform.position - before;
		}

		private static float Flat(Vector3 v)
		{
			// Horizontal distance only; y is ignored.
			return (float)System.Math.Sqrt(v.x * v.x + v.z * v.z);
		}

		[Fact]
		public void IntroTurnsFivePagesThenChecksTheVersion()
		{
			Start("MultiplayerIntro");
			Do("wait 0.5");
			Assert.StartsWith("So you think you can scare better than me", Texts.First());
			// With a chapter 4 total of 0, Skip is not offered.
			Assert.DoesNotContain("Skip >>", Texts);

			// Both the right arrow and E turn the page.
			Do(Click("arrowR"), "key E", "wait 1");
			Assert.StartsWith("Lost souls", Texts.First());
			Do("key E", "wait 1", Click("arrowR"), "wait 1", "key E", "wait 1");
			Assert.Equal("But be truthful.. no one likes a liar!", Texts.First());
			// Each of the four page turns plays the intro sound.
			Assert.Equal(4, Count("audio: MultiplayerIntro plays"));

			// E on the last page goes to the version check scene.
			Do("key E");
			Assert.Equal("VCIP", Scene);
		}

		[Fact]
		public void SkipNeedsAScoreAboveTenAndGoesByTheVersionCheck()
		{
			staticC.totalScoreChapter4 = 10;
			Start("MultiplayerIntro");
			Assert.DoesNotContain("Skip >>", Texts);

			staticC.totalScoreChapter4 = 11;
			// A remote version of 1.2 lets Skip lead to PlayerSetup, while 1.3 sends it to VCIP.
			staticC.remoteVersion = 1.2f;
			Do("wait 0.1", "click Skip >>");
			Assert.Equal("PlayerSetup", Scene);

			staticC.remoteVersion = 1.3f;
			Start("MultiplayerIntro");
			Do("wait 0.1", "click Skip >>");
			Assert.Equal("VCIP", Scene);
		}

		[Fact]
		public void SetupTakesANameAndACharacterThenPlays()
		{
			Start("PlayerSetup");
			Do("wait 0.1");
			Assert.Equal(new[] { "anonymous", "Choose a name." }, Texts.Take(2));
			// D steps to character 3. Without the full version, that choice shows the full version
			// button.
			Do("key D", "wait 0.3");
			Assert.Equal(3, staticC.character);
			Assert.Contains("Full\nVersion", Texts);
			Assert.Contains("Choose a character.", Texts);
			// The blank button selects character 5 and switches its model on.
			Do(Click("blank"), "wait 0.3");
			Assert.Equal(5, staticC.character);
			Assert.True(Logged("active: Character5 on"));

			Do("type 0 Bob");
			Assert.Equal(new[] { "Bob", "Choose a name." }, Texts.Take(2));
			// One frame after a valid name is typed, Play replaces the prompt.
			Do("wait 0.03");
			Assert.Equal(new[] { "Bob", "Play" }, Texts.Take(2));
			// Typed into the name, E and D are letters: no Play, no other character.
			Do("key E", "key D", "wait 0.3");
			Assert.Equal("PlayerSetup", Scene);
			Assert.Equal(5, staticC.character);

			Do("click Play");
			// The name is saved in lower case.
			Assert.Equal("bob", PlayerPrefs.GetString("PLAYERNAME"));
			Assert.Equal("Lobby", Scene);
		}

		[Fact]
		public void SetupNameRulesAndTheFullVersionCharacter()
		{
			Start("PlayerSetup");
			// Each of these names keeps the prompt: one letter, a name with a space, "anonymous",
			// and three letters. All are shown in lower case.
			foreach (string name in new[] { "A", "my name", "anonymous", "nam" })
			{
				Do("type 0 " + name, "wait 0.1");
				Assert.Contains("Choose a name.", Texts);
				Assert.Equal(name.ToLower(), Texts.First());
			}
			Do("type 0 Sexton the Great", "wait 0.1");
			// The name is cut to ten characters.
			Assert.Equal("Sexton the", Texts.First());

			staticC.fullVersion = true;
			Do(Click("blank"), "wait 0.3");
			// With the full version, the blank button selects character 3 instead of 5.
			Assert.Equal(3, staticC.character);
			Do("click Play");
			// The saved name replaces a word from the displayed one.
			Assert.Equal("hamton the", PlayerPrefs.GetString("PLAYERNAME"));
		}

		[Fact]
		public void OfflineLobbyLoadsTheMapAsServer()
		{
			staticC.playOffline = true;
			Start("Lobby");
			// The offline label shows at once. 0.1 s later the map is loaded with this process as
			// server, and the local player's look and constraint scripts are enabled.
			Assert.Contains("Playing Offline..", Texts);

			Do("wait 0.1");
			Assert.Equal("Chapter 1", Scene);
			Assert.True(Network.isServer);
			Assert.NotNull(Me);
			Assert.True(Me.GetComponent<NetworkPlayers>().IsMine);
			Assert.True(Me.GetComponent<MouseLook>().enabled && Me.GetComponent<RotationConstraint>().enabled);
			Assert.True(Logged("active: Camera on"));
		}

		[Fact]
		public void LobbyOffersPlayOfflineOnlyAfterTheRetryFindsNoHost()
		{
			Start("Lobby");
			// Failure shows at 4.1 s and "Retrying.." at 8.1 s. Play Offline appears only at 12.1
			// s, under "No games to join.".
			Do("wait 4.1");
			Assert.Contains("Cannot enter Sui's mind..", Texts);
			Assert.DoesNotContain("Play Offline", Texts);
			Do("wait 4");
			Assert.Contains("Retrying..", Texts);
			Do("wait 4");
			Assert.Equal(new[] { "Cannot enter Sui's mind...", "No games to join.", "Play Offline" }, Texts.Take(3));

			Do("click Play Offline", "wait 0.1");
			Assert.Equal("Chapter 1", Scene);
			Assert.True(Network.isServer);
		}

		[Fact]
		public void DeveloperHostIsJoinedFromTheLobby()
		{
			staticC.isDeveloper = true;
			staticC.totalScoreChapter4 = 20;
			staticC.remoteVersion = 1.2f;
			Start("Lobby");
			// The developer sees a port and four map buttons.
			Assert.Equal(new[] { "25011", "hC1", "hC2", "hC3", "SM" }, Texts.Take(5));
			Do("click hC1", "wait 0.1");
			Assert.Equal("Chapter 1", Scene);

			// Back in the Lobby as the developer (who hosts nothing there), this process becomes the joining player.
			BackToLobby();
			// Once isDeveloper is off, the lobby lists the map hosted earlier with 1 of 63
			// players.
			staticC.isDeveloper = false;
			Do("wait 0.1");
			Assert.Equal(new[] { "Chapter 1", "1/63", "Join" }, Texts.Take(3));
			Do("click Join", "wait 0.1");
			Assert.Equal("Chapter 1", Scene);
			// Joining makes this process a client with its own spawned player.
			Assert.Equal(NetworkPeerType.Client, Network.peerType);
			Assert.NotNull(Me);
		}

		[Fact]
		public void HostingAgainLeavesTheFirstHostListedButGone()
		{
			staticC.isDeveloper = true;
			staticC.totalScoreChapter4 = 20;
			staticC.remoteVersion = 1.2f;
			Start("Lobby");
			Do("click hC1", "wait 0.1");
			BackToLobby();
			Do("click hC2", "wait 0.1");
			Assert.Equal("Chapter 2", Scene);
			BackToLobby();
			staticC.isDeveloper = false;
			Do("wait 0.1");
			// Both hosts are listed, and the second needs the full version.
			Assert.Equal(new[] { "Chapter 1", "1/63", "Join", "Chapter 2", "1/63", "Full\nVersion" }, Texts.Take(6));

			// Joining the first host fails: the lobby stays loaded, shows "Entering Chapter 1..",
			// and the peer is disconnected.
			Do("click Join", "wait 0.5");
			Assert.Equal("Lobby", Scene);
			Assert.Contains("Entering Chapter 1..", Texts);
			Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);

			staticC.fullVersion = true;
			Do("wait 0.1", "click 5", "wait 0.1"); // the second host's Join
			Assert.Equal("Chapter 2", Scene);
		}

		[Fact]
		public void MapPlayerWalksLeavingFootprintsTurnsZoomsAndDashes()
		{
			Offline();
			Do("wait 2");
			Assert.Null(GameObject.Find("Footprint2(Clone)"));
			Camera camera = Me.GetComponent<NetworkPlayers>().cameraObj.camera;
			Vector3 forward = Me.transform.forward;
			Do("key G");
			// G turns the player 15 degrees one way. H twice then turns 30 degrees back, a net 15
			// degrees the other way.
			Assert.True(Vector3.Distance(Quaternion.Euler(0, -15, 0) * forward, Me.transform.forward) < 0.001f);
			Do("key H", "key H");
			Assert.True(Vector3.Distance(Quaternion.Euler(0, 15, 0) * forward, Me.transform.forward) < 0.001f);
			Do("key Z");
			Assert.Equal(40, camera.fieldOfView);
			// Z toggles the field of view between 40 and 60, with a 0.2 s wait between presses.
			Do("wait 0.2", "key Z");
			Assert.Equal(60, camera.fieldOfView);

			Do("axis Vertical 1");
			Vector3 step = Step();
			// 2/30 per frame is 2 units per second along the facing direction, with no vertical
			// movement.
			Assert.Equal(2 / 30f, Flat(step), 3);
			Assert.Equal(1, Vector3.Dot(new Vector3(step.x, 0, step.z).normalized, Me.transform.forward), 3);
			Assert.Equal(0, step.y);
			Do("key Q");
			Assert.True(Logged("audio: dash1 plays"));
			// The dash doubles speed to 4/30 per frame and has worn off within 2 s.
			Assert.Equal(4 / 30f, Flat(Step()), 3);
			Do("wait 2");
			Assert.Equal(2 / 30f, Flat(Step()), 3);
			// Footprints appear only after walking; none exist after 2 s standing still.
			Assert.NotNull(GameObject.Find("Footprint2(Clone)"));
		}

		[Fact]
		public void MapEventsTriggersAndTheChalkStoryRespond()
		{
			Offline();
			Do("axis Vertical 1", "wait 1", "axis Vertical 0");
			GameObject print = GameObject.Find("Footprint1(Clone)");

			Do("enter Event1/Trigger");
			Assert.True(Logged("audio: sound plays"));
			// The trigger's second material turns to red 0.7, and its zone collider switches off.
			Assert.Equal(0.7f, GameObject.Find("Event1/Trigger").GetComponent<NetworkObjEvent>().materials[1].renderer.material.color.r);
			Assert.False(GameObject.Find("Event1/Zone").collider.enabled);
			Do("enter Event2/Zone", "enter Bell", "enter DoorTrigger", "enter Chalkboard", "exit Chalkboard", "wait 1");
			Assert.True(Logged("audio: bellSound plays"));
			Assert.True(Logged("audio: shutSound plays") || Logged("audio: rattleSound plays"));
			Assert.True(Logged("active: question off") && Logged("active: story1 on") && Logged("audio: storySound1 plays"));
			// These events bring the chapter 4 total to 17 and the saved event count to 1.
			Assert.Equal(17, staticC.totalScoreChapter4);
			Assert.Equal(17, PlayerPrefs.GetInt("TOTALCHAPTER4"));
			Assert.Equal(1, PlayerPrefs.GetInt("EVENTSCHAPTER4"));
			// The bell's collider is off now and back on 8 s later.
			Assert.False(GameObject.Find("Bell").collider.enabled);

			Do("wait 2");
			float light = GameObject.Find("Lamp").light.intensity;
			// The lamp flickers between the same two levels checked in AmbienceTests.
			Assert.True(light == 0.4f || light == 0.5f);
			Assert.Equal(4, GameObject.Find("MapParts").transform.childCount);
			Assert.Equal(39, GameObject.Find("MapParts").transform.GetChild(3).position.x);
			Transform face = GameObject.Find("watcherFace").transform;
			Vector3 toCamera = Me.GetComponent<NetworkPlayers>().cameraObj.transform.position - face.position;
			// The watcher's face points at the player's camera.
			Assert.Equal(1, Vector3.Dot(toCamera.normalized, face.forward), 3);
			// The footprint fades now and has been destroyed 18 s later.
			Assert.True(print.renderer.material.color.a < 1);

			Do("wait 8");
			Assert.Null(GameObject.Find("Event1"));
			Assert.Null(GameObject.Find("Event2"));
			Assert.True(GameObject.Find("Bell").collider.enabled);
			Assert.False(Logged("active: question on"));
			Do("wait 6");
			// The question mark returns between 11 and 17 s after the player leaves the
			// chalkboard.
			Assert.True(Logged("active: question on"));
			Do("wait 4");
			// Unity's overloaded == reports a destroyed object as null while the C# reference
			// still exists, which Assert.Null would not see.
			Assert.True(print == null);
		}

		[Fact]
		public void DeployWaitsOutItsTwentySecondCooldown()
		{
			Offline();
			Do("key X");
			Assert.True(Logged("audio: dash0 plays"));
			Assert.Equal(1, Count("audio: mannequin1(Clone) plays mannequin1"));
			Assert.Equal(1, Count("audio: zone1(Clone) plays zone1"));
			Vector3 man = GameObject.Find("mannequin1(Clone)").transform.position;
			// The mannequin is placed 1.2 units from the player horizontally, with its zone at the
			// same spot.
			Assert.Equal(1.2f, Flat(man - Me.transform.position), 3);
			Assert.Equal(man, GameObject.Find("zone1(Clone)").transform.position);

			// Presses 1 s and 19.4 s after the first are ignored. The one at 20.4 s deploys again.
			Do("wait 1", "key X", "wait 18.4", "key X");
			Assert.Equal(1, Count("audio: zone1(Clone) plays zone1"));
			Do("wait 1", "key X");
			Assert.Equal(2, Count("audio: zone1(Clone) plays zone1"));
			Assert.Equal(2, Count("audio: mannequin1(Clone) plays mannequin1"));
		}

		[Fact]
		public void EachMapSendsThePlayerBackAtItsOwnFallLimit()
		{
			foreach ((string button, string map, float limit) in new[] { ("hC1", "Chapter 1", -4.5f), ("hC3", "Chapter 3", -1.7f), ("SM", "Chapter 4", -1.5f) })
			{
				staticC.isDeveloper = true;
				Start("Lobby");
				Do("click " + button, "wait 0.1");
				Assert.Equal(map, Scene);

				// A frame's fall from half a unit above the limit stays above it, and the ground takes the player.
				Me.transform.position = new Vector3(3, limit + 0.5f, 3);
				Do("wait 0.03");
				Assert.Equal(new Vector3(3, 0, 3), Me.transform.position);
				Me.transform.position = new Vector3(3, limit, 3);
				Do("wait 0.03");
				// At the limit itself, the player is put back at height 1.5.
				Assert.Equal(1.5f, Me.transform.position.y);
			}
		}

		[Fact]
		public void ChatLobbyJoinsItsHostAndOpensTheChat()
		{
			Start("ConnectGuiMasterServer");
			Do("wait 0.1");
			// Without extra hosts, the chat lobby lists one DMH room with 1 of 8 players and a
			// name form.
			Assert.Equal(new[] { "Ready..", "Room DMH", "1/8", "Name:", "anonymous", "Submit" }, Texts);

			// "type 4" writes into control 4, the name field.
			Do("type 4 Shit/Ann", "click Submit");
			// The saved name is lower case, with a word replaced and the slash turned into a
			// tilde.
			Assert.Equal("poo~ann", PlayerPrefs.GetString("PLAYERNAME"));
			Do("wait 0.1");
			Assert.Equal(NetworkPeerType.Client, Network.peerType);
			Assert.True(Logged("log: Connected to server"));
			// After connecting the screen shows Loading, and 2 s later the chat object switches
			// on.
			Assert.Equal("Loading", Texts.First());
			Do("wait 2");
			Assert.True(Logged("active: chatOBJ on"));
			Assert.Empty(Texts);
		}

		[Fact]
		public void ChatLobbyListsOnlyItsGameTypeAndShowsAFailedConnect()
		{
			StartWithHosts("ConnectGuiMasterServer", "dmh", "DMH");
			Do("wait 0.1");
			// The host registered with lowercase "dmh" is not listed.
			Assert.Equal(2, Texts.Count(t => t == "Submit"));
			Assert.DoesNotContain("Room dmh", Texts);

			// Control 5 is a room's Submit. Connecting fails with the error shown, the peer stays
			// disconnected, and the two Submit buttons stay on separate rows.
			Do("click 5", "wait 0.1");
			Assert.Equal("Error, check connection - ConnectionFailed", Texts.First());
			Assert.Equal(2, Player.Controls.Where(c => c.Text == "Submit").Select(c => c.Rect.y).Distinct().Count());
			Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
		}
	}
}
