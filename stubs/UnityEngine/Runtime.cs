// Stand-in of Unity 4's player services: Application, Screen, Time, Debug, PlayerPrefs (kept in a file under
// persistentDataPath), SystemInfo and the old iPhone settings. The platform is Android, the game's platform.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Fixed enum values and static settings stand in for the player's services. Application, Time
	/// and Debug hand level loading, the clock and output to Engine. PlayerPrefs reloads its file
	/// whenever persistentDataPath points elsewhere.
	/// </summary>
	public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
	public enum SystemLanguage { English = 10, Japanese = 22, Korean = 23 }
	public enum ScreenOrientation { LandscapeLeft = 3 }
	public enum iPhoneGeneration { Unknown = 0, iPad1Gen = 7, iPad2Gen = 10, iPad3Gen = 12 }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		public static string loadedLevelName { get { return Engine.loadedLevelName; } }
		public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "sirdeath-data");
		/// <summary>
		/// This gives the same folder as persistentDataPath in this stub, unlike Unity, where
		/// dataPath is the game's own data folder.
		/// </summary>
		public static string dataPath { get { return persistentDataPath; } }
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void Quit() { Engine.QuitRequested = true; Engine.Output("Application.Quit"); }
		/// <summary>
		/// The URL is only recorded and printed here, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) { Engine.OpenedUrls.Add(url); Engine.Output("Application.OpenURL " + url); }
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed settable fields in this stub, unlike Unity, where width and height are
		/// read-only and report the device's screen.
		/// </summary>
		public static int width = 480, height = 320;
		public static float dpi = 160f;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float fixedDeltaTime = Engine.FrameStep;
		public static float time { get { return Engine.gameTime; } }
		public static float deltaTime { get { return Engine.inFixedUpdate ? fixedDeltaTime : Engine.frameDelta; } }
		public static float timeSinceLevelLoad { get { return Engine.gameTime - Engine.levelLoadTime; } }
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return false; } }
		public static void Log(object message) { if (Engine.LogEnabled) Engine.Output("[log] " + message); }
		public static void LogWarning(object message) { if (Engine.LogEnabled) Engine.Output("[warning] " + message); }
		public static void LogError(object message) { Engine.LogError(message == null ? "null" : message.ToString()); }
	}

	// Kept in the file "PlayerPrefs" under Application.persistentDataPath, written on every change.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedFrom;

		internal static void Reset() { values = null; loadedFrom = null; }
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs"); } }

		static Dictionary<string, object> Values()
		{
			if (values != null && loadedFrom == FilePath) return values;
			values = new Dictionary<string, object>();
			loadedFrom = FilePath;
			if (!File.Exists(FilePath)) return values;
			foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
			{
				string[] p = line.Split(new[] { '\t' }, 3);
				if (p.Length < 3) continue;
				string key = Unescape(p[1]), v = Unescape(p[2]);
				if (p[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
				else if (p[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
				else values[key] = v;
			}
			return values;
		}

		static void Write()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, values.Select(kv =>
				(kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Escape(kv.Key) + "\t" +
				Escape(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))), Encoding.UTF8);
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}

		static void Set(string key, object v) { Values()[key] = v; Write(); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		static T Get<T>(string key, T none) { object v; return Values().TryGetValue(key, out v) && v is T ? (T)v : none; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void DeleteAll() { Values().Clear(); Write(); }
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Device.UniqueId; } }
		public static string deviceModel { get { return Device.Model; } }
	}

	public static class iPhoneSettings
	{
		public static iPhoneGeneration generation { get { return iPhoneGeneration.Unknown; } }
	}
}
