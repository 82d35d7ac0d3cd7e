// Stand-in of Unity 4's Resources: a text file under any Resources folder of the game's trees (any extension) is a
// TextAsset; a prefab comes from the host's registry; art (Texture2D, AudioClip, Mesh, Material, Font) that no file
// provides is a blank placeholder named by its path, except in a folder that ships art files (empty .png files): there only
// those exist, as a comic's pages do. Paths are case-insensitive, as in Unity. A missing TextAsset is null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		// the Resources folders, set by the host
		public static readonly List<string> Folders = new List<string>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static Dictionary<string, string> files;
		static HashSet<string> artFolders;

		internal static void Reset() { prefabs.Clear(); cache.Clear(); files = null; }

		// a prefab the game loads from Resources at this path (built by the host in prefab mode)
		public static void RegisterPrefab(string path, GameObject prefab) { prefabs[Key(path)] = prefab; }

		static string Key(string path) { return path.Replace('\\', '/').Trim('/').ToLowerInvariant(); }

		static Dictionary<string, string> Files()
		{
			if (files != null) return files;
			files = new Dictionary<string, string>();
			artFolders = new HashSet<string>();
			foreach (string folder in Folders.Where(Directory.Exists))
				foreach (string f in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
				{
					if (f.EndsWith(".cs") || f.EndsWith(".meta")) continue;
					string rel = Path.GetRelativePath(folder, f).Replace('\\', '/');
					string dir = Path.GetDirectoryName(rel);
					string key = Key((string.IsNullOrEmpty(dir) ? "" : dir + "/") + Path.GetFileNameWithoutExtension(rel));
					if (!files.ContainsKey(key)) files[key] = f;
					if (IsImage(f)) artFolders.Add(Key(dir ?? ""));
				}
			return files;
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type type)
		{
			if (path == null) return null;
			string key = Key(path);
			GameObject prefab;
			if (prefabs.TryGetValue(key, out prefab))
			{
				if (typeof(Component).IsAssignableFrom(type)) return prefab.GetComponent(type);
				if (type.IsAssignableFrom(typeof(GameObject))) return prefab;
				return null;
			}
			string file;
			bool isText = Files().TryGetValue(key, out file) && !IsAudio(file) && !IsImage(file);
			if (file != null && IsAudio(file) && type == typeof(Object)) type = typeof(AudioClip);
			if (type == typeof(TextAsset) || (isText && type.IsAssignableFrom(typeof(TextAsset))))
				return isText ? Cached(key + "#text", () => new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file))) : null;
			if (type == typeof(Object) || type == typeof(Texture) || type == typeof(Texture2D))
				return file == null && artFolders.Contains(Key(Path.GetDirectoryName(key) ?? "")) ? null : Cached(key + "#tex", () => new Texture2D(64, 64) { name = path });
			if (type == typeof(AudioClip)) return Cached(key + "#clip", () => new AudioClip { name = Path.GetFileName(path) });
			if (type == typeof(Mesh)) return Cached(key + "#mesh", () => Mesh.Placeholder(Path.GetFileName(path)));
			if (type == typeof(Material)) return Cached(key + "#mat", () => new Material(Shader.Find("Diffuse")) { name = Path.GetFileName(path) });
			if (type == typeof(Font)) return Cached(key + "#font", () => new Font { name = Path.GetFileName(path) });
			return null;
		}

		static bool IsAudio(string file) { return new[] { ".ogg", ".wav", ".mp3" }.Contains(Path.GetExtension(file).ToLowerInvariant()); }
		static bool IsImage(string file) { return new[] { ".png", ".jpg", ".psd", ".tga" }.Contains(Path.GetExtension(file).ToLowerInvariant()); }

		static Object Cached(string key, Func<Object> make)
		{
			Object o;
			if (cache.TryGetValue(key, out o) && Object.Alive(o)) return o;
			return cache[key] = make();
		}

		// the assets under a folder: its files (data, and the blank art placeholders shipped as empty files) and prefabs
		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
		public static Object[] LoadAll(string path, Type type)
		{
			string prefix = Key(path);
			prefix = prefix.Length == 0 ? "" : prefix + "/";
			List<Object> found = new List<Object>();
			foreach (string key in Files().Keys.Where(k => k.StartsWith(prefix)).OrderBy(k => k))
			{
				string file = Files()[key];
				if (type == typeof(AudioClip) ? !IsAudio(file) : typeof(Texture).IsAssignableFrom(type) ? !IsImage(file) : type == typeof(TextAsset) && (IsAudio(file) || IsImage(file))) continue;
				Object o = Load(key, type);
				if (o != null) found.Add(o);
			}
			foreach (string key in prefabs.Keys.Where(k => k.StartsWith(prefix)).OrderBy(k => k))
			{
				Object o = Load(key, type);
				if (o != null) found.Add(o);
			}
			return found.ToArray();
		}

		public static Object[] FindObjectsOfTypeAll(Type type) { return Engine.FindAllOfType(type).ToArray(); }
		public static void UnloadAsset(Object asset) { }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}
}
