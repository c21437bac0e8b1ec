/*
 * The story chapters are played through typed commands: axis input for walking, "enter" to put the
 * player into a named trigger, "key E" to close a line, and clicks on pause menu buttons found by
 * text or by drawn position. Assertions read the log lines of the run (audio, anim, active, load,
 * url), the shared staticC counters, PlayerPrefs and the loaded scene. A staticC.pauseSpeed of 0
 * means a line or menu is holding the player, and 1 means play has resumed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The story chapters 1 to 3 (walking, the lines at the tagged triggers, the level's trigger scripts, the endings) and the in-game pause menu.
	public class ChapterTests : GameTest
	{
		// The click on the button drawn at x, y in the last frame.
		private static string ClickAt(float x, float y)
		{
			// "click" takes an index into the last frame's control list. Positions are compared
			// exactly, and when no button matches, the command becomes "click -1".
			return "click " + Player.Controls.ToList().FindIndex(c => c.Kind == "Button" && c.Rect.x == x && c.Rect.y == y);
		}

		private static Vector3 PlayerAt
		{
			get { return GameObject.Find("Player").transform.position; }
		}

		[Fact]
		public void ChapterOneWalkReadTheLinesAndReachTheEnd()
		{
			Start("Chapter1");
			// The crate starts asleep and is woken only by the rigid trigger entered later.
			Assert.True(GameObject.Find("Crate").rigidbody.sleeping);
			Do("axis Vertical 1", "wait 1", "axis Vertical 0");
			float walked = PlayerAt.z;
			Do("key Q", "axis Vertical 1", "wait 1", "axis Vertical 0");
			Assert.True(Logged("audio: dash plays"));
			// Q starts a dash: the same 1 s of walking then covers 1.9 to 2.1 times the first
			// distance.
			Assert.InRange(PlayerAt.z - walked, 1.9f * walked, 2.1f * walked);

			Do("enter postbox");
			Assert.Contains(Texts, t => t.StartsWith("Letter says: 'DiS, if you are reading this"));
			Assert.Equal(0f, staticC.pauseSpeed);
			// The postbox object is gone once its letter opens, so it cannot speak twice.
			Assert.Null(GameObject.Find("postbox"));
			// E comes after 3 s because a press made too early is ignored, as
			// NextWaitsForTheLineWhileThePlayerStandsStill shows.
			Do("wait 3", "key E", "wait 0.1");
			Assert.DoesNotContain(Texts, t => t.StartsWith("Letter says"));
			Assert.Equal(1f, staticC.pauseSpeed);

			// Six triggers are entered one after another, and their effects are checked together
			// after 5 s.
			Do("enter SoundAnimationTrigger WallHole", "enter AnimationTrigger Car", "enter SoundTrigger Barrels", "enter RigidTrigger", "enter GhostTrigger", "enter CandleTrigger");
			Assert.False(Player.Contact("RigidTrigger", true));
			Do("wait 5");
			Assert.True(Logged("audio: SoundAnimationTrigger WallHole plays wallHole") && Logged("anim: AnimationTrigger Car plays") && Logged("anim: ani4 plays") && Logged("audio: sound4 plays"));
			Assert.True(Logged("audio: Crate plays") && Logged("active: ghost on") && Logged("active: candle off") && Logged("audio: Owl plays") && Logged("anim: Crow plays"));
			Assert.False(GameObject.Find("Crate").rigidbody.sleeping);
			Assert.Equal(2, GameObject.Find("Crow").animation["fly"].speed);
			// The bonus total is 9, written as five separate parts.
			Assert.Equal(2 + 3 + 2 + 1 + 1, staticC.bonusPoints);
			// Three of these triggers count as story events.
			Assert.Equal(3, staticC.eventCounter);
			Do("wait 4");
			// After 4 more seconds the smoke and the car trigger have been removed.
			Assert.Null(GameObject.Find("Smoke"));
			Assert.Null(GameObject.Find("AnimationTrigger Car"));
			Assert.Equal(12, staticC.timer);

			Do("enter Ending", "wait 0.9");
			Assert.Equal("Chapter1", Scene);
			Do("wait 0.2");
			// The finish scene loads between 0.9 and 1.1 s after the player enters Ending.
			Assert.Equal("Chapter1Finish", Scene);
		}

		[Fact]
		public void EveryTaggedTriggerSpeaksItsOwnLineOnce()
		{
			Start("Chapter1");
			List<string> lines = new List<string>();
			// There are sixteen tags, and each one is entered in turn.
			foreach (string tag in new[] { "postbox", "chairspooky", "backtombstone", "frontdoor", "gravestone", "keybower", "sandbags", "trash1", "trash2", "trash3", "trash4", "windowcandle", "windowhammer", "windowhammer2", "car", "car2" })
			{
				Do("enter " + tag);
				// Single needs exactly one label on the row at y 162. No label there, or a second
				// one, fails the test.
				string line = Player.Controls.Single(c => c.Kind == "Label" && c.Rect.y == 162).Text;
				Assert.NotEmpty(line);
				// No two tags may share the same line.
				Assert.DoesNotContain(line, lines);
				lines.Add(line);
				Assert.False(Player.Contact(tag, true));
				// After waiting 2.5 s, E closes the line and pauseSpeed returns to 1 before the
				// next tag.
				Do("wait 2.5", "key E", "wait 0.1");
				Assert.Equal(1f, staticC.pauseSpeed);
			}
		}

		[Fact]
		public void NextWaitsForTheLineWhileThePlayerStandsStill()
		{
			Start("Chapter1");
			// E at 0.5 s is too early and is ignored. Vertical input is held from then on.
			Do("enter trash1", "wait 0.5", "key E", "axis Vertical 1", "wait 1");
			Assert.Contains(Texts, t => t.StartsWith("Did that bag just move?"));
			Assert.Single(Player.Controls, c => c.Kind == "Button");
			// While the line is shown, held input does not move the player: z stays at 0.
			Assert.Equal(0f, PlayerAt.z, 3);
			Do("wait 0.5", "key E", "wait 1");
			Assert.DoesNotContain(Texts, t => t.StartsWith("Did that bag just move?"));
			// Once E closes the line, the held input walks the player about 2 units in the
			// remaining second.
			Assert.InRange(PlayerAt.z, 1.9f, 2.1f);
		}

		[Fact]
		public void LinesFollowTheLanguagePickedInThePauseMenu()
		{
			Start("Chapter1");
			Do("key P", "wait 0.2", "click Language");
			// The language page's button at (110, 140) picks French, and the pause menu labels
			// change at once.
			Do(ClickAt(110, 140), "wait 0.1");
			Assert.Equal("fr", staticC.language);
			Assert.Contains("Graphique", Texts);
			// The button at (0, 0) closes the pause menu. Lines spoken afterwards come out in
			// French.
			Do(ClickAt(0, 0), "wait 0.1", "enter windowcandle");
			Assert.Contains("Chandelles? pourrait être Vigil je check it out .. prudemment ..", Texts);
		}

		[Fact]
		public void PauseMenuSettingsAndQuit()
		{
			staticC.overallScore = 100;
			Start("Chapter1");
			Do("enter SoundAnimationTrigger WallHole", "wait 3.5", "key P", "wait 0.1");
			Assert.Equal(0f, staticC.pauseSpeed);
			// Pausing slows time to a quarter rather than stopping it.
			Assert.Equal(0.25f, Time.timeScale);
			Assert.Subset(new HashSet<string>(Texts), new HashSet<string> { "Quit X", "Controls", "Language", "Graphics", "Credits" });
			// The 0.2 s wait matters, because presses sooner after P are ignored.
			Do("wait 0.2");
			Do(ClickAt(0, 0), "wait 0.1");
			Assert.Equal(1f, staticC.pauseSpeed);
			Assert.Equal(1f, Time.timeScale);
			Assert.DoesNotContain("Quit X", Texts);

			// Y inversion is written to the INVERTY pref, while X inversion is checked in staticC.
			Do("key P", "wait 0.2", "click Controls", "click Invert Y Axis:No", "click Invert X Axis:No");
			Assert.Contains("Invert Y Axis:Yes", Texts);
			Assert.Equal("Yes", PlayerPrefs.GetString("INVERTY"));
			Assert.Equal("Yes", staticC.invertx);
			Do("click Language");
			Do(ClickAt(200, 140), "wait 0.1");
			Assert.Equal("jp", staticC.language);
			Assert.Contains("グラフィック", Texts);
			// On the language page the button at (200, 140) selects Japanese and the one at (200,
			// 70) selects "uk".
			Do(ClickAt(200, 70), "wait 0.1", "click Graphics", "click Low");
			Assert.Equal("uk", staticC.language);
			Assert.Equal("Low", staticC.quality);
			Assert.Equal(0, QualitySettings.GetQualityLevel());
			// Low quality sets chapter 1's far clip plane to 12, switches lowOBJ on and switches
			// the rain off.
			Assert.Equal(12f, Camera.main.farClipPlane);
			Assert.True(Logged("active: lowOBJ on") && Logged("active: rain off"));
			Do("click Credits", "click www.gamestudio.example");
			Assert.True(Logged("url: http://www.gamestudio.example"));

			Do("wait 0.5", "click Quit X");
			Assert.Equal("ChapterSelection", Scene);
			// With integer division, 3 / 10 is 0 and 2 / 2 is 1, so the saved total is 100 + 0 + 1
			// + 10 = 111.
			Assert.Equal(100 + 3 / 10 + 2 / 2 + 1 * 10, PlayerPrefs.GetInt("OVERALLSCORE"));
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void RightPadTurnsTheViewInAChapterEnteredWhilePaused()
		{
			staticC.pauseSpeed = 0; // as a map quit from its pause menu leaves it
			Start("Chapter1");
			GameObject.Find("RightTouchPad").GetComponent<Joystick>().position = new Vector2(1, 0);
			Do("wait 1");
			// The right pad still turns the player with pauseSpeed at 0, reaching a yaw of about
			// 65 degrees after 1 s.
			Assert.Equal(65, GameObject.Find("Player").transform.eulerAngles.y, 1);
		}

		[Fact]
		public void PauseMenuIgnoresPressesTooSoonAndQuitOnTheControlsPage()
		{
			Start("Chapter1");
			// A second P and an X pressed right after opening are ignored: the menu stays open and
			// the chapter does not quit.
			Do("key P", "key P", "key X", "wait 0.1");
			Assert.Equal("Chapter1", Scene);
			Assert.Contains("Quit X", Texts);
			// On the Controls page both X and Quit X are ignored, so no score is saved.
			Do("wait 0.2", "click Controls", "key X", "click Quit X", "wait 0.1");
			Assert.Equal("Chapter1", Scene);
			Assert.Equal(0, PlayerPrefs.GetInt("OVERALLSCORE"));
		}

		[Fact]
		public void ChosenQualitySetsEachChaptersViewDistance()
		{
			Start("Chapter1");
			Do("key P", "wait 0.2", "click Graphics", "click Low");
			Start("Chapter2");
			// The Low choice carries into later chapters: the far clip plane is 10 in chapter 2
			// and 20 in chapter 3. High then raises chapter 3's to 23.
			Assert.Equal(10f, Camera.main.farClipPlane);
			Start("Chapter3");
			Assert.Equal(20f, Camera.main.farClipPlane);
			Do("key P", "wait 0.2", "click Graphics", "click High");
			Assert.Equal(23f, Camera.main.farClipPlane);
			Assert.Equal(2, QualitySettings.GetQualityLevel());
		}

		[Fact]
		public void ChapterTwoNoteLeadsToTheFinale()
		{
			Start("Chapter2");
			Do("enter hallway");
			Assert.Contains(Texts, t => t.StartsWith("VIGIL? VIGIIIILLL!!!!"));
			Do("wait 2.5", "key E", "wait 0.1");
			Assert.Equal(1f, staticC.pauseSpeed);

			Do("enter suinote");
			Assert.Contains("A burning note.. maybe it's from Vigil", Texts);
			Assert.True(Logged("audio: HB plays"));
			Do("wait 2.5", "key E");
			Assert.True(Logged("active: letterUK on"));
			Do("wait 6");
			// The letter's close button is at (305, 100). Closing it hides the letter and brings
			// up the next line.
			Do(ClickAt(305, 100), "wait 0.1");
			Assert.True(Logged("active: letterUK off"));
			Assert.Contains("Wait, did i write this letter? Is this... is this...     my      house....", Texts);
			Do("wait 5", "key E", "wait 1.3");
			// 1.3 s after the last E, the house swaps to its horror version, the mannequins appear
			// and the music plays.
			Assert.True(Logged("active: houseHorror on") && Logged("active: house off") && Logged("active: mannequins on") && Logged("audio: MV plays"));
			Assert.Equal(1, staticC.eventCounter);
			Assert.Equal(1f, staticC.pauseSpeed);
			Do("wait 19.5");
			Assert.Equal("Chapter2", Scene);
			Do("wait 0.5");
			// Chapter2Finish loads between 19.5 and 20 s after the finale starts.
			Assert.Equal("Chapter2Finish", Scene);
		}

		[Fact]
		public void ChapterThreeIntroLevelAndConfrontation()
		{
			Start("Chapter3 startup");
			Do("wait 17.1");
			// About 17 s into the intro the car and its lights are switched off. The first line
			// follows about 5.5 s later.
			Assert.True(Logged("active: car off") && Logged("active: carlights off"));
			Do("wait 5.5");
			Assert.Contains(Texts, t => t.StartsWith("My police cruiser has broken down"));
			Do("key E", "wait 5");
			Assert.Contains(Texts, t => t.StartsWith("Damn sui, pull yourself together"));
			Do("key E");
			// E on the second intro line loads Chapter3.
			Assert.Equal("Chapter3", Scene);

			Do("enter bike");
			Assert.Contains(Texts, t => t.StartsWith("This motorbike must belong"));
			Do("wait 3.5", "key E", "wait 0.1");
			Assert.Equal(1f, staticC.pauseSpeed);

			Do("enter schooldis", "wait 4.1", "key E", "wait 0.1");
			Assert.Contains(Texts, t => t.StartsWith("Who are you? Why are you following me?!"));
			Assert.True(Logged("anim: mannequin plays"));
			Do("wait 4", "key E", "wait 0.1");
			Assert.Contains("Haha, it is that kid i blamed my murderous crimes on!", Texts);
			Do("wait 3", "key E", "wait 0.1");
			Assert.Contains("Wait, what? What are you saying...?", Texts);
			// pauseSpeed stays at 0 through these lines. It is back to 1 only after the final E
			// and 22.6 s more.
			Assert.Equal(0f, staticC.pauseSpeed);
			Do("wait 3", "key E", "wait 22.6");
			Assert.Equal(1f, staticC.pauseSpeed);
			Assert.True(Logged("active: lightr on") && Logged("active: books3 on"));
			Assert.Contains(Texts, t => t.StartsWith("Silly DiS, you had nothing to do with killing"));
			Do("key E");
			Assert.Equal("Chapter3Finish", Scene);
		}

		[Fact]
		public void DrowningWidensTheViewScoresAndRestartsChapterThree()
		{
			staticC.overallScore = 50;
			Start("Chapter3");
			// The player enters the water 9.5 s in. 5 s later the scream has played and the field
			// of view has widened from 60 to between 80 and 85.
			Do("wait 9.5", "enter watercube", "wait 5");
			Assert.True(Logged("audio: Player plays screamS"));
			Assert.InRange(Camera.main.fieldOfView, 80f, 85f);
			Do("wait 15.5");
			// There are two load lines: one from Start and one from the restart.
			Assert.Equal(2, log.Count(l => l == "load: Chapter3"));
			Assert.Equal(60f, Camera.main.fieldOfView);
			// With integer division, 27 / 10 is 2, so the saved overall score is 52.
			Assert.Equal(50 + 27 / 10, PlayerPrefs.GetInt("OVERALLSCORE"));
		}

		[Fact]
		public void DelayedLinesShutTheirTriggerWhileWaiting()
		{
			Start("Chapter3");
			Do("enter boats");
			// The boats pause the player at once, but their line only appears within the next 1.5
			// s. Meanwhile the trigger reports no contact.
			Assert.Equal(0f, staticC.pauseSpeed);
			Assert.DoesNotContain(Texts, t => t.StartsWith("What was that?!"));
			Assert.False(Player.Contact("boats", true));
			Do("wait 1.5");
			Assert.Contains(Texts, t => t.StartsWith("What was that?!"));
		}
	}
}
