// One run of the game in the host: the device's data folder, the gold server stand-in, the level table, the frame
// loop with scripted input, and the screen print. Program.cs and the tests both start the game through it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using GoldServerStandIn;
using UnityEngine;

public sealed class Session : IDisposable
{
	public const int ServerPort = 10111;
	// where the gold server stand-in listens and the scenes point GoldSync and GiftModule: this machine
	// (SIRDEATH_SERVER_IP may pick another loopback address, for test runs side by side)
	public static readonly string ServerIp = Environment.GetEnvironmentVariable("SIRDEATH_SERVER_IP") ?? "127.0.0.1";
	public readonly GoldServer Server;
	public readonly List<string> Loads = new List<string>();
	public int Frame { get; private set; }
	readonly SortedDictionary<int, List<Action>> schedule = new SortedDictionary<int, List<Action>>();
	readonly Action<string> print;

	// A fresh start of the game's process: engine and game statics reset, data in dataDir (the server's state too)
	public Session(string dataDir, int width = 480, int height = 320, bool log = false, Action<string> print = null)
	{
		this.print = print ?? (s => { });
		Engine.Reset();
		Directory.CreateDirectory(dataDir);
		Application.persistentDataPath = Path.GetFullPath(dataDir);
		Device.Reset();
		Environment.SetEnvironmentVariable("HOME", Application.persistentDataPath); // the device's personal folder (ScorePref)
		Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Application.persistentDataPath); // what .NET on Linux answers for it
		Screen.width = width;
		Screen.height = height;
		Engine.LogEnabled = log;
		Engine.Output = this.print;
		ResetGameStatics();
		Resources.Folders.Clear();
		Resources.Folders.AddRange(ResourceFolders());
		Scenes.Register();
		Engine.LevelLoaded += (index, name) => { Loads.Add(name); this.print(string.Format("== frame {0}: level {1} \"{2}\" loaded", Frame, index, name)); };
		Server = new GoldServer(ServerIp, ServerPort, Path.Combine(Application.persistentDataPath, "GoldServer"));
		Server.Start();
	}

	public void Dispose() { Server.Dispose(); }

	// Level 0 is the publisher splash; any other level starts as the game does: level 0's Awake, then that level.
	// Each add is a GameObject named by its first class, with the classes of "A+B" on it in that order.
	public void Start(int level = 0, IEnumerable<string> add = null)
	{
		Engine.LoadNow(0);
		if (level != 0) Engine.LoadNow(level);
		foreach (string classes in add ?? new string[0])
		{
			GameObject go = new GameObject(classes.Split('+')[0]);
			foreach (string cls in classes.Split('+')) go.AddComponent(cls);
		}
	}

	public void Run(int frames)
	{
		for (int i = 0; i < frames && !Engine.QuitRequested; i++) Step();
	}

	// runs until the condition holds; false if it did not within maxFrames
	public bool RunUntil(Func<bool> done, int maxFrames)
	{
		for (int i = 0; i < maxFrames; i++)
		{
			if (done()) return true;
			Step();
		}
		return done();
	}

	void Step()
	{
		List<Action> due;
		if (schedule.TryGetValue(Frame, out due)) { schedule.Remove(Frame); foreach (Action a in due) a(); }
		Frame++;
		Engine.Frame();
		AwaitNetwork();
	}

	// A frame takes 20 ms on the phone, and a loopback answer comes within it: after a frame, wait while a gold or
	// gift request is on its way (a request left waiting, as a purchase for the store's dialog, stops counting after 1 s)
	readonly Dictionary<Component, DateTime> waitingSince = new Dictionary<Component, DateTime>();
	void AwaitNetwork()
	{
		DateTime until = DateTime.UtcNow.AddSeconds(2);
		while (DateTime.UtcNow < until)
		{
			bool busy = false;
			foreach (GoldSync g in UnityEngine.Object.FindObjectsOfType(typeof(GoldSync)))
				busy |= Waiting(g, g.state == ConnectState.Wait);
			foreach (GiftModule g in UnityEngine.Object.FindObjectsOfType(typeof(GiftModule)))
				busy |= Waiting(g, g.enabled && g.status == GiftStatus.None);
			if (!busy) return;
			System.Threading.Thread.Sleep(1);
		}
	}
	bool Waiting(Component c, bool waiting)
	{
		if (!waiting) { waitingSince.Remove(c); return false; }
		if (!waitingSince.ContainsKey(c)) waitingSince[c] = DateTime.UtcNow;
		return DateTime.UtcNow - waitingSince[c] < TimeSpan.FromSeconds(1);
	}

	public void At(int frame, Action a)
	{
		if (!schedule.ContainsKey(frame)) schedule[frame] = new List<Action>();
		schedule[frame].Add(a);
	}

	// input in GUI coordinates (480x320 based, top-left) scaled to the screen; a tap is down, then up on the next frame
	Vector2 Pos(float x, float y) { return new Vector2(x * Screen.width / 480f, Screen.height - y * Screen.height / 320f); }
	public void Tap(float x, float y) { TapAt(Frame, x, y); }
	public void TapAt(int frame, float x, float y)
	{
		At(frame, () => Input.QueueTouchDown(Pos(x, y)));
		At(frame + 1, () => Input.QueueTouchUp(Pos(x, y)));
	}
	public void Down(int frame, float x, float y) { At(frame, () => Input.QueueTouchDown(Pos(x, y))); }
	public void Move(int frame, float x, float y) { At(frame, () => Input.QueueTouchMove(Pos(x, y))); }
	public void Up(int frame, float x, float y) { At(frame, () => Input.QueueTouchUp(Pos(x, y))); }
	public void Key(KeyCode k) { KeyAt(Frame, k); }
	public void KeyAt(int frame, KeyCode k)
	{
		At(frame, () => Input.QueueKey(k, true));
		At(frame + 1, () => Input.QueueKey(k, false));
	}

	// the input file: "FRAME tap X Y", "FRAME down|move|up X Y", "FRAME key KEYCODE", "FRAME type TEXT",
	// "FRAME pause|resume", "FRAME send OBJECT METHOD [ARG]" (the device's Java side calling the game), "FRAME show",
	// "FRAME server gold N|gift N|down|up" (the server stand-in: this device's balance, a gift queued for it, stop, start)
	public void Script(IEnumerable<string> lines)
	{
		foreach (string raw in lines)
		{
			string line = raw.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			string[] p = line.Split(new[] { ' ' }, 3);
			int f = int.Parse(p[0]);
			string rest = p.Length > 2 ? p[2] : "";
			float[] xy = p[1] == "tap" || p[1] == "down" || p[1] == "move" || p[1] == "up" ? rest.Split(' ').Select(float.Parse).ToArray() : null;
			switch (p[1])
			{
				case "tap": TapAt(f, xy[0], xy[1]); break;
				case "down": Down(f, xy[0], xy[1]); break;
				case "move": Move(f, xy[0], xy[1]); break;
				case "up": Up(f, xy[0], xy[1]); break;
				case "key": KeyAt(f, (KeyCode)Enum.Parse(typeof(KeyCode), rest, true)); break;
				case "type": At(f, () => Input.QueueText(rest)); break;
				case "pause": At(f, () => Engine.ApplicationPause(true)); break;
				case "resume": At(f, () => Engine.ApplicationPause(false)); break;
				case "send": string[] m = rest.Split(new[] { ' ' }, 3); At(f, () => GameObject.Find(m[0]).SendMessage(m[1], m.Length > 2 ? m[2] : "")); break;
				case "show": At(f, () => print(Show())); break;
				case "server": At(f, ServerLine(rest, line)); break;
				default: throw new FormatException("input line: " + line);
			}
		}
	}

	// an input file's server line, done on its frame for the device id of that time
	Action ServerLine(string what, string line)
	{
		string[] w = what.Split(' ');
		switch (w[0])
		{
			case "gold": int gold = int.Parse(w[1]); return () => Server.SetGold(Device.UniqueId, gold);
			case "gift": int gift = int.Parse(w[1]); return () => Server.AddGift(Device.UniqueId, gift);
			case "down": return Server.Stop;
			case "up": return Server.Start;
		}
		throw new FormatException("input line: " + line);
	}

	// what the screen would show: the GUI display list, the panels (where they are now), renderers and texts that a
	// camera of the level shows
	public string Show()
	{
		StringBuilder b = new StringBuilder();
		b.AppendLine(string.Format("-- screen at frame {0}, level {1} \"{2}\"", Frame, Application.loadedLevel, Application.loadedLevelName));
		foreach (GUIEntry e in GUI.DisplayList) b.AppendLine("  gui " + e);
		foreach (Renderer r in Visible<Renderer>().OrderByDescending(r => r.transform.position.z))
		{
			Texture t = r.sharedMaterial == null ? null : r.sharedMaterial.mainTexture;
			if (t == null || r.GetComponent<SysFontText>() != null) continue;
			ImagePanel panel = r.GetComponent<ImagePanel>();
			float alpha = r.sharedMaterial.GetColor("_TintColor").a;
			b.AppendLine((panel != null ? string.Format("  panel {0} {1} tex {2}", r.name, Placed(panel), t.name) : string.Format("  mesh {0} at {1} tex {2}", r.name, r.transform.position, t.name))
				+ (alpha < 0.999f ? string.Format(" alpha {0:F2}", alpha) : ""));
		}
		foreach (SysFontText t in Visible<SysFontText>())
			if (!string.IsNullOrEmpty(t.Text)) b.AppendLine(string.Format("  text {0} \"{1}\"", t.name, t.Text.Replace("\n", "\\n")));
		return b.ToString();
	}

	// a panel's rect where it is now (ImagePanel.Calc's placement undone): it may have moved since its layout
	static Rect Placed(ImagePanel p)
	{
		Vector3 at = p.transform.position, size = p.transform.localScale;
		return new Rect(at.x - size.x / 2 + p.screen_width / 2, p.screen_height / 2 - at.y - size.z / 2, size.x, size.z);
	}

	// shown: active, enabled, not parked at z 1000 (how the game's panels hide), and seen by an enabled camera
	static IEnumerable<T> Visible<T>() where T : Component
	{
		Camera[] cameras = UnityEngine.Object.FindObjectsOfType(typeof(Camera)).Cast<Camera>().Where(c => c.enabled).ToArray();
		foreach (T c in UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>())
		{
			Renderer r = c.GetComponent<Renderer>();
			Behaviour bh = c as Behaviour;
			if ((r != null && !r.enabled) || (bh != null && !bh.enabled) || c.transform.position.z >= 999f || !cameras.Any(cam => Sees(cam, c))) continue;
			yield return c;
		}
	}

	// on a layer of the camera's culling mask and inside its view (a panel: any part of it); the game's cameras look
	// along +z, unturned: the view is orthographicSize high, or fieldOfView wide in height at the object's depth
	static bool Sees(Camera cam, Component c)
	{
		if ((cam.cullingMask & (1 << c.gameObject.layer)) == 0) return false;
		Vector3 d = c.transform.position - cam.transform.position;
		ImagePanel p = c.GetComponent<ImagePanel>();
		Vector3 half = p == null ? Vector3.zero : p.transform.localScale / 2;
		float h = cam.orthographic ? cam.orthographicSize : d.z * Mathf.Tan(cam.fieldOfView * Mathf.Deg2Rad / 2);
		float w = h * cam.rect.width * Screen.width / (cam.rect.height * Screen.height);
		return (cam.orthographic || d.z > 0) && Math.Abs(d.x) - half.x < w && Math.Abs(d.y) - half.z < h;
	}

	// the Resources folders of the game's three trees
	static IEnumerable<string> ResourceFolders()
	{
		string root = ProjectRoot();
		foreach (string tree in new[] { "001_Assets", "002_Assets", "003_Assets" })
		{
			string dir = Path.Combine(root, tree);
			if (!Directory.Exists(dir)) continue;
			foreach (string d in Directory.GetDirectories(dir, "Resources", SearchOption.AllDirectories)) yield return d;
		}
	}

	public static string ProjectRoot()
	{
		for (string d = AppContext.BaseDirectory; d != null; d = Path.GetDirectoryName(d))
			if (File.Exists(Path.Combine(d, "Assembly-CSharp.csproj"))) return d;
		throw new DirectoryNotFoundException("project root (Assembly-CSharp.csproj) not found above " + AppContext.BaseDirectory);
	}

	// A restart: every static field of the game back to its start value (after the device's paths and screen are set)
	static void ResetGameStatics()
	{
		foreach (Type t in typeof(AudioPoolManager).Assembly.GetTypes())
		{
			if (t.IsGenericTypeDefinition) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer == null) continue;
			// the static constructor runs again (reflection's Invoke would not run it a second time)
			DynamicMethod cctor = new DynamicMethod("restart", null, Type.EmptyTypes, t.Module, true);
			ILGenerator il = cctor.GetILGenerator();
			il.Emit(OpCodes.Call, t.TypeInitializer);
			il.Emit(OpCodes.Ret);
			((Action)cctor.CreateDelegate(typeof(Action)))();
		}
	}
}
