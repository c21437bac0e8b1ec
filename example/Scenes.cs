/*
 * The scene table: the host's part, not scene files. Each entry builds the objects carrying the
 * scripts of one screen or level, with the names, tags and wiring those scripts look up. Art is
 * blank placeholders (skins, textures, sounds, prefabs) that Fill gives every unset field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Host.Start hands Builder to Player.BuildScene, so the names in this table are the scenes
	/// that can be built; each entry adds its objects to the scene that is being made.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Keys must match the names the scripts pass to Application.LoadLevel, spaces included.
		/// "Chapter 1" to "Chapter 4" all build the multiplayer Map, while "Chapter1" to "Chapter3"
		/// build the story levels. ChapterSelect loads "Instructions", "Chapter2", "Chapter3
		/// startup" and "MultiplayerIntro", and each of these is a key here.
		/// </summary>
		private static readonly Dictionary<string, Action> table = new Dictionary<string, Action>
		{
			["LanguageSelect"] = () => { GameObject go = Obj("LanguageSelect"); Add<LanguageSelect>(go); Add<InitialLoading>(go); },
			["Startup3"] = () => { Add<WaitLoadLevel>(Obj("Startup"), w => w.levelName = "Menu"); Music(); },
			["Menu"] = Menu,
			["Options"] = () => { Back(Add<Options>(Obj("Options")), "Menu"); Music(); },
			["Highscores"] = () => { Add<Scores>(Sourced("Scores")); Back(null, "Menu"); Music(); },
			["ChapterSelection"] = ChapterSelection,
			["Instructions"] = () => { Add<Instructions>(Sourced("Instructions")); Music(); },
			["Chapter1"] = Chapter1,
			["Chapter2"] = Chapter2,
			["Chapter3 startup"] = () => { Add<Interact3intro>(Sourced("Intro"), i => { i.carOBJ = Blank("car", true); i.carlightsOBJ = Blank("carlights", true); }); Music(); },
			["Chapter3"] = Chapter3,
			["Chapter1Finish"] = () => Finish("c1"),
			["Chapter2Finish"] = () => Finish("c2"),
			["Chapter3Finish"] = () => Finish("c3"),
			["Preview"] = Preview,
			["MultiplayerIntro"] = () => { Add<MultiplayerIntro>(Sourced("MultiplayerIntro")); Back(null, "ChapterSelection"); Music(); },
			["VCIP"] = () => { Add<VCIP>(Sourced("VCIP")); Back(null, "ChapterSelection"); Music(); },
			["PlayerSetup"] = PlayerSetup,
			["Lobby"] = Lobby,
			["Chapter 1"] = Map,
			["Chapter 2"] = Map,
			["Chapter 3"] = Map,
			["Chapter 4"] = Map,
			["ConnectGuiMasterServer"] = () => { ChatServer(); Add<ConnectGuiMasterServer>(Sourced("ConnectGuiMasterServer")); },
			// A start of its own: saved progress is restored first (as on LanguageSelect), since the screen reads it when made.
			["Highscore"] = () => { Add<InitialLoading>(Obj("InitialLoading")).gameObject.SendMessage("Start"); Add<Highscore>(Sourced("Highscore")); },
		};

		public static Action Builder(string name)
		{
			// TryGetValue leaves build null on a miss, so a name that is not in the table gives
			// null instead of throwing.
			return table.TryGetValue(name, out Action build) ? build : null;
		}

		// Helpers: objects, components with their placeholders filled, blank art.

		private static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
		{
			GameObject go = new GameObject(name);
			// The tag is set at creation because scripts find objects by tag; Tagged, for example,
			// gives each trigger its own name as its tag.
			go.tag = tag;
			// Parenting goes through the transforms, so a child such as CameraPivot moves with the
			// player.
			if (parent != null) go.transform.parent = parent.transform;
			return go;
		}

		private static GameObject Sourced(string name)
		{
			GameObject go = Obj(name);
			// The AudioSource is there for scripts that call audio.Play, such as ChapterSelect on
			// a button press. playOnAwake is false, so nothing sounds when the object is made.
			go.AddComponent<AudioSource>().playOnAwake = false;
			return go;
		}

		private static T Add<T>(GameObject go, Action<T> wire = null, params string[] keepNull) where T : Component
		{
			// wire runs before Fill, so a field set by wiring is never overwritten with a blank.
			T c = go.AddComponent<T>();
			wire?.Invoke(c);
			// keepNull names the fields Fill must leave null. Back, for example, passes "cb", so
			// BackButton.cb stays null.
			return Fill(c, keepNull);
		}

		// Gives every unset public field of art or object type a blank placeholder named after it.
		private static T Fill<T>(T c, params string[] keepNull) where T : Component
		{
			// Only public instance fields are visited. Private fields and properties keep whatever
			// the component set itself.
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				// A field is skipped when wiring or the component already set it, or when its name
				// is in keepNull.
				if (f.GetValue(c) != null || Array.IndexOf(keepNull, f.Name) >= 0) continue;
				Type t = f.FieldType;
				// Matching is by exact type. A field of any other type, such as Transform or
				// GameObject[], stays null, so callers must wire arrays themselves, as MapEvent
				// does with disableThese.
				if (t == typeof(GUISkin)) f.SetValue(c, new GUISkin { name = f.Name });
				else if (t == typeof(GUISkin[])) f.SetValue(c, new[] { new GUISkin { name = f.Name } });
				else if (t == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
				else if (t == typeof(Font)) f.SetValue(c, new Font { name = f.Name });
				else if (t == typeof(Material)) f.SetValue(c, new Material { name = f.Name });
				else if (t == typeof(Texture2D)) f.SetValue(c, new Texture2D(16, 16) { name = f.Name });
				else if (t == typeof(Camera)) f.SetValue(c, Obj(f.Name).AddComponent<Camera>());
				else if (t == typeof(GUITexture)) f.SetValue(c, Obj(f.Name).AddComponent<GUITexture>());
				else if (t == typeof(GameObject)) f.SetValue(c, f.Name == "buttonSound" ? Sound("buttonSound") : Blank(f.Name));
			}
			// The same component is returned, so callers can chain on it, as in
			// Add<...>(...).gameObject.AddComponent<Collider>().
			return c;
		}

		// A placeholder object: silent until played, off until turned on.
		private static GameObject Blank(string name, bool on = false, GameObject parent = null)
		{
			// A blank carries an audio source, an animation, a renderer and a light, so scripts
			// that reach for any of these find one.
			GameObject go = Obj(name, parent);
			go.AddComponent<AudioSource>().playOnAwake = false;
			go.AddComponent<Animation>();
			go.AddComponent<Renderer>();
			go.AddComponent<Light>();
			// Deactivation comes last, after every component is on. on defaults to false, so only
			// callers that pass true (house, mannequin, car) get an active object.
			go.SetActive(on);
			return go;
		}

		private static GameObject[] Blanks(string name, int count, GameObject parent = null)
		{
			GameObject[] objects = new GameObject[count];
			// Names are numbered from zero: Blanks("Head", 3) gives Head0, Head1 and Head2.
			for (int i = 0; i < count; i++) objects[i] = Blank(name + i, false, parent);
			return objects;
		}

		// A prefab that plays its sound as soon as it is made.
		private static GameObject Sound(string name, string tag = "Untagged")
		{
			GameObject go = Obj(name, null, tag);
			// The clip is set on the source itself, so a copy made from this prefab has its sound.
			go.AddComponent<AudioSource>().clip = new AudioClip { name = name };
			// Callers keep the value returned by Player.Prefab, not the local go.
			return Player.Prefab(go);
		}

		private static GameObject Trigger(string name, string tag = "Untagged", GameObject parent = null)
		{
			GameObject go = Obj(name, parent, tag);
			// The Collider is the trigger's body. The host's enter and exit commands take a
			// trigger's name, which is the name given here.
			go.AddComponent<Collider>();
			return go;
		}

		// The menus' background music, kept across the menu scenes.
		private static void Music()
		{
			// The music object is tagged BackgroundMusic and carries DontDestroyOnLoad. Each menu
			// scene calls Music again, so every build makes a new prefab and a new manager that
			// points at it.
			GameObject music = Sound("BackgroundMusic", "BackgroundMusic");
			music.AddComponent<DontDestroyOnLoad>();
			Add<MusicManagerBG>(Obj("MusicManager"), m => m.musicOBJ = music);
		}

		private static BackButton Back(Options options, string level, bool flip = true)
		{
			// flip defaults to true; Finish and Preview pass false.
			return Add<BackButton>(Obj("BackButton"), b => { b.options = options; b.levelName = level; b.flip = flip; }, "cb");
		}

		// Screens.

		private static void Menu()
		{
			// Each of the two components gets its art fields filled by Add.
			Add<MainMenuButton>(Obj("MainMenu"));
			Add<setFont>(Obj("Fonts"));
			GameObject news = Obj("News");
			// The GUITexture goes on first, so it is already on the object when urlRender is
			// added.
			news.AddComponent<GUITexture>();
			Add<urlRender>(news);
			Music();
		}

		private static void ChapterSelection()
		{
			Add<ChapterSelect>(Sourced("ChapterSelect"));
			GameObject level = Obj("LevelSelectTexture");
			level.AddComponent<GUITexture>();
			// justHeight is 9 here; the Chapter3 hint uses 8.
			Add<guiTextureFontFix>(level, f => f.justHeight = 9);
			Back(null, "Menu");
			Music();
		}

		private static void Finish(string page)
		{
			// page is the chapter code ("c1", "c2" or "c3") taken from the table entry.
			Add<ChapterFinish>(Obj("ChapterFinish"), f => f.currentPage = page);
			Back(null, "ChapterSelection", false);
			Music();
		}

		private static void Preview()
		{
			GameObject heads = Sourced("Preview");
			// The three heads are children of the object that carries PreviewCycle.
			Blanks("Head", 3, heads);
			Add<PreviewCycle>(heads);
			Back(null, "Preview", false);
			// Only stringTextuk is wired; the other fields of the caption are left to Fill.
			Add<LabelScaleText>(Obj("Caption"), l => l.stringTextuk = "Preview");
		}

		private static void PlayerSetup()
		{
			// There are six characters, each with a GUITexture, and they are handed to PlayerSetup
			// as obg.
			GameObject[] characters = Blanks("Character", 6);
			foreach (GameObject c in characters) c.AddComponent<GUITexture>();
			Add<PlayerSetup>(Sourced("PlayerSetup"), p => p.obg = characters);
			Back(null, "ChapterSelection");
			Music();
		}

		// The level loader is one prefab for the whole run, as an asset is, so the copy every Lobby
		// makes has the view ID the host's buffered LoadLevel was sent from.
		private static GameObject levelLoader;

		private static void Lobby()
		{
			// levelLoader is static, so it survives scene changes. It is built and made a prefab
			// on the first Lobby build only, and every later build reuses it.
			if (levelLoader == null)
			{
				levelLoader = Obj("NetworkLevelLoad");
				levelLoader.AddComponent<NetworkView>();
				levelLoader.AddComponent<NetworkLevelLoad>();
				Player.Prefab(levelLoader);
			}
			// Each Lobby gets the same prefab reference through networkLevelLoad.
			Add<Lobby>(Obj("Lobby"), l => l.networkLevelLoad = levelLoader);
			Back(null, "PlayerSetup");
			Music();
		}

		// Stands in for the studio's chat server: a room of the chat lobby's game type, hosted in this
		// process and registered with the master server before the lobby asks for it.
		private static void ChatServer()
		{
			// The server takes 8 connections on port 25003 with NAT off. The first argument to
			// RegisterHost is the game type "DMH", which is the gameName that
			// ConnectGuiMasterServer passes to RequestHostList, so its poll finds this room.
			Network.InitializeServer(8, 25003, false);
			MasterServer.RegisterHost("DMH", "Room DMH", "chat");
		}

		// Levels.

		// The player of a story chapter: tagged Player, with its controller, camera and pads.
		private static GameObject StoryPlayer()
		{
			GameObject player = Sourced("Player");
			// The Player tag replaces the Untagged default that Sourced gives.
			player.tag = "Player";
			player.AddComponent<CharacterController>();
			GameObject pivot = Obj("CameraPivot", player);
			// The camera is tagged MainCamera before OptionsPause is wired, so Camera.main on the
			// next lines finds it; Chapter1 and Chapter3 rely on the same camera.
			Obj("Main Camera", pivot, "MainCamera").AddComponent<Camera>();
			Add<FirstPersonControl>(player, f =>
			{
				// The touch pads are made inside the wiring, so only the controller holds them.
				f.moveTouchPad = Obj("LeftTouchPad").AddComponent<Joystick>();
				f.rotateTouchPad = Obj("RightTouchPad").AddComponent<Joystick>();
				f.cameraPivot = pivot.transform;
			});
			// Ground is added after FirstPersonControl on the same object.
			player.AddComponent<Ground>();
			Add<Timerz>(Obj("Timer"));
			Add<OptionsPause>(Sourced("OptionsPause"), o => o.cameraObj = Camera.main);
			Music();
			return player;
		}

		// The level's ground (the stand-in has no collisions): after the controller's move each
		// frame, the player stands at y = 0 instead of falling through.
		private sealed class Ground : MonoBehaviour
		{
			private void Update()
			{
				Vector3 p = transform.position;
				// For example, a position of (2, -0.3, 5) becomes (2, 0, 5); a positive y is left
				// alone.
				if (p.y < 0) transform.position = new Vector3(p.x, 0, p.z);
			}
		}

		private static void Tagged(params string[] tags)
		{
			// Each tag is used as both the name and the tag of its trigger: "postbox" gives an
			// object named postbox that is tagged postbox.
			foreach (string tag in tags) Trigger(tag, tag);
		}

		private static void Chapter1()
		{
			GameObject player = StoryPlayer();
			// Interact1 sits on the player itself, next to the controller.
			Add<Interact1>(player);
			Tagged("postbox", "chairspooky", "backtombstone", "frontdoor", "gravestone", "keybower", "sandbags", "trash1", "trash2", "trash3", "trash4", "windowcandle", "windowhammer", "windowhammer2", "car", "car2");
			GameObject wallHole = Trigger("SoundAnimationTrigger WallHole");
			// The wall trigger carries its own clip, with playOnAwake turned off so it stays
			// silent until played; its obj field is kept null.
			wallHole.AddComponent<AudioSource>().clip = new AudioClip { name = "wallHole" };
			wallHole.audio.playOnAwake = false;
			Add<TriggerActivateSound>(wallHole, t => t.bonusPoint = 2, "obj");
			Add<TriggerEventCounter>(wallHole);
			GameObject car = Trigger("AnimationTrigger Car");
			// The car trigger is worth 3 bonus points and has destroy set.
			Add<TriggerActivateAnimation>(car, t => { t.bonusPoint = 3; t.destroy = true; }, "obj");
			car.AddComponent<Animation>();
			Add<TriggerEventCounter>(car);
			// Add returns the component, so the Collider is added to the same object after it.
			Add<soundTriggerBarrels>(Sourced("SoundTrigger Barrels"), s => s.waitTime = 1).gameObject.AddComponent<Collider>();
			GameObject crate = Sourced("Crate");
			crate.AddComponent<RigidbodySleepOnAwake>();
			// The crate is not a trigger; RigidTrigger reaches it through obj1.
			Add<TriggerActivateRigid>(Trigger("RigidTrigger"), t => t.obj1 = crate);
			GameObject ghost = Trigger("GhostTrigger");
			// @event escapes the C# keyword. The ghost starts off and the trigger waits 1.
			Add<TriggerActivateObject>(ghost, t => { t.wait = 1; t.@event = Blank("ghost"); });
			Add<TriggerEventCounter>(ghost);
			// The candle starts on (true), so the deactivation trigger has something to turn off.
			Add<TriggerDeActivateObject>(Trigger("CandleTrigger"), t => t.@event = Blank("candle", true));
			// Chapter1Finish is a key in the table and builds Finish("c1").
			Add<TriggerLoadLevel>(Trigger("Ending"), t => { t.levelName = "Chapter1Finish"; t.waitDestroy = 1; });
			GameObject lamp = Obj("Lamp", null, "Light");
			// The lamp stands at z = 10, and DistanceChecker measures from the player's transform.
			lamp.transform.position = new Vector3(0, 0, 10);
			lamp.AddComponent<Light>();
			Add<flickerLight>(lamp);
			Add<DistanceChecker>(lamp, d => d.player = player.transform);
			Add<lightsSet>(Obj("Lights"));
			Add<WaitSoundPlay>(Sourced("Owl"), w => w.time = 5, "obj");
			GameObject crow = Obj("Crow");
			crow.AddComponent<Animation>();
			// The crow gets its Animation before WaitAnimationPlay is added: animation "fly", at
			// speed 2, after a time of 8.
			Add<WaitAnimationPlay>(crow, w => { w.time = 8; w.aniName = "fly"; w.aniSpeed = 2; }, "obj");
			Add<WaitDestroy>(Obj("Smoke"), w => w.time = 10, "obj");
			GameObject fade = Obj("Fade");
			// The GUITexture is added inside the wiring and assigned at the same moment.
			Add<fadeInOut>(fade, f => f.myGui = fade.AddComponent<GUITexture>());
			GameObject fps = Obj("FPS");
			fps.AddComponent<GUIText>();
			Add<framesPerSecond>(fps);
			// The Renderer goes on the Ground object after disableLightmap, with lightmapIndex 0.
			Add<disableLightmap>(Obj("Ground")).gameObject.AddComponent<Renderer>().lightmapIndex = 0;
			GameObject mailbox = Trigger("Mailbox");
			mailbox.transform.position = new Vector3(0, 0, 5);
			// Camera.main here is the StoryPlayer camera, because StoryPlayer ran first in this
			// method.
			Add<Label>(mailbox, l => { l.guiCamera = Camera.main; l.labelText = "?  ?  ?"; });
		}

		private static void Chapter2()
		{
			GameObject player = StoryPlayer();
			// Both houses start active.
			Add<Interact2>(player, i => { i.house = Blank("house", true); i.house2 = Blank("house2", true); });
			Tagged("hallway", "doorslocked", "locker", "lockeropen", "sofa", "bookroom", "tablelights", "candleman", "applebox", "boxes", "bed", "binbags", "internet", "bombtable", "suinote");
			Trigger("SoundTrigger");
			GameObject tube = Obj("Tube");
			tube.AddComponent<Light>();
			Add<flickeringLight>(tube);
			GameObject ghost = Obj("Ghost");
			ghost.AddComponent<Renderer>();
			Add<SilentHillDisolve>(ghost, s => s.SliceTime = 2);
			GameObject sheet = Obj("Sheet");
			// The three vertices make a single triangle for CrumpleMesh to work on.
			sheet.AddComponent<MeshFilter>().mesh.vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) };
			Add<CrumpleMesh>(sheet, m => m.scale = 0.5f);
		}

		private static void Chapter3()
		{
			GameObject player = StoryPlayer();
			Add<Interact3>(player, i =>
			{
				// camOBJ is the object of the StoryPlayer's main camera.
				i.camOBJ = Camera.main.gameObject;
				i.mannequin = Blank("mannequin", true);
			});
			Tagged("bridge", "bike", "boats", "alleyway", "woodendoor", "generator", "watersplash", "woodlocked", "carwater", "signpost", "plank", "cafe", "planebridge", "boatmove", "behindboats", "lockerschool", "school", "teacherboard", "corner", "schooldis", "watercube");
			Trigger("AlleyBin");
			GameObject water = Obj("Water");
			// The Renderer is added inside the wiring, and its material becomes mat.
			Add<animateMyLiquid>(water, a => a.mat = water.AddComponent<Renderer>().material);
			GameObject hint = Obj("Hint");
			// The inset is 100 by 50 at offset (10, 10).
			hint.AddComponent<GUITexture>().pixelInset = new Rect(10, 10, 100, 50);
			Add<guiTextureFontFix>(hint, f => f.justHeight = 8);
		}

		// A multiplayer map: the spawn, the touch pads, the pause menu and the map's events.
		private static void Map()
		{
			Obj("LeftTouchPad").AddComponent<Joystick>();
			Obj("RightTouchPad").AddComponent<Joystick>();
			// Seven footprints are made. Each is its own obj and is made a prefab; the prefab
			// references go to both NetworkPlayers and NetworkPlayerFP.
			GameObject[] footprints = new GameObject[7];
			for (int i = 0; i < footprints.Length; i++)
			{
				GameObject fp = Obj("Footprint" + i);
				fp.AddComponent<Renderer>();
				fp.AddComponent<NetworkFootprint>().obj = fp;
				footprints[i] = Player.Prefab(fp);
			}
			GameObject player = Sourced("Player");
			player.tag = "Player";
			player.AddComponent<CharacterController>();
			player.AddComponent<NetworkView>();
			GameObject pivot = Obj("CameraPivot", player);
			GameObject camera = Obj("Camera", pivot);
			camera.AddComponent<Camera>();
			// The camera starts inactive. The two MouseLooks and the RotationConstraint are also
			// turned off in the wiring below.
			camera.SetActive(false);
			GameObject torch = Obj("Torch", player);
			torch.AddComponent<Light>();
			Add<NetworkPlayers>(player, p =>
			{
				p.cameraPivot = pivot.transform;
				p.cameraObj = camera;
				p.torch = torch;
				p.mouseLook = player.AddComponent<MouseLook>();
				p.mouseLook2 = camera.AddComponent<MouseLook>();
				p.rotationConstraint = player.AddComponent<RotationConstraint>();
				p.mouseLook.enabled = p.mouseLook2.enabled = p.rotationConstraint.enabled = false;
				p.fp = footprints;
				p.dashes = Blanks("dash", 6, player);
				p.mans = new[] { Sound("mannequin0"), Sound("mannequin1") };
				p.zones = new[] { Sound("zone0"), Sound("zone1") };
				// timers has two entries, like mans and zones.
				p.timers = new float[2];
			}, "networkObjEvent", "tempObject");
			Add<NetworkPlayerFP>(player, f => f.fp = footprints);
			player.AddComponent<Ground>();
			// The player becomes a prefab only after all its components are on it, and its
			// transform is NetworkSpawn's playerPrefab.
			Player.Prefab(player);
			Add<NetworkSpawn>(Obj("NetworkSpawn"), s =>
			{
				s.playerPrefab = player.transform;
				// There are two spawn points, both at the origin.
				s.spawnLocations = new[] { Obj("Spawn1").transform, Obj("Spawn2").transform };
			});
			GameObject options = Sourced("NetworkOptionsPause");
			options.AddComponent<NetworkView>();
			NetworkOptionsPause pause = Add<NetworkOptionsPause>(options, o =>
			{
				o.sounds = Blanks("chatSound", 5);
				o.adventureText = new string[2];
			}, "cameraObj", "networkP");
			MapEvent("Event1");
			MapEvent("Event2");
			Add<NetworkTriggerSound>(Trigger("Bell"), s => s.obj = Blank("bellSound"));
			Add<DoorEvents>(Trigger("DoorTrigger"), d =>
			{
				d.obj = new[] { Blank("shutSound"), Blank("rattleSound"), Blank("door", true) };
				d.collider2 = Trigger("DoorTrigger2").collider;
			});
			Add<TriggerChalkStory>(Trigger("Chalkboard"), t =>
			{
				t.obj = Blanks("story", 12);
				t.question = Blank("question", true);
				t.sounds = Blanks("storySound", 30);
			});
			GameObject lamp = Obj("Lamp");
			lamp.AddComponent<Light>();
			Add<NetworkflickerLight>(lamp);
			// The two map parts are prefabs, and SpawnMapParts is asked for four of them.
			GameObject[] parts = { Player.Prefab(Obj("Corridor")), Player.Prefab(Obj("Room")) };
			Add<SpawnMapParts>(Obj("MapParts"), s => { s.partsToUse = parts; s.numToSpawn = 4; });
			Add<FaceDistanceVRCamera>(Obj("Watcher"), f => { f.nop = pause; f.rotateObj = Blank("watcherFace", true).transform; });
		}

		// One map event: a trigger that lights up and fades, and a zone that fades its target.
		private static void MapEvent(string name)
		{
			// Both triggers are children of the event's parent, and so are the marks and the zone
			// target.
			GameObject parent = Obj(name);
			GameObject trigger = Trigger("Trigger", "Untagged", parent);
			GameObject zone = Trigger("Zone", "Untagged", parent);
			Add<NetworkObjEvent>(trigger, e =>
			{
				e.materials = Blanks("mark", 3, parent);
				e.parent = parent;
				// The trigger's disableThese lists the zone and the trigger itself.
				e.disableThese = new[] { zone, trigger };
			}, "animations", "noe");
			Add<NetworkObjEvent>(zone, e =>
			{
				e.target = Blank("zoneMark", true, parent);
				e.parent = parent;
				// An empty array is given on purpose, because Fill does not fill GameObject[]
				// fields.
				e.disableThese = new GameObject[0];
			}, "animations", "noe");
		}
	}
}
