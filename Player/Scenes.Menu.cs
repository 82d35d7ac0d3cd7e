// Levels of the part "Menu" (level 2, the title screen with its popups): see Scenes.cs.
using System;
using UnityEngine;

public static partial class Scenes
{
	static void Menu()
	{
		// The menu's scripts go on the main camera in this order, and the tag lets Camera.main
		// find it.
		GameObject main = Object("Main Camera", typeof(Camera), typeof(MainMenu), typeof(StateManager), typeof(AudioPoolManager), typeof(LanguageTable));
		main.tag = "MainCamera";
		main.AddComponent<GoldSync>().ip = Session.ServerIp;
		// Disabled adds the script switched off; its Awake still runs.
		Disabled<GiftModule>(main).ip = Session.ServerIp;
		// Each popup gets its own TouchRect, so the popups never share one.
		main.AddComponent<CPIPopup>().touchRect = new TouchRect();
		main.AddComponent<PlusPopup>().touchRect = new TouchRect();
		main.AddComponent<MaxGoldPopup>().touchRect = new TouchRect();
		main.AddComponent<StarPopUI>();
		Disabled<Info>(main);
		Disabled<ProfileUI>(main);
		Disabled<OptionUI>(main).languageTouchRect = new TouchRect();

		// FontExample's panels sit on this camera; Ortho sets it up and then it is switched off.
		GameObject uiCamera = Object("Camera", typeof(Camera), typeof(FontExample), typeof(NewBehaviourScript));
		Ortho(uiCamera).enabled = false;
		Object("loadingCamera", typeof(Camera), typeof(LoadSceneMg));
		Quad(Object("Plane"));
		Object("AndroidToUnity", typeof(AndroidToUnity));
		Object("InfinityManager", typeof(InfinityManager));
	}

	static void MenuPrefabs()
	{
		// Particle_Main is registered as an empty object, while ImagePrefab gets a quad mesh and
		// renderer.
		Prefab("Particle_Main", go => { });
		Prefab("Prefab/ImagePrefab", go => Quad(go));
	}
}
