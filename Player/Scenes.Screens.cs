// Levels of the part "Screens": see Scenes.cs.
using System;
using UnityEngine;

public static partial class Scenes
{
	// tutorialMain (7): the question dialog, the pause/quit dialog and the shield boss. The flow that drove the
	// tutorial (it enabled the UI and set the boss's action) is not in the repo; the UI is switched on as the scene did.
	static void Tutorial()
	{
		GameObject camera = Object("Main Camera", typeof(Camera), typeof(AudioPoolManager));
		camera.tag = "MainCamera";
		GameObject ui = Object("TutorialUI", typeof(TutorialUserInterface));
		Object("TutorialStart", typeof(SwitchOnAfterAwake)).GetComponent<SwitchOnAfterAwake>().target = ui.GetComponent<TutorialUserInterface>();
		GameObject boss = Object("BossPanel", typeof(EnemyPlayer));
		Child(boss, "Plane", typeof(MeshFilter), typeof(MeshRenderer));
		Disabled<AuraPlayer>(Child(boss, "Hit Shotgun", typeof(MeshFilter), typeof(MeshRenderer)));
		Disabled<AuraPlayer>(Child(boss, "Hit Autogun", typeof(MeshFilter), typeof(MeshRenderer)));
		GameObject hitman = Object("HitmanPanel");
		Disabled<BulletPlayer>(Child(hitman, "Bullet", typeof(MeshFilter), typeof(MeshRenderer))).type = BulletType.ShotGun;
	}

	// "credit" (no index in the code): the loading screen, then the credits scroll
	static void Credit()
	{
		GameObject go = Object("Credit", typeof(credit), typeof(loadingTip), typeof(AudioPoolManager));
		go.GetComponent<credit>().myStyle = new GUIStyle();
	}

	// "score" (no index in the code): the stage result, a new record's name, the high-score board
	static void Score()
	{
		GameObject camera = Object("Main Camera", typeof(Camera), typeof(AudioPoolManager), typeof(ScoreUpdate));
		camera.tag = "MainCamera";
		ScoreUpdate score = camera.GetComponent<ScoreUpdate>();
		score.myStyle = new GUIStyle();
		score.szUserName = "";
	}

	// an empty scene but for a camera, for the screens no level of the game holds (the host's --add)
	static void Empty()
	{
		Ortho(Object("Camera", typeof(Camera)));
	}

	static void ScreensPrefabs()
	{
		Prefab("other/music/BgMusic", go => go.AddComponent<AudioSource>());
	}

	// the scene's switch for a script that turns itself off in its Awake: on again once every Awake has run
	sealed class SwitchOnAfterAwake : MonoBehaviour
	{
		public Behaviour target;
		void Awake() { target.enabled = true; }
	}
}
