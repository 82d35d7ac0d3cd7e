// Stand-in of Unity 4's asset and rendering types: textures, materials, shaders, meshes, renderers, cameras, audio,
// text assets. They hold their values; nothing is drawn or played. Art with no file is a blank placeholder named by its path.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class Texture : Object
	{
		public int width = 64, height = 64;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
		public static Shader Find(string name)
		{
			Shader s;
			if (name == null) return null;
			// Any name, even one that belongs to no shader, gives a shader here, made on the first
			// call and reused after that; Unity's Shader.Find gives null for a name it cannot
			// find.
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

		public Material(Shader shader) { this.shader = shader; name = shader == null ? "Material" : shader.name; }
		public Material(Material source)
		{
			shader = source.shader; name = source.name;
			colors = new Dictionary<string, Color>(source.colors); textures = new Dictionary<string, Texture>(source.textures);
			offsets = new Dictionary<string, Vector2>(source.offsets); scales = new Dictionary<string, Vector2>(source.scales);
		}

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return Get(offsets, "_MainTex", Vector2.zero); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return Get(scales, "_MainTex", new Vector2(1, 1)); } set { SetTextureScale("_MainTex", value); } }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public void SetColor(string p, Color c) { colors[p] = c; }
		public Color GetColor(string p) { return Get(colors, p, Color.white); }
		public void SetTexture(string p, Texture t) { textures[p] = t; }
		public Texture GetTexture(string p) { return Get(textures, p, null); }
		public void SetTextureOffset(string p, Vector2 v) { offsets[p] = v; }
		public void SetTextureScale(string p, Vector2 v) { scales[p] = v; }
		static T Get<T>(Dictionary<string, T> d, string p, T none) { T v; return d.TryGetValue(p, out v) ? v : none; }
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		// a blank 1x1 plane in XZ, as the game's plane_s
		internal static Mesh Placeholder(string name)
		{
			return new Mesh
			{
				name = name,
				vertices = new[] { new Vector3(-0.5f, 0, -0.5f), new Vector3(0.5f, 0, -0.5f), new Vector3(-0.5f, 0, 0.5f), new Vector3(0.5f, 0, 0.5f) },
				uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) },
				colors = new[] { Color.white, Color.white, Color.white, Color.white }
			};
		}
		internal Mesh Copy() { return new Mesh { name = name, vertices = (Vector3[])vertices.Clone(), uv = (Vector2[])uv.Clone(), colors = (Color[])colors.Clone() }; }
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
	}
	public class MeshRenderer : Renderer { }
	public class ParticleRenderer : Renderer { }

	public struct Particle
	{
		public Vector3 position;
		public float energy;
		public Color color;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public float minEmission, maxEmission, minEnergy, maxEnergy;
		public Particle[] particles = new Particle[0];
		public int particleCount { get { return particles.Length; } }
	}

	public sealed class ParticleAnimator : Component
	{
		public Vector3 force;
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f, orthographicSize = 5f, depth;
		public bool orthographic;
		public int cullingMask = -1;
		public Rect rect = new Rect(0, 0, 1, 1);
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.SceneObjects())
				{
					Camera c = go.activeInHierarchy && go.tag == "MainCamera" ? go.GetComponent<Camera>() : null;
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
		public static Camera mainCamera { get { return main; } }
	}

	public sealed class Font : Object { }

	public class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset(string name, byte[] data) { this.name = name; this.data = data; }
		public string text { get { return new UTF8Encoding(false).GetString(data); } }
	}

	public sealed class AudioClip : Object
	{
		public float length = 1f;
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, mute;
		bool playing;
		float startedAt;
		// a clip plays for its length in real time (a looping one until stopped)
		public bool isPlaying { get { return playing && clip != null && (loop || Engine.realTime - startedAt < clip.length); } }
		public void Play() { playing = true; startedAt = Engine.realTime; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		/// <summary>
		/// The body is empty, so no sound plays and nothing is created; Unity makes a temporary
		/// game object with an AudioSource that plays the clip and then destroys it.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip c, Vector3 p, float volume) { }
	}

	public sealed class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// Every operation counts as finished at once in this stub; in Unity, isDone stays false
		/// until the load completes.
		/// </summary>
		public bool isDone { get { return true; } }
	}
}
