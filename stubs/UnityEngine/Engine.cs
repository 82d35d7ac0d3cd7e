// Stand-in of the Unity 4 player loop: the scene's objects, the script lifecycle in Unity's order, simulated time,
// coroutines, Invoke timers, deferred Destroy and LoadLevel. The host (Player/) builds the levels and drives Frame().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameStep = 0.02f;

		// level table, filled by the host: index -> (name, builder)
		public static readonly SortedDictionary<int, KeyValuePair<string, Action>> Levels = new SortedDictionary<int, KeyValuePair<string, Action>>();
		public static event Action<int, string> LevelLoaded;
		public static Action<string> Output = Console.WriteLine;
		public static bool LogEnabled;
		public static readonly List<string> Errors = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static bool QuitRequested;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> components = new List<Component>();
		static readonly List<Component> pendingAwake = new List<Component>();
		static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static readonly HashSet<string> errorSeen = new HashSet<string>();
		static int? pendingLevel;
		static double fixedAccumulator;
		internal static bool inFixedUpdate;
		internal static bool BuildingScene;
		public static bool BuildingPrefab;
		internal static int loadedLevel;
		internal static string loadedLevelName = "";
		internal static float levelLoadTime;
		internal static float gameTime, frameDelta, realTime;
		internal static int frameCount;

		class InvokeEntry { public MonoBehaviour owner; public string name; public float due, repeat; }

		// ---------------------------------------------------------------- reset and levels

		// Back to a fresh start (a new process, as far as the engine's state goes)
		public static void Reset()
		{
			objects.Clear(); components.Clear(); pendingAwake.Clear(); pendingStart.Clear();
			coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); errorSeen.Clear(); Errors.Clear(); OpenedUrls.Clear();
			Levels.Clear(); LevelLoaded = null;
			pendingLevel = null; fixedAccumulator = 0; QuitRequested = false;
			gameTime = frameDelta = realTime = levelLoadTime = 0; frameCount = 0; loadedLevel = 0; loadedLevelName = "";
			Time.timeScale = 1f; Time.fixedDeltaTime = FrameStep;
			Input.Reset(); GUI.Reset(); Resources.Reset(); PlayerPrefs.Reset();
			// The random generator starts from the same seed after every reset, so runs repeat;
			// Unity gives it a different seed at each start of the player.
			Random.seed = 1234;
		}

		public static string LevelName(int index) { return Levels.ContainsKey(index) ? Levels[index].Key : null; }
		public static int LevelIndex(string name)
		{
			foreach (var l in Levels) if (l.Value.Key == name) return l.Key;
			return -1;
		}

		internal static void RequestLoad(int index)
		{
			if (!Levels.ContainsKey(index)) { Output("Level " + index + " couldn't be loaded: not in the level table"); return; }
			pendingLevel = index;
		}
		internal static void RequestLoad(string name)
		{
			int i = LevelIndex(name);
			if (i < 0) { Output("Level '" + name + "' couldn't be loaded: not in the level table"); return; }
			pendingLevel = i;
		}

		// Loads a level now: everything not kept by DontDestroyOnLoad goes, the host builds the new level.
		public static void LoadNow(int index)
		{
			pendingLevel = null;
			foreach (GameObject go in SceneObjects().Where(g => !g.keepOnLoad && (g.transform.parent == null)).ToList())
				Disable(go);
			foreach (GameObject go in SceneObjects().Where(g => !g.keepOnLoad && (g.transform.parent == null)).ToList())
				DestroyNow(go);
			destroyQueue.RemoveAll(d => !Object.Alive(d.Key));
			loadedLevel = index;
			loadedLevelName = Levels[index].Key;
			levelLoadTime = gameTime;
			errorSeen.Clear();
			BuildingScene = true;
			try { Levels[index].Value(); }
			finally { BuildingScene = false; }
			List<Component> wake = new List<Component>(pendingAwake);
			pendingAwake.Clear();
			foreach (Component c in wake) Activate(c);
			foreach (MonoBehaviour b in LiveBehaviours()) Call(b, "OnLevelWasLoaded", index);
			if (LevelLoaded != null) LevelLoaded(index, loadedLevelName);
		}

		// ---------------------------------------------------------------- the frame

		public static void Frame()
		{
			frameCount++;
			// Every frame moves the clocks on by the fixed 0.02 s step, however much real time has
			// passed; in Unity the step is the measured frame time.
			realTime += FrameStep;
			frameDelta = FrameStep * Time.timeScale;
			gameTime += frameDelta;
			Input.BeginFrame();
			RunStarts();
			fixedAccumulator += frameDelta;
			for (int n = 0; n < 10 && fixedAccumulator >= Time.fixedDeltaTime - 1e-6; n++)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				inFixedUpdate = true;
				try
				{
					foreach (MonoBehaviour b in LiveBehaviours()) if (IsRunning(b)) Call(b, "FixedUpdate");
				}
				finally { inFixedUpdate = false; }
				RunStarts();
			}
			if (fixedAccumulator > Time.fixedDeltaTime) fixedAccumulator = 0;
			foreach (MonoBehaviour b in LiveBehaviours()) if (IsRunning(b)) Call(b, "Update");
			StepCoroutines();
			RunInvokes();
			RunStarts();
			foreach (MonoBehaviour b in LiveBehaviours()) if (IsRunning(b)) Call(b, "LateUpdate");
			GUI.BeginFrame();
			// OnGUI runs once per frame here, as a single pass for each script; Unity calls it
			// several times a frame, once for each GUI event such as layout, repaint and input.
			foreach (MonoBehaviour b in LiveBehaviours()) if (IsRunning(b) && FindMethod(b.GetType(), "OnGUI", 0) != null) { GUI.BeginScript(); Call(b, "OnGUI"); }
			GUI.EndFrame();
			foreach (var d in destroyQueue.Where(d => d.Value <= gameTime + 1e-6f).ToList())
			{
				destroyQueue.Remove(d);
				DestroyNow(d.Key);
			}
			if (pendingLevel.HasValue) LoadNow(pendingLevel.Value);
		}

		// OnApplicationPause(true/false) to every live script, as when the app goes to the background and back
		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour b in LiveBehaviours()) if (IsRunning(b)) Call(b, "OnApplicationPause", paused);
		}

		static bool IsRunning(Behaviour b) { return Object.Alive(b) && b.enabledFlag && b.awoken && b.gameObject.activeInHierarchy; }

		static IEnumerable<MonoBehaviour> LiveBehaviours()
		{
			return components.OfType<MonoBehaviour>().Where(b => Object.Alive(b) && !b.gameObject.isAsset).ToList();
		}

		static void RunStarts()
		{
			while (true)
			{
				MonoBehaviour next = pendingStart.FirstOrDefault(b => !Object.Alive(b) || IsRunning(b));
				if (next == null) return;
				pendingStart.Remove(next);
				if (Object.Alive(next)) Call(next, "Start");
			}
		}

		// ---------------------------------------------------------------- objects

		internal static void Register(GameObject go) { objects.Add(go); }

		public static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.destroyed && !g.isAsset); }

		internal static GameObject Find(string name)
		{
			if (name == null) return null;
			string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
			foreach (GameObject go in SceneObjects().OrderBy(g => g.transform.parent == null ? 0 : 1))
			{
				if (go.name != parts[0] || !go.activeInHierarchy) continue;
				if (name.StartsWith("/") && go.transform.parent != null) continue;
				if (parts.Length == 1) return go;
				Transform t = go.transform.Find(parts[1]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		internal static IEnumerable<Object> FindObjectsOfType(Type type)
		{
			if (typeof(GameObject).IsAssignableFrom(type)) return SceneObjects().Where(g => g.activeInHierarchy).Cast<Object>().ToList();
			return components.Where(c => Object.Alive(c) && !c.gameObject.isAsset && type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy).Cast<Object>().ToList();
		}

		// Every object of the type, the inactive ones and the prefabs included
		internal static IEnumerable<Object> FindAllOfType(Type type)
		{
			if (typeof(GameObject).IsAssignableFrom(type)) return objects.Where(g => !g.destroyed).Cast<Object>().ToList();
			return components.Where(c => Object.Alive(c) && type.IsInstanceOfType(c)).Cast<Object>().ToList();
		}

		internal static void KeepOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go == null) return;
			Transform root = go.transform;
			while (root.parent != null) root = root.parent;
			root.gameObject.keepOnLoad = true;
			foreach (Transform t in root.AllChildren()) t.gameObject.keepOnLoad = true;
		}

		// ---------------------------------------------------------------- components and lifecycle

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == typeof(Transform)) return go.transform;
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in req.types)
					if (go.GetComponent(t) == null) AddComponent(go, t);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.Attach(go);
			go.components.Add(c);
			components.Add(c);
			if (go.isAsset) return c;
			if (BuildingScene) { pendingAwake.Add(c); return c; }
			Activate(c);
			return c;
		}

		// Awake (and OnEnable) when the object is active; Start is queued for the next frame
		static void Activate(Component c)
		{
			if (!Object.Alive(c) || c.awoken || !c.gameObject.activeInHierarchy) return;
			c.awoken = true;
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			pendingStart.Add(b);
			Call(b, "Awake");
			if (Object.Alive(b) && b.enabledFlag && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
		}

		internal static void SetEnabled(Behaviour b, bool value)
		{
			if (b.enabledFlag == value) return;
			b.enabledFlag = value;
			if (!b.awoken || b.gameObject == null || b.gameObject.isAsset || !b.gameObject.activeInHierarchy) return;
			Call(b, value ? "OnEnable" : "OnDisable");
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go.activeSelfFlag == value) return;
			bool before = go.activeInHierarchy;
			go.activeSelfFlag = value;
			if (go.isAsset || BuildingScene || before == go.activeInHierarchy) return;
			if (value)
			{
				foreach (Transform t in new[] { go.transform }.Concat(go.transform.AllChildren()))
				{
					if (!t.gameObject.activeInHierarchy) continue;
					foreach (Component c in t.gameObject.components.ToList())
					{
						if (!c.awoken) Activate(c);
						else if (c is Behaviour && ((Behaviour)c).enabledFlag) Call(c, "OnEnable");
					}
				}
			}
			else
			{
				go.activeSelfFlag = true;
				Disable(go);
				go.activeSelfFlag = false;
				coroutines.RemoveAll(co => co.owner.gameObject == go || co.owner.transform.IsChildOf(go.transform));
			}
		}

		// OnDisable on the enabled scripts of an active object tree
		static void Disable(GameObject go)
		{
			foreach (Transform t in new[] { go.transform }.Concat(go.transform.AllChildren()))
			{
				if (!t.gameObject.activeInHierarchy) continue;
				foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>().ToList())
					if (b.awoken && b.enabledFlag && Object.Alive(b)) Call(b, "OnDisable");
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			if (!Object.Alive(obj)) return;
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, gameTime + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (!Object.Alive(obj)) return;
			if (obj is GameObject)
			{
				GameObject go = (GameObject)obj;
				List<Transform> tree = new[] { go.transform }.Concat(go.transform.AllChildren()).ToList();
				if (!go.isAsset)
				{
					if (go.activeInHierarchy) Disable(go);
					foreach (Transform t in tree)
						foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>().ToList())
							if (b.awoken && Object.Alive(b)) Call(b, "OnDestroy");
				}
				foreach (Transform t in tree)
				{
					foreach (Component c in t.gameObject.components) { c.destroyed = true; components.Remove(c); }
					t.gameObject.destroyed = true;
					objects.Remove(t.gameObject);
				}
				go.transform.SetParentRaw(null);
				coroutines.RemoveAll(co => co.owner.destroyed);
				invokes.RemoveAll(i => i.owner.destroyed);
				pendingStart.RemoveAll(b => b.destroyed);
			}
			else if (obj is Component)
			{
				Component c = (Component)obj;
				if (c is Transform) { DestroyNow(c.gameObject); return; }
				if (c is Behaviour && ((Behaviour)c).enabledFlag && c.awoken && c.gameObject.activeInHierarchy) Call(c, "OnDisable");
				if (c is MonoBehaviour && c.awoken) Call(c, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				components.Remove(c);
				coroutines.RemoveAll(co => co.owner == c);
				invokes.RemoveAll(i => i.owner == c);
			}
			else obj.destroyed = true;
		}

		// ---------------------------------------------------------------- Instantiate: a deep copy, as Unity clones a prefab

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<object, object> map = new Dictionary<object, object>();
			bool wasBuildingPrefab = BuildingPrefab;
			BuildingPrefab = false;
			GameObject root;
			try { root = CloneTree(srcGo, map); }
			finally { BuildingPrefab = wasBuildingPrefab; }
			foreach (var pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			root.name = srcGo.name + "(Clone)";
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			List<Component> added = map.Values.OfType<Component>().Where(c => !(c is Transform)).ToList();
			if (BuildingScene) pendingAwake.AddRange(added);
			else foreach (Component c in added) Activate(c);
			return original is Component ? (Object)map[original] : root;
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			GameObject dst = new GameObject(src.name);
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.layer = src.layer; dst.tag = src.tag; dst.activeSelfFlag = src.activeSelfFlag;
			dst.transform.localPos = src.transform.localPos; dst.transform.localRot = src.transform.localRot; dst.transform.localScl = src.transform.localScl;
			foreach (Component c in src.components)
			{
				if (c is Transform || !Object.Alive(c)) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.Attach(dst);
				dst.components.Add(n);
				components.Add(n);
				if (c is Behaviour) ((Behaviour)n).enabledFlag = ((Behaviour)c).enabledFlag;
				map[c] = n;
			}
			foreach (Transform child in src.transform.children)
			{
				GameObject cc = CloneTree(child.gameObject, map);
				cc.transform.SetParentRaw(dst.transform);
			}
			return dst;
		}

		static bool IsEngineType(Type t) { return t.Assembly == typeof(Engine).Assembly; }

		// serialized fields: the public ones and [SerializeField]; engine components copy all their state
		static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsLiteral) continue;
					if (IsEngineType(t) || (f.IsPublic && !f.IsNotSerialized) || f.IsDefined(typeof(SerializeField), false)) yield return f;
				}
		}

		static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			bool engine = IsEngineType(src.GetType());
			foreach (FieldInfo f in SerializedFields(src.GetType()))
			{
				object v = f.GetValue(src);
				if (!engine && v != null && !Serializable(v.GetType())) continue;
				f.SetValue(dst, CloneValue(v, map, 0));
			}
			if (dst is Renderer) ((Renderer)dst).materialInstanced = false;
			if (dst is MeshFilter) ((MeshFilter)dst).meshInstanced = false;
		}

		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsDefined(typeof(SerializableAttribute), false);
		}

		// a field value of a clone: references inside the cloned tree point at the clones; arrays, lists and
		// [Serializable] class instances are copied, as Unity's serializer does
		static object CloneValue(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null) return null;
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
			object mapped;
			if (map.TryGetValue(v, out mapped)) return mapped;
			if (v is Object) return v;
			if (t.IsArray)
			{
				Array a = (Array)v, n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CloneValue(a.GetValue(i), map, depth + 1), i);
				return n;
			}
			if (v is IList && t.IsGenericType)
			{
				IList n = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) n.Add(CloneValue(e, map, depth + 1));
				return n;
			}
			if (depth > 8 || !t.IsDefined(typeof(SerializableAttribute), false)) return v;
			object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			map[v] = copy;
			for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
				foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(copy, CloneValue(f.GetValue(v), map, depth + 1));
			return copy;
		}

		// ---------------------------------------------------------------- messages

		internal static bool TypeIsNamed(Type t, string name)
		{
			for (; t != null; t = t.BaseType) if (t.Name == name) return true;
			return false;
		}

		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		internal static Type FindType(string name)
		{
			Type found;
			if (typeCache.TryGetValue(name, out found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
				found = types.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
				if (found != null) break;
			}
			if (found != null) typeCache[name] = found;
			return found;
		}

		internal static MethodInfo FindMethod(Type type, string name, int argc)
		{
			Dictionary<string, MethodInfo> byName;
			if (!methodCache.TryGetValue(type, out byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo>();
			string key = name + "/" + argc;
			MethodInfo m;
			if (byName.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc && !x.IsGenericMethod);
			byName[key] = m;
			return m;
		}

		// Calls a script message; an exception is logged as Unity logs it and the loop goes on
		internal static bool Call(Component c, string name, params object[] args)
		{
			MethodInfo m = FindMethod(c.GetType(), name, args.Length);
			if (m == null && args.Length == 1) { m = FindMethod(c.GetType(), name, 0); if (m != null) args = new object[0]; }
			if (m == null) return false;
			try
			{
				object r = m.Invoke(c, args);
				if (r is IEnumerator && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, (IEnumerator)r);
			}
			catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
			catch (ArgumentException e) { LogException(e); }
			return true;
		}

		// the message to every script of the object that has the method: with the value when it takes one, else without
		internal static void SendMessage(GameObject go, string name, object value)
		{
			bool received = false;
			foreach (Component c in go.components.ToList())
			{
				if (!(c is MonoBehaviour) || !Object.Alive(c)) continue;
				MethodInfo m = FindMethod(c.GetType(), name, 1);
				object[] args = new object[0];
				if (m != null)
				{
					Type p = m.GetParameters()[0].ParameterType;
					if (value == null || p.IsInstanceOfType(value)) args = new[] { value };
					else
					{
						try { args = new[] { Convert.ChangeType(value, p) }; }
						catch (Exception) { m = null; }
					}
				}
				if (m == null) m = FindMethod(c.GetType(), name, 0);
				if (m == null) continue;
				received = true;
				try
				{
					object r = m.Invoke(c, args);
					if (r is IEnumerator) StartCoroutine((MonoBehaviour)c, (IEnumerator)r);
				}
				catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
			}
			if (!received) LogError("SendMessage " + name + " has no receiver!");
		}

		// ---------------------------------------------------------------- coroutines and Invoke

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { routine = routine, owner = owner };
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void StepCoroutines()
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done || !Object.Alive(co.owner)) continue;
				object w = co.waitingOn;
				if (w is WaitForSeconds && gameTime + 1e-6f < co.resumeAt) continue;
				if (w is Coroutine && !((Coroutine)w).done) continue;
				if (co.lastStep == frameCount) continue;
				Step(co);
			}
			coroutines.RemoveAll(c => c.done || !Object.Alive(c.owner));
		}

		static void Step(Coroutine co)
		{
			co.lastStep = frameCount;
			try
			{
				if (!co.routine.MoveNext()) { co.done = true; return; }
			}
			catch (Exception e) { co.done = true; LogException(e); return; }
			object cur = co.routine.Current;
			if (cur is IEnumerator) cur = StartCoroutine(co.owner, (IEnumerator)cur);
			co.waitingOn = cur;
			if (cur is WaitForSeconds) co.resumeAt = gameTime + ((WaitForSeconds)cur).seconds;
		}

		internal static void Invoke(MonoBehaviour owner, string name, float time, float repeat)
		{
			invokes.Add(new InvokeEntry { owner = owner, name = name, due = gameTime + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour owner, string name) { invokes.RemoveAll(i => i.owner == owner && i.name == name); }

		static void RunInvokes()
		{
			foreach (InvokeEntry i in invokes.ToList())
			{
				if (!invokes.Contains(i) || i.due > gameTime + 1e-6f) continue;
				if (!Object.Alive(i.owner)) { invokes.Remove(i); continue; }
				if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
				if (i.owner.gameObject.activeInHierarchy) Call(i.owner, i.name);
			}
		}

		// ---------------------------------------------------------------- log

		internal static void LogException(Exception e)
		{
			string where = e.StackTrace == null ? "" : e.StackTrace.Split('\n').FirstOrDefault(l => l.Contains(" in ")) ?? e.StackTrace.Split('\n')[0];
			LogError(e.GetType().Name + ": " + e.Message + " " + where.Trim());
		}

		internal static void LogError(string message)
		{
			Errors.Add(message);
			// Errors gets the message every time, but the console shows it only the first time
			// since the last Reset or level load; Unity's log shows every call.
			if (errorSeen.Add(message)) Console.Error.WriteLine("[error] " + message);
		}
	}
}
