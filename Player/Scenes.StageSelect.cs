// Levels of the part "StageSelect": see Scenes.cs.
using System;
using UnityEngine;

public static partial class Scenes
{
	// level 4: the stage select (StageMenu), its help popups on the GUI camera, the hitman preview of the skill list
	static void StageSelect()
	{
		GameObject stage = Object("StageSelect", typeof(StageMenu), typeof(GoldSync), typeof(Testmod), typeof(AudioPoolManager));
		stage.GetComponent<GoldSync>().ip = Session.ServerIp;
		stage.GetComponent<Testmod>().bisStageSelectMod = true;
		// StageMenu.Init switches these on once the locale table is read
		Disabled<GUICommon>(stage);
		stage.AddComponent<LanguageTable>();
		Disabled<OptionView>(stage);

		GameObject gui = Object("GUICamera", typeof(Camera), typeof(FontExample), typeof(LanguageTable), typeof(InformationUIManager),
			typeof(InformationUI), typeof(ManualUI), typeof(SkillListUI));
		gui.GetComponent<InformationUI>().languageTouchRect = new TouchRect();
		gui.GetComponent<ManualUI>().languageTouchRect = new TouchRect();
		gui.GetComponent<SkillListUI>().languageTouchRect = new TouchRect();
		// the options popup opens when StageMenu enables it
		Disabled<OptionUI>(gui).languageTouchRect = new TouchRect();
		gui.AddComponent<SelectSubMenu>();

		Object("LoadingCamera", typeof(Camera), typeof(LoadSceneMg));
		Object("BackGround", typeof(MeshFilter), typeof(MeshRenderer), typeof(BgMove));
		Object("Camera", typeof(Camera), typeof(StoreImage)).tag = "MainCamera";
		Object("Tutorial", typeof(TutorialController));

		HitmanPanel(Object("HitmanPanel"));
		Quad(Child(Object("MenuBackground"), "Plane"));
	}

	// level 3: the story comic (storyControl) drawn on the GUIList planes and balloon texts
	static void Story()
	{
		Object("Story", typeof(storyControl), typeof(AudioPoolManager), typeof(StoryReader)).GetComponent<storyControl>().mentGUIStyle = new GUIStyle();
		// GUIList: child 0 the page, 1.. the image balloons, 7 skip/next, 8 left, 9 right
		GameObject list = Object("GUIList");
		for (int i = 0; i < 10; i++) Child(list, "p" + i, typeof(MeshFilter), typeof(MeshRenderer));
		Ortho(Object("GUICam", typeof(Camera)));
		// the balloon texts (GUIList.textList[1..]), made before the loading screen's tip text
		for (int i = 0; i < 6; i++) Object("Text" + i, typeof(SysFontText));
		Object("LoadingCamera", typeof(Camera), typeof(LoadSceneMg));
	}
}
