// Stand-in of Unity 4's immediate-mode GUI: each GUI call of the frame's OnGUI pass is recorded in a display list
// (kind, screen rect, text or texture name, colour alpha); GUI.Button answers true when this frame's touch or click
// ends inside its rect and began inside it on a frame that drew it (Unity's hot control). Styles and skins are plain data.
// What is drawn inside a group (or scroll view) is cut to it, as Unity clips it: the display list holds the cut rect.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum EventType { MouseDown = 0, MouseUp = 1, KeyDown = 4, KeyUp = 5, Repaint = 7 }

	public sealed class GUIEntry
	{
		public string Kind, Text, Texture;
		public Rect Rect;
		public float Alpha;
		public override string ToString()
		{
			string what = Texture != null ? "tex " + Texture : "";
			if (!string.IsNullOrEmpty(Text)) what += (what.Length > 0 ? " " : "") + "\"" + Text.Replace("\n", "\\n") + "\"";
			return string.Format("{0} {1} {2}{3}", Kind, Rect, what, Alpha < 0.999f ? string.Format(" alpha {0:F2}", Alpha) : "");
		}
	}

	public sealed class Event
	{
		public EventType type;
		public Vector2 mousePosition;
		public static Event current { get; internal set; }
	}

	public sealed class GUIStyleState { public Color textColor = Color.black; public Texture2D background; }

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		static readonly GUIStyle noneStyle = new GUIStyle();
		public static GUIStyle none { get { return noneStyle; } }
	}

	public sealed class GUISkin : Object { }

	public sealed class GUILayoutOption { internal float value; }

	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
		public static GUISkin skin;

		public static List<GUIEntry> DisplayList { get; private set; }
		static List<GUIEntry> building = new List<GUIEntry>();
		static readonly Stack<KeyValuePair<Vector2, Rect?>> groups = new Stack<KeyValuePair<Vector2, Rect?>>();
		static Vector2 offset;
		static Rect? clip;	// the open groups' screen rect (none open: no clip)

		static GUI() { DisplayList = new List<GUIEntry>(); }

		internal static void Reset() { DisplayList = new List<GUIEntry>(); building = new List<GUIEntry>(); skin = null; pressed.Clear(); }

		internal static void BeginFrame()
		{
			building = new List<GUIEntry>();
			groups.Clear(); offset = Vector2.zero; clip = null;
			Event e = new Event { type = EventType.Repaint };
			Touch? t = Input.touchCount > 0 ? Input.GetTouch(0) : (Touch?)null;
			if (t.HasValue) e.mousePosition = new Vector2(t.Value.position.x, Screen.height - t.Value.position.y);
			else e.mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (Input.GetMouseButtonDown(0)) e.type = EventType.MouseDown;
			else if (Input.GetMouseButtonUp(0)) e.type = EventType.MouseUp;
			else if (Input.KeysDown.Any()) e.type = EventType.KeyDown;
			else if (Input.KeysUp.Any()) e.type = EventType.KeyUp;
			screenPoint = e.mousePosition;
			clickEnded = e.type == EventType.MouseUp;
			pressing = e.type == EventType.MouseDown;
			if (pressing) pressed.Clear();
			Event.current = e;
		}
		internal static void EndFrame() { DisplayList = building; }
		// each script's OnGUI starts from the default GUI state, as Unity saves and restores it around the call
		internal static void BeginScript()
		{
			color = backgroundColor = contentColor = Color.white;
			skin = null;
			groups.Clear(); offset = Vector2.zero; clip = null;
		}
		static Vector2 screenPoint;
		static bool clickEnded, pressing;
		// the buttons (screen rects) the press began on: only they can be clicked when it ends
		static readonly List<Rect> pressed = new List<Rect>();

		// the rect as it lands on the screen, within the open groups
		static Rect ToScreen(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }
		// the part of a screen rect inside another; none: zero width or height
		static Rect Cut(Rect r, Rect c)
		{
			float x = Math.Max(r.x, c.x), y = Math.Max(r.y, c.y);
			return new Rect(x, y, Math.Max(0, Math.Min(r.x + r.width, c.x + c.width) - x), Math.Max(0, Math.Min(r.y + r.height, c.y + c.height) - y));
		}
		// what is drawn inside a group is cut to it; nothing of it inside: nothing drawn
		static void Record(string kind, Rect r, string text, Texture tex)
		{
			Rect sr = ToScreen(r);
			if (clip.HasValue && (sr = Cut(sr, clip.Value)).width * sr.height <= 0) return;
			building.Add(new GUIEntry { Kind = kind, Rect = sr, Text = text, Texture = tex == null ? null : tex.name, Alpha = color.a });
		}
		static bool Clicked(Rect r)
		{
			Rect sr = ToScreen(r);
			if (pressing && sr.Contains(screenPoint)) pressed.Add(sr);
			return clickEnded && sr.Contains(screenPoint) && pressed.Contains(sr);
		}

		public static void DrawTexture(Rect r, Texture t) { Record("texture", r, null, t); }
		public static void DrawTextureWithTexCoords(Rect r, Texture t, Rect uv) { Record("texture", r, null, t); }

		public static void Label(Rect r, string text) { Record("label", r, text, null); }
		public static void Label(Rect r, string text, GUIStyle s) { Record("label", r, text, null); }
		public static void Label(Rect r, Texture t) { Record("label", r, null, t); }
		public static void Box(Rect r, string text) { Record("box", r, text, null); }
		public static void Box(Rect r, Texture t) { Record("box", r, null, t); }
		public static void Box(Rect r, Texture t, GUIStyle s) { Record("box", r, null, t); }

		public static bool Button(Rect r, string text) { Record("button", r, text, null); return Clicked(r); }
		public static bool Button(Rect r, string text, GUIStyle s) { Record("button", r, text, null); return Clicked(r); }
		public static bool Button(Rect r, Texture t) { Record("button", r, null, t); return Clicked(r); }
		public static bool Button(Rect r, Texture t, GUIStyle s) { Record("button", r, null, t); return Clicked(r); }

		// the typed text of the frame (host input "type") goes into the field
		public static string TextField(Rect r, string text, int maxLength, GUIStyle s)
		{
			text = (text ?? "") + Input.inputString;
			if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
			Record("textfield", r, text, null);
			return text;
		}

		public static void BeginGroup(Rect r) { BeginGroup(r, true); }
		static void BeginGroup(Rect r, bool cut)
		{
			groups.Push(new KeyValuePair<Vector2, Rect?>(offset, clip));
			Rect sr = ToScreen(r);
			if (cut) clip = clip.HasValue ? Cut(sr, clip.Value) : sr;
			offset = new Vector2(sr.x, sr.y);
		}
		public static void EndGroup()
		{
			KeyValuePair<Vector2, Rect?> g = groups.Count > 0 ? groups.Pop() : new KeyValuePair<Vector2, Rect?>(Vector2.zero, null);
			offset = g.Key; clip = g.Value;
		}
		// the view shows through position, scrolled
		public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view)
		{
			BeginGroup(position);
			offset -= scroll;
			return scroll;
		}
		public static void EndScrollView() { EndGroup(); }

		// the game sizes its windows by their art, which is a blank 64x64 here: what a window draws is not cut to it
		public static Rect Window(int id, Rect r, WindowFunction func, string title, GUIStyle s)
		{
			Record("window", r, title, null);
			BeginGroup(r, false);
			try { func(id); } finally { EndGroup(); }
			return r;
		}
	}

	public static class GUILayout
	{
		static readonly Stack<float> areaY = new Stack<float>();
		static Rect area;
		static float cursorY;
		public static GUILayoutOption Height(float h) { return new GUILayoutOption { value = h }; }
		public static void BeginArea(Rect r) { areaY.Push(cursorY); area = r; cursorY = 0; GUI.BeginGroup(r); }
		public static void BeginArea(Rect r, GUIStyle s) { BeginArea(r); }
		public static void EndArea() { GUI.EndGroup(); cursorY = areaY.Count > 0 ? areaY.Pop() : 0; }
		public static void Label(string text, GUIStyle s, params GUILayoutOption[] options) { Label(text, options); }
		public static void Label(string text, params GUILayoutOption[] options)
		{
			float h = options.Length > 0 ? options[0].value : 20f;
			GUI.Label(new Rect(0, cursorY, area.width, h), text);
			cursorY += h;
		}
	}
}
