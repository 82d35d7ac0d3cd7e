// Stand-in of Unity 4's immediate-mode GUI: each GUI call of the frame's OnGUI pass is recorded in a display list
// (kind, screen rect, text or texture name, colour alpha); GUI.Button answers true when this frame's touch or click
// ends inside its rect and began inside it on a frame that drew it (Unity's hot control). Styles, skins, contents and GUI.matrix are plain data (the matrix applies to hit tests).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum ImagePosition { ImageLeft, ImageAbove, ImageOnly, TextOnly }
	public enum TextClipping { Overflow, Clip }
	public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Ignore = 11, Used = 12 }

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
		public KeyCode keyCode;
		public int button, clickCount = 1;
		public char character;
		public static Event current { get; internal set; }
		public void Use() { type = EventType.Used; }
		public bool isMouse { get { return type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseDrag; } }
		public bool isKey { get { return type == EventType.KeyDown || type == EventType.KeyUp; } }
	}

	public sealed class GUIStyleState { public Color textColor = Color.black; public Texture2D background; }
	public sealed class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int l, int r, int t, int b) { left = l; right = r; top = t; bottom = b; }
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
		public RectOffset border = new RectOffset(), margin = new RectOffset(), padding = new RectOffset(), overflow = new RectOffset();
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool wordWrap, richText = true, stretchWidth = true, stretchHeight;
		public TextClipping clipping;
		public ImagePosition imagePosition;
		public Vector2 contentOffset;
		public float fixedWidth, fixedHeight;
		public string name = "";
		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			if (other == null) return;
			normal = new GUIStyleState { textColor = other.normal.textColor, background = other.normal.background };
			font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment;
			wordWrap = other.wordWrap; clipping = other.clipping; contentOffset = other.contentOffset; name = other.name;
		}
		static readonly GUIStyle noneStyle = new GUIStyle { name = "none" };
		public static GUIStyle none { get { return noneStyle; } }
		public Vector2 CalcSize(GUIContent c) { int size = fontSize > 0 ? fontSize : 13; return new Vector2((c.text ?? "").Length * size * 0.6f, size * 1.2f); }
		public float CalcHeight(GUIContent c, float width) { return CalcSize(c).y; }
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public sealed class GUISkin : Object
	{
		public Font font;
		public GUIStyle box = new GUIStyle(), label = new GUIStyle(), textField = new GUIStyle(), textArea = new GUIStyle(), button = new GUIStyle(),
			toggle = new GUIStyle(), window = new GUIStyle(), horizontalSlider = new GUIStyle(), verticalSlider = new GUIStyle(), scrollView = new GUIStyle();
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle GetStyle(string name) { return customStyles.FirstOrDefault(s => s.name == name) ?? new GUIStyle { name = name }; }
	}

	public sealed class GUIContent
	{
		public string text = "", tooltip = "";
		public Texture image;
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public static GUIContent none { get { return new GUIContent(); } }
	}

	public sealed class GUILayoutOption { internal float value; }

	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
		public static int depth;
		public static bool enabled = true, changed;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static string tooltip = "";
		static GUISkin skinField;
		public static GUISkin skin { get { return skinField ?? (skinField = new GUISkin { name = "default skin" }); } set { skinField = value; } }

		public static List<GUIEntry> DisplayList { get; private set; }
		static List<GUIEntry> building = new List<GUIEntry>();
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 offset;

		static GUI() { DisplayList = new List<GUIEntry>(); }

		internal static void Reset() { DisplayList = new List<GUIEntry>(); building = new List<GUIEntry>(); skinField = null; pressed.Clear(); }

		internal static void BeginFrame()
		{
			building = new List<GUIEntry>();
			groups.Clear(); offset = Vector2.zero;
			Event e = new Event { type = EventType.Repaint };
			Touch? t = Input.touchCount > 0 ? Input.GetTouch(0) : (Touch?)null;
			if (t.HasValue) e.mousePosition = new Vector2(t.Value.position.x, Screen.height - t.Value.position.y);
			else e.mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (Input.GetMouseButtonDown(0)) e.type = EventType.MouseDown;
			else if (Input.GetMouseButtonUp(0)) e.type = EventType.MouseUp;
			else if (Input.KeysDown.Any()) { e.type = EventType.KeyDown; e.keyCode = Input.KeysDown.First(); }
			else if (Input.KeysUp.Any()) { e.type = EventType.KeyUp; e.keyCode = Input.KeysUp.First(); }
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
			matrix = Matrix4x4.identity;
			enabled = true;
			depth = 0;
			skinField = null;
			groups.Clear(); offset = Vector2.zero;
		}
		static Vector2 screenPoint;
		static bool clickEnded, pressing;
		// the buttons (screen rects) the press began on: only they can be clicked when it ends
		static readonly List<Rect> pressed = new List<Rect>();

		// the rect as it lands on the screen: group offsets, then the matrix
		static Rect ToScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x + offset.x, r.y + offset.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.x + offset.x + r.width, r.y + offset.y + r.height, 0));
			return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
		}
		static void Record(string kind, Rect r, string text, Texture tex)
		{
			building.Add(new GUIEntry { Kind = kind, Rect = ToScreen(r), Text = text, Texture = tex == null ? null : tex.name, Alpha = color.a });
		}
		static bool Clicked(Rect r)
		{
			Rect sr = ToScreen(r);
			if (pressing && enabled && sr.Contains(screenPoint)) pressed.Add(sr);
			return enabled && clickEnded && sr.Contains(screenPoint) && pressed.Contains(sr);
		}

		public static void DrawTexture(Rect r, Texture t) { Record("texture", r, null, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode m) { Record("texture", r, null, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode m, bool alphaBlend) { Record("texture", r, null, t); }
		public static void DrawTexture(Rect r, Texture t, ScaleMode m, bool alphaBlend, float aspect) { Record("texture", r, null, t); }
		public static void DrawTextureWithTexCoords(Rect r, Texture t, Rect uv) { Record("texture", r, null, t); }
		public static void DrawTextureWithTexCoords(Rect r, Texture t, Rect uv, bool alphaBlend) { Record("texture", r, null, t); }

		public static void Label(Rect r, string text) { Record("label", r, text, null); }
		public static void Label(Rect r, string text, GUIStyle s) { Record("label", r, text, null); }
		public static void Label(Rect r, Texture t) { Record("label", r, null, t); }
		public static void Label(Rect r, Texture t, GUIStyle s) { Record("label", r, null, t); }
		public static void Label(Rect r, GUIContent c) { Record("label", r, c.text, c.image); }
		public static void Label(Rect r, GUIContent c, GUIStyle s) { Record("label", r, c.text, c.image); }
		public static void Box(Rect r, string text) { Record("box", r, text, null); }
		public static void Box(Rect r, string text, GUIStyle s) { Record("box", r, text, null); }
		public static void Box(Rect r, Texture t) { Record("box", r, null, t); }
		public static void Box(Rect r, Texture t, GUIStyle s) { Record("box", r, null, t); }
		public static void Box(Rect r, GUIContent c) { Record("box", r, c.text, c.image); }
		public static void Box(Rect r, GUIContent c, GUIStyle s) { Record("box", r, c.text, c.image); }

		public static bool Button(Rect r, string text) { Record("button", r, text, null); return Clicked(r); }
		public static bool Button(Rect r, string text, GUIStyle s) { Record("button", r, text, null); return Clicked(r); }
		public static bool Button(Rect r, Texture t) { Record("button", r, null, t); return Clicked(r); }
		public static bool Button(Rect r, Texture t, GUIStyle s) { Record("button", r, null, t); return Clicked(r); }
		public static bool Button(Rect r, GUIContent c) { Record("button", r, c.text, c.image); return Clicked(r); }
		public static bool Button(Rect r, GUIContent c, GUIStyle s) { Record("button", r, c.text, c.image); return Clicked(r); }
		public static bool RepeatButton(Rect r, string text) { Record("button", r, text, null); return enabled && Input.GetMouseButton(0) && ToScreen(r).Contains(screenPoint); }
		public static bool Toggle(Rect r, bool value, string text) { Record("toggle", r, text, null); return Clicked(r) ? !value : value; }

		// the typed text of the frame (host input "type") goes into the field
		public static string TextField(Rect r, string text) { return TextField(r, text, -1); }
		public static string TextField(Rect r, string text, int maxLength)
		{
			text = (text ?? "") + Input.inputString;
			if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
			Record("textfield", r, text, null);
			return text;
		}
		public static string TextField(Rect r, string text, GUIStyle s) { return TextField(r, text, -1); }
		public static string TextField(Rect r, string text, int maxLength, GUIStyle s) { return TextField(r, text, maxLength); }

		public static void BeginGroup(Rect r) { groups.Push(offset); offset += new Vector2(r.x, r.y); }
		public static void BeginGroup(Rect r, GUIStyle s) { BeginGroup(r); }
		public static void BeginGroup(Rect r, string text) { BeginGroup(r); }
		public static void BeginGroup(Rect r, Texture t) { BeginGroup(r); }
		public static void EndGroup() { offset = groups.Count > 0 ? groups.Pop() : Vector2.zero; }
		public static Vector2 BeginScrollView(Rect position, Vector2 scroll, Rect view)
		{
			BeginGroup(new Rect(position.x - scroll.x, position.y - scroll.y, view.width, view.height));
			return scroll;
		}
		public static void EndScrollView() { EndGroup(); }

		public static Rect Window(int id, Rect r, WindowFunction func, string title)
		{
			Record("window", r, title, null);
			BeginGroup(r);
			try { func(id); } finally { EndGroup(); }
			return r;
		}
		public static Rect Window(int id, Rect r, WindowFunction func, string title, GUIStyle s) { return Window(id, r, func, title); }
		public static Rect Window(int id, Rect r, WindowFunction func, GUIContent c) { return Window(id, r, func, c.text); }
		public static void DragWindow() { }
		public static void DragWindow(Rect r) { }
		public static void FocusControl(string name) { }
		public static void SetNextControlName(string name) { }
	}

	public static class GUILayout
	{
		static readonly Stack<float> areaY = new Stack<float>();
		static Rect area;
		static float cursorY;
		public static GUILayoutOption Height(float h) { return new GUILayoutOption { value = h }; }
		public static GUILayoutOption Width(float w) { return new GUILayoutOption { value = w }; }
		public static void BeginArea(Rect r) { areaY.Push(cursorY); area = r; cursorY = 0; GUI.BeginGroup(r); }
		public static void BeginArea(Rect r, GUIStyle s) { BeginArea(r); }
		public static void EndArea() { GUI.EndGroup(); cursorY = areaY.Count > 0 ? areaY.Pop() : 0; }
		static Rect Next(GUILayoutOption[] options)
		{
			float h = options != null && options.Length > 0 ? options[0].value : 20f;
			Rect r = new Rect(0, cursorY, area.width, h);
			cursorY += h;
			return r;
		}
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Label(Next(options), text); }
		public static void Label(string text, GUIStyle s, params GUILayoutOption[] options) { GUI.Label(Next(options), text); }
		public static void Label(Texture t, params GUILayoutOption[] options) { GUI.Label(Next(options), t); }
		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Button(Next(options), text); }
		public static bool Button(string text, GUIStyle s, params GUILayoutOption[] options) { return GUI.Button(Next(options), text); }
		public static void Space(float pixels) { cursorY += pixels; }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void FlexibleSpace() { }
	}

	public static class GUIUtility
	{
		public static int hotControl, keyboardControl;
		public static Vector2 GUIToScreenPoint(Vector2 p) { return p; }
		public static Vector2 ScreenToGUIPoint(Vector2 p) { return p; }
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot)
		{
			GUI.matrix = Matrix4x4.TRS(new Vector3(pivot.x, pivot.y, 0), Quaternion.identity, new Vector3(scale.x, scale.y, 1)) *
				Matrix4x4.TRS(new Vector3(-pivot.x, -pivot.y, 0), Quaternion.identity, Vector3.one) * GUI.matrix;
		}
		public static void RotateAroundPivot(float angle, Vector2 pivot) { }
	}
}
