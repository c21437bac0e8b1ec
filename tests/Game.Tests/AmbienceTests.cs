/*
 * Each test starts a scene through GameTest's Start, advances simulated time with "wait" commands
 * through Do, and then reads engine state directly. That state covers light intensity and shadows,
 * texture offsets and material floats, mesh vertices and bounds, GUI texture colours and insets,
 * and the controls drawn in the last frame. Shared staticC fields are set before Start so that the
 * scene's scripts see them when the level loads.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The level ambience scripts at work in the chapters that place them: lights, materials and meshes, screen elements.
	public class AmbienceTests : GameTest
	{
		/// <summary>
		/// GameObject.Find returns null for a missing or inactive name, so a wrong name fails here
		/// with a NullReferenceException rather than an assertion message.
		/// </summary>
		private static T Find<T>(string name) where T : Component
		{
			return GameObject.Find(name).GetComponent<T>();
		}

		[Fact]
		public void FlickeringLightsSettleOnTheirTwoLevels()
		{
			foreach ((string scene, string name) in new[] { ("Chapter1", "Lamp"), ("Chapter2", "Tube") })
			{
				Start(scene);
				Light light = Find<Light>(name);
				// At 1.9 s the light still sits at full intensity 1, before any flicker shows.
				Do("wait 1.9");
				Assert.Equal(1f, light.intensity);
				List<float> seen = new List<float>();
				// There are 300 samples 0.1 s apart, which covers 30 s of flicker.
				for (int i = 0; i < 300; i++)
				{
					Do("wait 0.1");
					seen.Add(light.intensity);
				}
				// Once the flicker starts, only 0.4 and 0.5 ever appear, so full intensity never
				// comes back in the sampled frames.
				Assert.Equal(new[] { 0.4f, 0.5f }, seen.Distinct().OrderBy(v => v));
				// More than 240 of the 300 samples (over 80 percent) sit at the upper level 0.5.
				Assert.True(seen.Count(v => v == 0.5f) > 240);
			}
		}

		[Fact]
		public void ShadowSettingReachesEveryTaggedLight()
		{
			staticC.shadows = "Yes";
			Start("Chapter1");
			Assert.Equal(LightShadows.Hard, Find<Light>("Lamp").shadows);
			Assert.True(Logged("log: Searching for Lights"));
			// One adjustment line is expected per object tagged Light, so a light that is skipped
			// or handled twice changes the count.
			Assert.Equal(GameObject.FindGameObjectsWithTag("Light").Length, log.Count(l => l == "log: Adjusting light shadows"));
		}

		[Fact]
		public void LampGoesOutWhenThePlayerWalksAway()
		{
			Start("Chapter1");
			Light lamp = Find<Light>("Lamp");
			Do("wait 1.1");
			Assert.True(lamp.enabled);
			// Walking back for 3.5 s puts the lamp out, and walking forward again for 2 s lights
			// it. Each move is followed by a second with no input before the check.
			Do("axis Vertical -1", "wait 3.5", "axis Vertical 0", "wait 1");
			Assert.False(lamp.enabled);
			Do("axis Vertical 1", "wait 2", "axis Vertical 0", "wait 1");
			Assert.True(lamp.enabled);
		}

		[Fact]
		public void WaterTexturesDriftAndWrap()
		{
			Start("Chapter3");
			animateMyLiquid liquid = Find<animateMyLiquid>("Water");
			Do("wait 1");
			// The offset grows by about 0.02 per second.
			Assert.Equal(0.02f, liquid.offset, 3);
			Vector2 main = Find<Renderer>("Water").sharedMaterial.mainTextureOffset;
			// The main texture takes the negated offset on x and the plain offset on y.
			Assert.Equal(-liquid.offset, main.x);
			Assert.Equal(liquid.offset, main.y);
			// After 50.5 s in all, an unwrapped offset would be near 0.02 × 50.5 = 1.01. The range
			// 0 to 0.03 shows it wrapped back below 1.
			Do("wait 49.5");
			Assert.InRange(liquid.offset, 0f, 0.03f);
		}

		[Fact]
		public void GhostDissolvesToOneAndStops()
		{
			Start("Chapter2");
			Material ghost = Find<Renderer>("Ghost").material;
			Do("wait 2.5");
			Assert.Equal(10 / 30f, ghost.GetFloat("_SliceAmount"), 3);
			Do("wait 6");
			float sliced = ghost.GetFloat("_SliceAmount");
			// Up to 1/30 past 1 is allowed, which is one step of overshoot. The exact equality a
			// second later shows that the value has stopped changing.
			Assert.InRange(sliced, 1f, 1f + 1 / 30f);
			Do("wait 1");
			Assert.Equal(sliced, ghost.GetFloat("_SliceAmount"));
		}

		[Fact]
		public void SheetCrumplesAfterFiftySeconds()
		{
			Start("Chapter2");
			Mesh mesh = Find<MeshFilter>("Sheet").mesh;
			// Mesh.vertices returns a copy, so flat is a snapshot that later reads can be compared
			// against.
			Vector3[] flat = mesh.vertices;
			Do("wait 49.9");
			// Still unchanged at 49.9 s; the crumple comes between 49.9 s and 50.1 s.
			Assert.Equal(flat, mesh.vertices);
			Do("wait 0.2");
			Vector3[] crumpled = mesh.vertices;
			for (int i = 0; i < flat.Length; i++)
			{
				Vector3 moved = crumpled[i] - flat[i];
				Assert.NotEqual(Vector3.zero, moved);
				// Every vertex has moved, and by less than 0.55 on each axis.
				Assert.True(Mathf.Abs(moved.x) < 0.55f && Mathf.Abs(moved.y) < 0.55f && Mathf.Abs(moved.z) < 0.55f);
			}
			// The bounds are recomputed after the move: the left edge equals the lowest crumpled
			// x.
			Assert.Equal(crumpled.Min(v => v.x), mesh.bounds.center.x - mesh.bounds.size.x / 2, 4);
			Do("wait 0.5");
			Assert.NotEqual(crumpled, mesh.vertices);
		}

		[Fact]
		public void GroundDropsItsLightmap()
		{
			Start("Chapter1");
			// 255 is the lightmap index Unity uses for a renderer with no lightmap.
			Assert.Equal(255, Find<Renderer>("Ground").lightmapIndex);
		}

		[Fact]
		public void FadeOverlayClearsThenSwitchesOff()
		{
			Start("Chapter1");
			GUITexture fade = Find<GUITexture>("Fade");
			Assert.Equal(0.5f, fade.color.a, 2);
			Do("wait 0.5");
			// Alpha drops from 0.5 to about 0.25 in 0.5 s, about 0.5 per second, so it reaches
			// zero before 1.1 s and the object is switched off.
			Assert.Equal(0.25f, fade.color.a, 1);
			Do("wait 0.6");
			Assert.True(Logged("active: Fade off"));
			Assert.Null(GameObject.Find("Fade"));
		}

		[Fact]
		public void GuiTexturesFitTheScreenByMode()
		{
			Start("Chapter3");
			Rect hint = Find<GUITexture>("Hint").pixelInset;
			// Worked: 320 − (50 + 10) = 260, so the 100 by 50 inset has its top at 310, 10 pixels
			// below the top of a 320-high screen and 10 pixels from the left.
			Assert.Equal(new Rect(10, 320 - (50 + 10), 100, 50), hint);
			Start("ChapterSelection");
			Assert.Equal(0.5f, Find<GUITexture>("LevelSelectTexture").color.a);
			staticC.totalScoreChapter3 = 1;
			Start("ChapterSelection");
			// A chapter 3 total of 1 lowers the level select texture's alpha from 0.5 to 0.1.
			Assert.Equal(0.1f, Find<GUITexture>("LevelSelectTexture").color.a);
		}

		[Fact]
		public void CaptionLabelIsPlacedAndSizedForTheScreen()
		{
			Start("Preview");
			Do("wait 0.1");
			Assert.Contains(Player.Controls, c => c.Kind == "Label" && c.Text == "Preview" && c.Rect.Equals(new Rect(100, 100, 200, 100)));
			// The caption skin's label font is sized to 32 for this screen.
			Assert.Equal(32, Find<LabelScaleText>("Caption").customSkin.label.fontSize);
		}

		[Fact]
		public void StoryMarkerFollowsTheCameraFadesAndHides()
		{
			Start("Chapter1");
			Control marker = Player.Controls.Single(c => c.Text == "?  ?  ?");
			Assert.Equal(240 - 21, marker.Rect.x, 2);
			// Worked: tan(π/6) ≈ 0.577 and 0.5 / 2.887 ≈ 0.173. Then 160 × 1.173 ≈ 187.7, so y ≈
			// 320 − 187.7 − 16 ≈ 116.3.
			Assert.Equal(320 - 160 * (1 + 0.5f / (5 * (float)System.Math.Tan(System.Math.PI / 6))) - 16, marker.Rect.y, 1);
			Do("axis Vertical -1", "wait 13.4", "axis Vertical 0");
			float distance = Vector3.Distance(new Vector3(0, 0.5f, 5), Camera.main.transform.position);
			Assert.InRange(distance, 30f, 35f);
			// Alpha falls linearly from 1 at distance 30 to 0 at distance 35; for example, at 32
			// it is 0.6.
			Assert.Equal(1 - (distance - 30) / 5, GUI.color.a, 2);
			Do("axis Vertical -1", "wait 2", "axis Vertical 0");
			// Walking 2 s farther takes the marker off the screen entirely.
			Assert.DoesNotContain("?  ?  ?", Texts);
		}

		[Fact]
		public void SkinsTakeTheJapaneseFontOnlyForJapanese()
		{
			foreach (string language in new[] { "jp", "fr" })
			{
				staticC.language = language;
				Start("Menu");
				setFont fonts = Find<setFont>("Fonts");
				// Only "jp" selects jpFont; "fr", like any other language, keeps ukFont.
				Assert.Same(language == "jp" ? fonts.jpFont : fonts.ukFont, fonts.skinArray[0].font);
			}
		}

		[Fact]
		public void FrameCounterShowsTheFrameRate()
		{
			Start("Chapter1");
			Do("wait 0.6");
			// The text uses two decimals and reads exactly the 30 frames per second the run
			// advances at.
			Assert.Equal("30.00", Find<GUIText>("FPS").text);
		}
	}
}
