// The level table (GAMEINDEX in BaseDefine.cs and the names the code loads) and, for each level, the objects the
// scene would hold: names the code finds them under, their components in the project's script order, the inspector
// fields the scene sets, and the prefabs the code instantiates. Scenes are not files here: each builder is code.
// The builders of each part are in Scenes.<Part>.cs.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Level(0, "ralratia", () => Object("Main Camera", typeof(Camera), typeof(RalraTia_logo), typeof(AudioPoolManager)));
		Level(1, "logo", () => Object("Main Camera", typeof(Camera), typeof(logo), typeof(AudioPoolManager)));
		Level(2, "menu", Menu);
		Level(3, "story", Story);
		Level(4, "stageselect", StageSelect);
		Level(5, "game", Game);
		Level(6, "stores", Store);
		Level(7, "tutorial", Tutorial);
		Level(11, "cpiview", CPIView);
		Level(12, "credit", Credit);
		Level(13, "score", Score);
		Level(14, "empty", Empty);

		Prefab("soundObject", go => go.AddComponent<AudioSource>());
		MenuPrefabs();
		GamePrefabs();
		StorePrefabs();
		ScreensPrefabs();
	}

	static void Level(int index, string name, Action build)
	{
		Engine.Levels[index] = new KeyValuePair<string, Action>(name, build);
	}

	// a scene object with its components, added in this order
	static GameObject Object(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	// a child object under parent
	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = Object(name, components);
		go.transform.parent = parent.transform;
		return go;
	}

	// a quad mesh with a renderer
	static GameObject Quad(GameObject go)
	{
		go.AddComponent<MeshFilter>().sharedMesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
		go.AddComponent<MeshRenderer>();
		return go;
	}

	// the hitman a skill list previews combos on (stage select, store): Combo finds its parts by these paths
	static GameObject HitmanPanel(GameObject panel)
	{
		GameObject hitmanBase = Child(Child(panel, "Rotation"), "base");
		Quad(Child(hitmanBase, "Plane"));
		Quad(Child(Child(hitmanBase, "gun1_mover"), "gun1"));
		Quad(Child(Child(hitmanBase, "gun2_mover"), "gun2"));
		return panel;
	}

	// a UI camera as its scene's inspector sets it (some scripts set it again): orthographic, one unit a pixel
	static Camera Ortho(GameObject go)
	{
		go.camera.orthographic = true;
		go.camera.orthographicSize = Screen.height / 2f;
		return go.camera;
	}

	// a script that the scene holds switched off (its Awake still runs)
	static T Disabled<T>(GameObject go) where T : Behaviour
	{
		T c = go.AddComponent<T>();
		c.enabled = false;
		return c;
	}

	// a prefab the game loads from Resources at this path (or an inspector field points at): built once, held apart
	static GameObject Prefab(string path, Action<GameObject> build)
	{
		Engine.BuildingPrefab = true;
		try
		{
			GameObject go = new GameObject(System.IO.Path.GetFileName(path));
			build(go);
			Resources.RegisterPrefab(path, go);
			return go;
		}
		finally { Engine.BuildingPrefab = false; }
	}
}
