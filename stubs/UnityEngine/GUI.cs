/*
 * Plain stand-in for the Unity 4 engine, not the engine: the immediate-mode GUI. Nothing is drawn;
 * each call in an OnGUI pass is recorded as a control of the frame (kind, rectangle, text, style),
 * a button answers true in the frame the host clicks it, and a text field returns what the host
 * typed into it. Skins are blank placeholders whose named styles exist for any name. A field the
 * host types into takes the keyboard focus until the next level loads.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum EventType
	{
		Layout,
		Repaint
	}

	public sealed class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public sealed class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public sealed class RectOffset
	{
		public int left;
		public int right;
		public int top;
		public int bottom;
	}

	public sealed class GUIStyle
	{
		public string name;
		internal string skinName;
		public int fontSize;
		public float fixedWidth;
		public RectOffset padding = new RectOffset();

		public GUIStyle()
		{
		}

		internal GUIStyle(string skinName, string name)
		{
			this.skinName = skinName;
			this.name = name;
		}

		public Vector2 CalcSize(GUIContent content)
		{
			float size = fontSize > 0 ? fontSize : 12;
			return new Vector2(content.text.Length * size * 0.5f, size + 4);
		}

		public void Draw(Rect position, string text, bool isHover, bool isActive, bool on, bool hasKeyboardFocus)
		{
			Player.Control("Label", position, text, this);
		}

		public static implicit operator GUIStyle(string styleName)
		{
			return GUI.skin.GetStyle(styleName);
		}

		public override string ToString()
		{
			return skinName + "." + name;
		}
	}

	public class GUISkin : Object
	{
		private readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		private GUIStyle[] custom;
		public Font font;

		public GUIStyle label { get { return GetStyle("label"); } }
		public GUIStyle button { get { return GetStyle("button"); } }
		public GUIStyle box { get { return GetStyle("box"); } }
		public GUIStyle textField { get { return GetStyle("textfield"); } }
		public GUIStyle verticalScrollbar { get { return GetStyle("verticalscrollbar"); } }
		public GUIStyle verticalScrollbarThumb { get { return GetStyle("verticalscrollbarthumb"); } }

		public GUIStyle[] customStyles
		{
			get
			{
				if (custom == null)
				{
					custom = new GUIStyle[32];
					for (int i = 0; i < custom.Length; i++) custom[i] = GetStyle("custom" + i);
				}
				return custom;
			}
		}

		public GUIStyle GetStyle(string styleName)
		{
			string key = styleName.ToLowerInvariant();
			if (!styles.TryGetValue(key, out GUIStyle style)) styles[key] = style = new GUIStyle(name, styleName);
			return style;
		}
	}

	public static class GUIUtility
	{
		// The id of the control with the keyboard focus, 0 when none has it.
		public static int keyboardControl;
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		private static GUISkin current;
		internal static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
		public static Color color = new Color(1, 1, 1, 1);

		public static GUISkin skin
		{
			get { return current ?? defaultSkin; }
			set { current = value; }
		}

		internal static void Reset()
		{
			current = null;
			color = new Color(1, 1, 1, 1);
			GUIUtility.keyboardControl = 0;
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, skin.button);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Player.Control("Button", position, text, style);
		}

		public static void Label(Rect position, string text)
		{
			Label(position, text, skin.label);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Player.Control("Label", position, text, style);
		}

		public static void Box(Rect position, string text)
		{
			Player.Control("Box", position, text, skin.box);
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			return TextField(position, text, maxLength, skin.textField);
		}

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			return Player.Typed(position, text, maxLength, style);
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Player.Control("Window", clientRect, text, skin.GetStyle("window"));
			func(id);
			return clientRect;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}
	}

	public static class GUILayout
	{
		public static void Label(string text)
		{
			Player.Control("Label", new Rect(), text, GUI.skin.label);
		}

		public static Vector2 BeginScrollView(Vector2 scrollPosition)
		{
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}

		public static void BeginHorizontal()
		{
		}

		public static void EndHorizontal()
		{
		}
	}
}
