/*
 * Plain stand-in for the Unity 4 engine, not the engine: the player loop. One frame is 1/30 s of
 * game time times Time.timeScale. A newly built scene gets Awake on all its objects, then each
 * enabled behaviour gets Start once before its first Update; each frame then runs FixedUpdate,
 * Update, Invoke timers, coroutines and one OnGUI pass, and ends with destroys and a pending level
 * load. Messages are found by name through reflection. The public members at the bottom are the
 * host's side: the example program and the tests drive the game through them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Control
	{
		public string Kind;
		public Rect Rect;
		public string Text;
		public string Style;

		public override string ToString()
		{
			return Kind + " \"" + Text.Replace("\n", "\\n") + "\" " + Rect + " style=" + Style;
		}
	}

	public static class Player
	{
		public const float FrameTime = 1f / 30f;

		private sealed class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public float next;
			public float rate;
		}

		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<Coroutine> routines = new List<Coroutine>();
		private static readonly List<Timer> timers = new List<Timer>();
		private static readonly List<Object> doomed = new List<Object>();
		private static readonly List<GameObject> built = new List<GameObject>();
		private static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		private static List<Control> frameControls = new List<Control>();
		private static List<Control> lastControls = new List<Control>();
		private static Control pendingClick;
		private static Control pendingType;
		private static string typedText;
		private static bool building;
		internal static string pendingLevel;
		public static int frameCount;

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			if (building) built.Add(go);
		}

		internal static GameObject[] Live()
		{
			return objects.ToArray();
		}

		internal static void Log(string kind, string text)
		{
			Output(kind + ": " + text);
		}

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour mb && !building && !c.gameObject.isAsset && c.gameObject.activeInHierarchy) Awake(mb);
		}

		private static void Awake(MonoBehaviour mb)
		{
			mb.awoken = true;
			Call(mb, "Awake", null, false);
		}

		private static void Wake(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed) Awake(mb);
				if (c is AudioSource a && a.playOnAwake && a.clip != null) a.Play();
			}
		}

		private static void WakeTree(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			Wake(go);
			foreach (Transform child in go.transform.children.ToArray()) WakeTree(child.gameObject);
		}

		internal static void ActiveChanged(GameObject go, bool on)
		{
			if (building || go.isAsset) return;
			Log("active", go.name + (on ? " on" : " off"));
			if (on) WakeTree(go);
			else routines.RemoveAll(r => r.owner.transform.root == go.transform.root && !r.owner.gameObject.activeInHierarchy);
		}

		internal static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null) && !doomed.Contains(obj)) doomed.Add(obj);
		}

		private static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				// Components are only marked destroyed and taken out of the lists; unlike Unity,
				// no OnDisable or OnDestroy message reaches the destroyed behaviours.
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				objects.Remove(go);
				go.transform.parent?.children.Remove(go.transform);
			}
			else if (obj is Component c && !(obj is Transform))
			{
				// Destroying a Transform on its own does nothing here, while Unity refuses it and
				// logs an error telling the caller to destroy the game object instead.
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		private static bool Dead(MonoBehaviour mb)
		{
			return mb.destroyed || mb.gameObject.destroyed;
		}

		// A copy of the object with its children and components: public fields of the game's
		// scripts and the engine components' own state are copied, and references into the
		// copied object point at the copy.
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation, Action<GameObject> beforeAwake)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(source, map, null);
			clone.name = source.name + "(Clone)";
			if (position.HasValue) clone.transform.position = position.Value;
			if (rotation.HasValue) clone.transform.rotation = rotation.Value;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			beforeAwake?.Invoke(clone);
			if (!building) WakeTree(clone);
			return map[original];
		}

		private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, Transform parent)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.SetActiveQuietly(source.activeSelf);
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, map, go.transform);
			return go;
		}

		private static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			Assembly engine = typeof(Object).Assembly;
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Of the game's scripts only public fields are copied, and only arrays get a
					// copy of their own; Unity also copies private fields marked SerializeField
					// and gives the clone its own copies of serialized lists and serializable
					// class instances.
					if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly || !(f.IsPublic || t.Assembly == engine)) continue;
					f.SetValue(to, MapValue(f.GetValue(from), map));
				}
			}
		}

		private static object MapValue(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(MapValue(array.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		private static MethodInfo FindMethod(Type type, string name, bool hasArg)
		{
			if (methods.TryGetValue((type, name, hasArg), out MethodInfo found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int count = m.GetParameters().Length;
					if (m.Name == name && (count == 0 || count == 1 && hasArg) && (found == null || count == 1 == hasArg)) found = m;
				}
			}
			return methods[(type, name, hasArg)] = found;
		}

		internal static object Call(MonoBehaviour mb, string name, object arg, bool hasArg, bool runCoroutine = true)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, hasArg);
			return m == null ? null : Invoke(mb, m, m.GetParameters().Length == 0 ? null : new[] { arg }, runCoroutine);
		}

		internal static object Invoke(MonoBehaviour mb, MethodInfo m, object[] args, bool runCoroutine = true)
		{
			object result = null;
			try
			{
				result = m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Log("error", e.InnerException.GetType().Name + " in " + mb.GetType().Name + "." + m.Name + ": " + e.InnerException.Message);
			}
			if (runCoroutine && result is IEnumerator routine) StartCoroutine(mb, routine);
			return result;
		}

		internal static void Send(GameObject go, string name, object arg, bool hasArg, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && !mb.destroyed && FindMethod(mb.GetType(), name, hasArg) != null)
				{
					received = true;
					Call(mb, name, arg, hasArg);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver) Log("error", "SendMessage " + name + " has no receiver on " + go.name);
		}

		internal static void Broadcast(string name, object arg, bool hasArg)
		{
			foreach (GameObject go in Live())
				if (!go.destroyed && go.activeInHierarchy) Send(go, name, arg, hasArg, SendMessageOptions.DontRequireReceiver);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			// A coroutine starts here even on an inactive object, where Unity refuses it with an
			// error.
			if (routine != null && Step(c)) routines.Add(c);
			return c;
		}

		private static bool Step(Coroutine c)
		{
			c.steppedFrame = frameCount;
			try
			{
				if (!c.routine.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Log("error", e.GetType().Name + " in " + c.owner.GetType().Name + " coroutine: " + e.Message);
				return false;
			}
			c.waitFor = c.routine.Current;
			if (c.waitFor is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
			return true;
		}

		private static bool Ready(Coroutine c)
		{
			if (c.steppedFrame == frameCount) return false;
			if (c.waitFor is WaitForSeconds) return Time.time + 0.0001f >= c.resumeAt;
			if (c.waitFor is WWW www) www.Wait();
			// Any other yielded value, another Coroutine included, resumes on the next frame,
			// while Unity waits for a yielded Coroutine to finish.
			return true;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time, float rate)
		{
			timers.Add(new Timer { owner = owner, method = method, next = Time.time + time, rate = rate });
		}

		private static IEnumerable<MonoBehaviour> Running()
		{
			foreach (GameObject go in Live())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled && mb.started) yield return mb;
			}
		}

		private static void RunStarts()
		{
			foreach (GameObject go in Live())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					if (c is MonoBehaviour mb && mb.awoken && !mb.started && mb.enabled && !mb.destroyed)
					{
						mb.started = true;
						Call(mb, "Start", null, false);
					}
				}
			}
		}

		private static void LoadNow(string name)
		{
			Action build = BuildScene?.Invoke(name);
			if (build == null)
			{
				Log("error", "Level '" + name + "' couldn't be loaded because it is not in the scene table");
				return;
			}
			foreach (GameObject go in Live())
				if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			Application.loadedLevelName = name;
			Time.levelLoadTime = Time.time;
			lastControls = new List<Control>();
			GUIUtility.keyboardControl = 0;
			built.Clear();
			building = true;
			try
			{
				build();
			}
			finally
			{
				building = false;
			}
			Log("load", name);
			// Only Awake runs on the new scene's objects; no OnLevelWasLoaded message is
			// broadcast, as Unity does after a level load.
			foreach (GameObject go in built.ToArray())
				if (!go.destroyed && !go.isAsset && go.activeInHierarchy) Wake(go);
		}

		// The host's side.

		// Gives the builder of the scene of that name, or null when there is none.
		public static Func<string, Action> BuildScene;

		public static Action<string> Output = Console.WriteLine;

		public static IReadOnlyList<Control> Controls
		{
			get { return lastControls; }
		}

		public static bool Quitting
		{
			get { return Application.quitRequested; }
		}

		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			timers.Clear();
			doomed.Clear();
			built.Clear();
			frameControls = new List<Control>();
			lastControls = new List<Control>();
			pendingClick = pendingType = null;
			pendingLevel = null;
			building = false;
			frameCount = 0;
			Time.time = Time.deltaTime = Time.levelLoadTime = 0;
			Time.timeScale = 1;
			Screen.lockCursor = false;
			Application.loadedLevelName = string.Empty;
			Application.quitRequested = false;
			Input.pressed.Clear();
			Input.down.Clear();
			Input.axes.Clear();
			GUI.Reset();
			QualitySettings.Reset();
			Random.Reset();
			Network.Reset();
			PlayerPrefs.Load();
		}

		public static void Begin(string scene)
		{
			LoadNow(scene);
		}

		// Takes a built object (and its children) out of the scene: an asset such as a prefab.
		public static GameObject Prefab(GameObject go)
		{
			go.isAsset = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		public static void Frame()
		{
			frameCount++;
			// Each frame advances a fixed 1/30 s of game time scaled by timeScale, unlike Unity,
			// whose deltaTime is the measured length of the last frame.
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.down.Clear();
			Input.down.UnionWith(Input.pressed);
			Input.pressed.Clear();
			Network.Pump();
			RunStarts();
			// FixedUpdate runs exactly once per frame, before Update; Unity runs it on its own
			// fixed timestep, which can mean zero or several calls in one frame.
			foreach (MonoBehaviour mb in Running()) Call(mb, "FixedUpdate", null, false);
			foreach (MonoBehaviour mb in Running()) Call(mb, "Update", null, false);
			foreach (Timer t in timers.ToArray())
			{
				if (Dead(t.owner)) timers.Remove(t);
				else if (Time.time + 0.0001f >= t.next)
				{
					if (t.rate > 0) t.next += t.rate;
					else timers.Remove(t);
					Call(t.owner, t.method, null, false);
				}
			}
			foreach (Coroutine c in routines.ToArray())
			{
				if (!routines.Contains(c)) continue;
				if (Dead(c.owner) || Ready(c) && !Step(c)) routines.Remove(c);
			}
			frameControls = new List<Control>();
			// OnGUI runs once per frame for a Repaint event only, while Unity calls it once for
			// each GUI event, layout and input events included, so button presses here come only
			// from Click.
			Event.current.type = EventType.Repaint;
			foreach (MonoBehaviour mb in Running())
			{
				GUI.skin = null;
				Call(mb, "OnGUI", null, false);
			}
			lastControls = frameControls;
			pendingClick = pendingType = null;
			foreach (Object o in doomed.ToArray()) DestroyNow(o);
			doomed.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadNow(level);
			}
		}

		public static void Run(float seconds)
		{
			for (float elapsed = 0; elapsed + 0.0001f < seconds && !Quitting;)
			{
				Frame();
				elapsed += Time.timeScale > 0 ? Time.deltaTime : FrameTime;
			}
		}

		internal static bool Control(string kind, Rect rect, string text, GUIStyle style)
		{
			frameControls.Add(new Control { Kind = kind, Rect = rect, Text = text ?? string.Empty, Style = style.ToString() });
			if (kind != "Button" || pendingClick == null || !pendingClick.Rect.Equals(rect) || pendingClick.Text != (text ?? string.Empty)) return false;
			pendingClick = null;
			return true;
		}

		internal static string Typed(Rect rect, string text, int maxLength, GUIStyle style)
		{
			if (pendingType != null && pendingType.Rect.Equals(rect))
			{
				text = typedText.Length > maxLength ? typedText.Substring(0, maxLength) : typedText;
				pendingType = null;
				GUIUtility.keyboardControl = frameControls.Count + 1;
			}
			frameControls.Add(new Control { Kind = "TextField", Rect = rect, Text = text ?? string.Empty, Style = style.ToString() });
			return text ?? string.Empty;
		}

		// The button is pressed in the next frame.
		public static void Click(Control button)
		{
			pendingClick = button;
		}

		// The text field holds the text from the next frame.
		public static void Type(Control field, string text)
		{
			pendingType = field;
			typedText = text;
		}

		// The key is down for the one next frame.
		public static void Press(KeyCode key)
		{
			Input.pressed.Add(key);
		}

		public static void Axis(string name, float value)
		{
			Input.axes[name] = value;
		}

		// The trigger messages between the player (the object tagged Player) and the first active
		// object of that name or path with an enabled collider, each side getting the other's
		// collider. False when there is no such object.
		public static bool Contact(string name, bool enter)
		{
			GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
			if (players.Length == 0) return false;
			foreach (GameObject other in Live())
			{
				Collider collider = other.collider;
				if (other.destroyed || collider == null || !collider.enabled || !other.activeInHierarchy || !Matches(other, name)) continue;
				string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
				Send(players[0], message, collider, true, SendMessageOptions.DontRequireReceiver);
				Send(other, message, players[0].collider, true, SendMessageOptions.DontRequireReceiver);
				return true;
			}
			return false;
		}

		internal static bool Matches(GameObject go, string path)
		{
			string[] names = path.Trim('/').Split('/');
			if (go.name != names[names.Length - 1]) return false;
			Transform t = go.transform;
			int i = names.Length - 2;
			for (; i >= 0 && t.parent != null && t.parent.name == names[i]; i--) t = t.parent;
			return i < 0;
		}
	}
}
