// Stand-in of Unity 4's Input (and the old iPhoneInput): the host queues each frame's touches, mouse and keys;
// a touch also drives mouse button 0, as Unity does on a phone. Positions are bottom-left based, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
	public enum iPhoneTouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}
	public struct iPhoneTouch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public float deltaTime;
		public iPhoneTouchPhase phase;
	}

	public enum KeyCode
	{
		None = 0, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
		LeftShift = 304, LeftControl = 306, LeftAlt = 308
	}

	public static class Input
	{
		enum Pending { None, Down, Move, Up }
		static Pending pendingTouch;
		static Vector2 pendingPos;
		static bool fingerDown;
		static Vector2 fingerPos, lastFingerPos;
		static readonly List<Touch> touchList = new List<Touch>();
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly List<KeyValuePair<KeyCode, bool>> pendingKeys = new List<KeyValuePair<KeyCode, bool>>();
		static string pendingString = "";
		static bool mouseDown, mouseUp;

		// Fire4-6 are the game's own axes; the stand-in puts them on J, K, L
		static readonly Dictionary<string, KeyCode[]> buttons = new Dictionary<string, KeyCode[]>
		{
			{ "Fire1", new[] { KeyCode.LeftControl } }, { "Fire2", new[] { KeyCode.LeftAlt } }, { "Fire3", new[] { KeyCode.LeftShift } },
			{ "Fire4", new[] { KeyCode.J } }, { "Fire5", new[] { KeyCode.K } }, { "Fire6", new[] { KeyCode.L } },
			{ "Horizontal", new[] { KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.A, KeyCode.D } },
			{ "Vertical", new[] { KeyCode.DownArrow, KeyCode.UpArrow, KeyCode.S, KeyCode.W } },
		};

		internal static void Reset()
		{
			pendingTouch = Pending.None; fingerDown = false; touchList.Clear(); held.Clear(); down.Clear(); up.Clear();
			pendingKeys.Clear(); pendingString = ""; inputString = ""; mouseDown = mouseUp = false;
		}

		// ---- host side: what the player does before the next frame (screen pixels, bottom-left origin)
		public static void QueueTouchDown(Vector2 p) { pendingTouch = Pending.Down; pendingPos = p; }
		public static void QueueTouchMove(Vector2 p) { pendingTouch = Pending.Move; pendingPos = p; }
		public static void QueueTouchUp(Vector2 p) { pendingTouch = Pending.Up; pendingPos = p; }
		public static void QueueKey(KeyCode k, bool pressed) { pendingKeys.Add(new KeyValuePair<KeyCode, bool>(k, pressed)); }
		public static void QueueText(string s) { pendingString += s; }

		internal static void BeginFrame()
		{
			touchList.Clear(); down.Clear(); up.Clear(); mouseDown = mouseUp = false;
			inputString = pendingString; pendingString = "";
			foreach (var k in pendingKeys)
			{
				if (k.Value) { if (held.Add(k.Key)) down.Add(k.Key); }
				else if (held.Remove(k.Key)) up.Add(k.Key);
			}
			pendingKeys.Clear();
			lastFingerPos = fingerPos;
			TouchPhase phase;
			switch (pendingTouch)
			{
				case Pending.Down: fingerDown = true; mouseDown = true; fingerPos = lastFingerPos = pendingPos; phase = TouchPhase.Began; break;
				case Pending.Move: fingerDown = true; fingerPos = pendingPos; phase = TouchPhase.Moved; break;
				case Pending.Up: fingerDown = false; mouseUp = true; fingerPos = pendingPos; phase = TouchPhase.Ended; break;
				default: phase = TouchPhase.Stationary; break;
			}
			// At most one touch, with fingerId 0, is ever listed, because only one pending finger
			// is kept; Unity lists one Touch for each finger on the screen.
			if (pendingTouch != Pending.None || fingerDown)
				touchList.Add(new Touch { fingerId = 0, position = fingerPos, deltaPosition = fingerPos - lastFingerPos, deltaTime = Time.deltaTime, phase = phase });
			pendingTouch = Pending.None;
		}

		// ---- the game's side
		public static string inputString { get; private set; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int i) { return touchList[i]; }
		public static Vector3 mousePosition { get { return new Vector3(fingerPos.x, fingerPos.y, 0); } }
		public static bool GetMouseButton(int b) { return b == 0 && (fingerDown || mouseUp); }
		public static bool GetMouseButtonDown(int b) { return b == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && mouseUp; }

		public static bool GetKey(KeyCode k) { return held.Contains(k) || up.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
		// the game asks for the digit keys by name ("1", "2")
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyCode.Alpha0 + (name[0] - '0')); }
		internal static IEnumerable<KeyCode> KeysDown { get { return down; } }
		internal static IEnumerable<KeyCode> KeysUp { get { return up; } }

		static KeyCode[] Button(string name)
		{
			KeyCode[] keys;
			if (!buttons.TryGetValue(name, out keys)) throw new ArgumentException("Input Button " + name + " is not setup.");
			return keys;
		}
		public static float GetAxis(string name)
		{
			KeyCode[] keys = Button(name);
			// Axes jump straight to -1, 0 or 1 in this stub, and both keys held give 0; Unity's
			// GetAxis eases keyboard axes toward those values by the axis' sensitivity and
			// gravity, which only GetAxisRaw skips.
			if (name == "Horizontal" || name == "Vertical")
				return (GetKey(keys[1]) || GetKey(keys[3]) ? 1f : 0f) - (GetKey(keys[0]) || GetKey(keys[2]) ? 1f : 0f);
			return keys.Any(GetKey) ? 1f : 0f;
		}
		public static bool GetButton(string name) { return Button(name).Any(GetKey); }
		public static bool GetButtonUp(string name) { return Button(name).Any(GetKeyUp); }
	}

	public static class iPhoneInput
	{
		public static int touchCount { get { return Input.touchCount; } }
		public static iPhoneTouch GetTouch(int i)
		{
			Touch t = Input.GetTouch(i);
			return new iPhoneTouch { fingerId = t.fingerId, position = t.position, deltaPosition = t.deltaPosition, deltaTime = t.deltaTime, phase = (iPhoneTouchPhase)t.phase };
		}
	}
}
