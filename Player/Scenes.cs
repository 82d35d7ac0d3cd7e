// The level table (GAMEINDEX in BaseDefine.cs and the names the code loads) and, for each level, the objects the
// scene would hold: names the code finds them under, their components in the project's script order, the inspector
// fields the scene sets, and the prefabs the code instantiates. Scenes are not files here: each builder is code.
using System;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Level(0, "ralratia", () => Object("Main Camera", typeof(Camera), typeof(RalraTia_logo), typeof(AudioPoolManager)));
		Level(1, "logo", () => Object("Main Camera", typeof(Camera), typeof(logo), typeof(AudioPoolManager)));
		Level(2, "menu", () => { });

		Prefab("soundObject", go => go.AddComponent<AudioSource>());
	}

	static void Level(int index, string name, Action build)
	{
		Engine.Levels[index] = new System.Collections.Generic.KeyValuePair<string, Action>(name, build);
	}

	// a scene object with its components, added in this order
	static GameObject Object(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	static void Prefab(string path, Action<GameObject> build)
	{
		Engine.BuildingPrefab = true;
		try
		{
			GameObject go = new GameObject(System.IO.Path.GetFileName(path));
			build(go);
			Resources.RegisterPrefab(path, go);
		}
		finally { Engine.BuildingPrefab = false; }
	}
}
