// Stand-in of Unity 4's asset and rendering types: textures, materials, shaders, meshes, renderers, cameras, audio,
// text assets. They hold their values; nothing is drawn or played. Art with no file is a blank placeholder named by its path.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class Texture : Object
	{
		public int width = 64, height = 64;
		public FilterMode filterMode;
		public TextureWrapMode wrapMode;
		public int anisoLevel;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		public TextureFormat format { get { return TextureFormat.ARGB32; } }
		public void SetPixel(int x, int y, Color c) { Pixels()[y * width + x] = c; }
		public Color GetPixel(int x, int y) { return Pixels()[Math.Abs(y % height) * width + Math.Abs(x % width)]; }
		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
		public Color[] GetPixels() { return (Color[])Pixels().Clone(); }
		public void Apply() { }
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
		Color[] Pixels() { return pixels ?? (pixels = new Color[width * height]); }
	}

	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
		public static Shader Find(string name)
		{
			Shader s;
			if (name == null) return null;
			if (!shaders.TryGetValue(name, out s)) shaders[name] = s = new Shader { name = name };
			return s;
		}
	}

	public class Material : Object
	{
		public Shader shader;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public int renderQueue = 2000;

		public Material(Shader shader) { this.shader = shader; name = shader == null ? "Material" : shader.name; }
		public Material(Material source)
		{
			shader = source.shader; name = source.name; renderQueue = source.renderQueue;
			colors = new Dictionary<string, Color>(source.colors); textures = new Dictionary<string, Texture>(source.textures);
			offsets = new Dictionary<string, Vector2>(source.offsets); scales = new Dictionary<string, Vector2>(source.scales);
			floats = new Dictionary<string, float>(source.floats);
		}
		public Material(string contents) : this(Shader.Find("Diffuse")) { }

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public void SetColor(string p, Color c) { colors[p] = c; }
		public Color GetColor(string p) { Color c; return colors.TryGetValue(p, out c) ? c : Color.white; }
		public void SetTexture(string p, Texture t) { textures[p] = t; }
		public Texture GetTexture(string p) { Texture t; return textures.TryGetValue(p, out t) ? t : null; }
		public void SetTextureOffset(string p, Vector2 v) { offsets[p] = v; }
		public Vector2 GetTextureOffset(string p) { Vector2 v; return offsets.TryGetValue(p, out v) ? v : Vector2.zero; }
		public void SetTextureScale(string p, Vector2 v) { scales[p] = v; }
		public Vector2 GetTextureScale(string p) { Vector2 v; return scales.TryGetValue(p, out v) ? v : Vector2.one; }
		public void SetFloat(string p, float v) { floats[p] = v; }
		public float GetFloat(string p) { float v; return floats.TryGetValue(p, out v) ? v : 0f; }
		public bool HasProperty(string p) { return true; }
		public void CopyPropertiesFromMaterial(Material m)
		{
			foreach (var c in m.colors) colors[c.Key] = c.Value;
			foreach (var t in m.textures) textures[t.Key] = t.Value;
		}
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Vector3[] normals = new Vector3[0];
		public Color[] colors = new Color[0];
		public int[] triangles = new int[0];
		public Mesh() { }
		// a blank 1x1 plane in XZ, as Unity's "Plane" and the game's plane_s
		internal static Mesh Placeholder(string name)
		{
			return new Mesh
			{
				name = name,
				vertices = new[] { new Vector3(-0.5f, 0, -0.5f), new Vector3(0.5f, 0, -0.5f), new Vector3(-0.5f, 0, 0.5f), new Vector3(0.5f, 0, 0.5f) },
				uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) },
				normals = new[] { Vector3.up, Vector3.up, Vector3.up, Vector3.up },
				colors = new[] { Color.white, Color.white, Color.white, Color.white },
				triangles = new[] { 0, 2, 1, 2, 3, 1 }
			};
		}
		internal Mesh Copy()
		{
			return new Mesh { name = name, vertices = (Vector3[])vertices.Clone(), uv = (Vector2[])uv.Clone(), normals = (Vector3[])normals.Clone(), colors = (Color[])colors.Clone(), triangles = (int[])triangles.Clone() };
		}
		public void RecalculateBounds() { }
		public void RecalculateNormals() { }
		public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; triangles = new int[0]; }
	}

	public sealed class MeshFilter : Component
	{
		Mesh shared;
		internal bool meshInstanced;
		public Mesh sharedMesh { get { return shared; } set { shared = value; meshInstanced = false; } }
		// Unity copies the shared mesh on the first access through .mesh
		public Mesh mesh
		{
			get
			{
				if (!meshInstanced) { shared = shared == null ? new Mesh() : shared.Copy(); meshInstanced = true; }
				return shared;
			}
			set { shared = value; meshInstanced = true; }
		}
	}

	public class Renderer : Component
	{
		internal bool enabledFlag = true;
		Material shared;
		internal bool materialInstanced;
		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }
		public bool castShadows, receiveShadows;
		public int lightmapIndex = -1;
		public int sortingOrder;
		public Material sharedMaterial { get { return shared; } set { shared = value; materialInstanced = false; } }
		// Unity copies the shared material on the first access through .material
		public Material material
		{
			get
			{
				if (!materialInstanced) { shared = shared == null ? new Material(Shader.Find("Diffuse")) : new Material(shared); materialInstanced = true; }
				return shared;
			}
			set { shared = value; materialInstanced = true; }
		}
		public Material[] materials { get { return new[] { material }; } set { if (value != null && value.Length > 0) material = value[0]; } }
		public Material[] sharedMaterials { get { return new[] { shared }; } set { if (value != null && value.Length > 0) sharedMaterial = value[0]; } }
		public bool isVisible { get { return enabledFlag && gameObject.activeInHierarchy; } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class ParticleRenderer : Renderer { }
	public class LineRenderer : Renderer { }

	public struct Particle
	{
		public Vector3 position, velocity;
		public float energy, startEnergy, size, rotation, angularVelocity;
		public Color color;
	}

	public class ParticleEmitter : Component
	{
		public Particle[] particles = new Particle[0];
		public int particleCount { get { return particles.Length; } }
		public bool emit = true, enabled = true;
		public float minSize, maxSize, minEnergy, maxEnergy, minEmission, maxEmission;
		public void Emit() { }
		public void Emit(int count) { }
		public void ClearParticles() { }
	}

	public sealed class ParticleAnimator : Component
	{
		public Vector3 force, localAxis, worldRotationAxis, rndForce;
		public bool doesAnimateColor, autodestruct;
		public Color[] colorAnimation = new Color[5];
		public float sizeGrow, damping = 1f;
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f, orthographicSize = 5f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth;
		public bool orthographic;
		public int cullingMask = -1;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Rect rect = new Rect(0, 0, 1, 1);
		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
		public static Camera mainCamera { get { return main; } }
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 local = transform.InverseTransformPoint(p);
			float half = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * Mathf.Max(local.z, 1e-4f);
			return new Vector3(Screen.width / 2f + local.x / half * Screen.height / 2f, Screen.height / 2f + local.y / half * Screen.height / 2f, local.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float half = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * p.z;
			Vector3 local = new Vector3((p.x - Screen.width / 2f) / (Screen.height / 2f) * half, (p.y - Screen.height / 2f) / (Screen.height / 2f) * half, p.z);
			return transform.TransformPoint(local);
		}
	}

	public sealed class Light : Behaviour { public Color color = Color.white; public float intensity = 1f; }
	public sealed class AudioListener : Behaviour { public static float volume = 1f; public static bool pause; }

	public sealed class Font : Object { public Material material; }

	public class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset(string name, byte[] data) { this.name = name; this.data = data; }
		public string text { get { return new UTF8Encoding(false).GetString(data); } }
		public byte[] bytes { get { return data; } }
	}

	public sealed class AudioClip : Object
	{
		public float length = 1f;
		public int samples = 44100, channels = 1, frequency = 44100;
		public bool isReadyToPlay = true;
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, time, minVolume, maxVolume = 1f, panLevel = 1f, pan;
		public bool loop, mute, playOnAwake = true, ignoreListenerVolume, bypassEffects;
		public int priority = 128;
		bool playing;
		float startedAt;
		// a clip plays for its length in real time (a looping one until stopped)
		public bool isPlaying { get { return playing && clip != null && (loop || Engine.realTime - startedAt < clip.length); } }
		public void Play() { playing = true; time = 0; startedAt = Engine.realTime; }
		public void Play(ulong delay) { Play(); }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 p, float volume) { }
	}

	public sealed class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public bool HitTest(Vector3 p) { return pixelInset.Contains(p); }
	}

	public sealed class GUIText : Behaviour
	{
		public string text = "";
		public Font font;
		public Material material;
		public Vector2 pixelOffset;
		public TextAnchor anchor;
		public TextAlignment alignment;
		public int fontSize;
		public FontStyle fontStyle;
	}
	public enum TextAlignment { Left, Center, Right }

	public sealed class AnimationState { public float speed = 1f, time, normalizedTime; public WrapMode wrapMode; public string name = ""; }
	public sealed class Animation : Behaviour
	{
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] { get { AnimationState s; if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name }; return s; } }
		public bool isPlaying { get; private set; }
		public bool Play() { isPlaying = true; return true; }
		public bool Play(string name) { isPlaying = true; return true; }
		public void CrossFade(string name) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public bool IsPlaying(string name) { return isPlaying; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public bool allowSceneActivation = true;
		public int priority;
	}

	// No network here: every request ends at once with an error, as with no connection
	public sealed class WWW : IDisposable
	{
		public WWW(string url) { this.url = url; }
		public WWW(string url, WWWForm form) : this(url) { }
		public WWW(string url, byte[] data) : this(url) { }
		public string url;
		public bool isDone { get { return true; } }
		public string error { get { return "no network"; } }
		public string text { get { return ""; } }
		public byte[] bytes { get { return new byte[0]; } }
		public Texture2D texture { get { return null; } }
		public float progress { get { return 1f; } }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
		public void Dispose() { }
	}
	public sealed class WWWForm
	{
		public void AddField(string name, string value) { }
		public void AddField(string name, int value) { }
		public void AddBinaryData(string name, byte[] data) { }
		public void AddBinaryData(string name, byte[] data, string file, string mime) { }
	}
}
