// Levels of the part "Store": see Scenes.cs.
using System;
using UnityEngine;

public static partial class Scenes
{
	// level 6 "stores": the loading camera, the shop on the main camera (StoreView and its helpers in script order;
	// StoreView brings FontExample and AudioPoolManager in first, as its RequireComponent does), the device's listener
	// and the hitman preview camera. LoadSceneMg runs before StoreView: StoreView ends its loading in the step after
	// LoadSceneMg's last loading step, while the destroyed loading camera still compares non-null (StoreView.cs:2537)
	static void Store()
	{
		Object("loadingCamera", typeof(Camera), typeof(LoadSceneMg));
		GameObject main = Object("Main Camera", typeof(Camera), typeof(StoreView), typeof(LanguageTable), typeof(GoldSync),
			typeof(CPIPopup), typeof(MaxGoldPopup), typeof(StarPopUI));
		main.tag = "MainCamera";
		Ortho(main);
		Disabled<SkillListInStore>(main).languageTouchRect = new TouchRect();	// off: its OnGUI has no guard; the skill tab switches it on
		main.AddComponent<StoreBackListener>();
		main.AddComponent<StoreLocale>();
		StoreView store = main.GetComponent<StoreView>();
		store.storeConfig = Resources.Load("store/storeConfig", typeof(TextAsset)) as TextAsset;
		store.registeredTypes = Resources.Load("store/registeredTypes", typeof(TextAsset)) as TextAsset;
		main.GetComponent<GoldSync>().ip = Session.ServerIp;
		main.GetComponent<CPIPopup>().touchRect = new TouchRect();
		main.GetComponent<MaxGoldPopup>().touchRect = new TouchRect();

		Object("AndroidToUnity", typeof(AndroidToUnity));
		Ortho(Object("Camera", typeof(Camera))).cullingMask = 1 << 11;	// the skill preview's hitman (Combo puts it on layer 11)
	}

	// level 11: the offerwall is the device's own screen; the scene waits for the device to hand the game back
	static void CPIView()
	{
		Object("AndroidToUnity", typeof(AndroidToUnity));
		Object("CPIView", typeof(Camera), typeof(CPIView));
	}

	static void StorePrefabs()
	{
		Prefab("store/HitmanPanel", go => HitmanPanel(go));
		// the frame behind the preview; TwoDimenssion fits the "Camera" viewport to it
		Prefab("store/MenuBackground", go => Child(go, "Plane", typeof(MeshFilter), typeof(MeshRenderer), typeof(TwoDimenssion)));
	}
}
