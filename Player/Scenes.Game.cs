// Levels of the part "Game": see Scenes.cs. Level 5 "game", the fight stage (shared/scenes/game.md §2-4).
using System;
using UnityEngine;

public static partial class Scenes
{
	// inspector prefabs of the fight scene, built once by GamePrefabs
	static GameObject enemyPrefab, autoShell, shotgunShell, bloodSplash, screenBlood, damageNumbers, hitEffect, auraEffect;
	static GameObject thrownObject, bossBullet, bossShield, bossPoison, bossLaser1, bossLaser2;

	/// <summary>
	/// This uses the static prefabs, so GamePrefabs must run first. Otherwise screenBlood and the
	/// other prefabs are still null here.
	/// </summary>
	static void Game()
	{
		// found with FindObjectOfType by stageControl.Awake and s1_gui.Start: it must be there first
		Object("InfinityManager", typeof(InfinityManager));

		GameObject cameraTotal = Object("Camera_total", typeof(shake_camera), typeof(camera_follow));
		// The tag lets Camera.main find this camera.
		cameraTotal.GetComponent<shake_camera>().blood = screenBlood.transform;
		GameObject cameraBody = Child(cameraTotal, "body_total");
		GameObject mainCamera = Child(cameraBody, "Main Camera", typeof(Camera), typeof(AudioPoolManager));
		mainCamera.tag = "MainCamera";
		mainCamera.transform.localPosition = new Vector3(0, 1, -3.7f);

		GameObject fade = Object("Fade", typeof(GUITexture));

		// the hitman: player_base (script order: before s1_gui), its frame player and shaker
		GameObject hitman = Object("hitman", typeof(player_base), typeof(ani_player), typeof(shake_player));
		hitman.tag = "Player";
		GameObject body = Child(Child(hitman, "body_total"), "body_mover");
		Quad(Child(body, "body"));
		Quad(Child(Child(body, "gun1_mover"), "gun1"));
		Quad(Child(Child(body, "gun2_mover"), "gun2"));
		player_base player = hitman.GetComponent<player_base>();
		player.sound_manager = mainCamera.GetComponent<AudioPoolManager>();
		player.guiObject = fade.GetComponent<GUITexture>();
		player.AttackInfor = new Attack_Information();
		ani_player ani = hitman.GetComponent<ani_player>();
		ani.auto_bullet = autoShell.transform;
		ani.shotgun_bullet = shotgunShell.transform;
		ani.blood_effect = bloodSplash.transform;
		// There are 11 slots. Only 0, 4, 6, 7, 9 and 10 are filled, and the rest stay null.
		ani.enemy_attack = new Transform[11];
		ani.enemy_attack[0] = thrownObject.transform;
		ani.enemy_attack[4] = bossBullet.transform;
		ani.enemy_attack[6] = bossShield.transform;
		ani.enemy_attack[7] = bossPoison.transform;
		ani.enemy_attack[9] = bossLaser1.transform;
		ani.enemy_attack[10] = bossLaser2.transform;
		// The order sets the index: 0 is the hit effect, 1 the aura, 2 the damage numbers.
		ani.new_effect = new[] { hitEffect.transform, auraEffect.transform, damageNumbers.transform };

		Object("stage_total");

		// the GUI camera and its code-built quads: pause menu, stage-1 tooltip, enemy tip (stages 9-12)
		GameObject guiCamera = Object("GUI_Camera", typeof(Camera));
		// This camera renders layer 8 only.
		guiCamera.GetComponent<Camera>().cullingMask = 1 << 8;
		Child(guiCamera, "GameSubMenu", typeof(GameSubMenu));
		Disabled<Tooltip>(Child(guiCamera, "Game_ToolTip"));
		Disabled<enemyTip>(Child(guiCamera, "Enemy_Tip"));

		// the stage: its control and GUI look each other up; the game-over screen waits switched off
		GameObject stage = Object("stage", typeof(stageControl), typeof(s1_gui), typeof(GoldSync), typeof(RankMg));
		Disabled<GameOver>(stage);
		stage.GetComponent<stageControl>().BasicEnemy = enemyPrefab.transform;
		stage.GetComponent<s1_gui>().GUITarget = guiCamera.transform;
		// GoldSync takes its server address from the session.
		stage.GetComponent<GoldSync>().ip = Session.ServerIp;
	}

	// a pooled effect: the root's scripts and a quad renderer; optionally a named child quad
	static GameObject Effect(string name, string child, params Type[] components)
	{
		// The name gets the "game/" prefix. A null child means no child quad is made.
		return Prefab("game/" + name, go =>
		{
			Quad(go);
			foreach (Type t in components) go.AddComponent(t);
			if (child != null) Quad(Child(go, child));
		});
	}

	static void GamePrefabs()
	{
		// the coin balloon a boss of stage 9 lets go (enemy_base.balloon)
		GameObject balloon = Effect("balloon", null, typeof(balloon_effect));
		// The balloon has to exist before the enemy template, because the enemy's builder keeps
		// balloon.transform.
		balloon.GetComponent<balloon_effect>().meTransform = balloon.transform;

		// the enemy template (stageControl.BasicEnemy), cloned 10 times
		enemyPrefab = Prefab("game/enemy", go =>
		{
			go.AddComponent<enemy_base>();
			go.AddComponent<ani_enemy>();
			go.AddComponent<shake_body>();
			Quad(Child(Child(go, "body_total"), "body"));
			GameObject shadow = Quad(Child(go, "shadow"));
			shadow_follow follow = shadow.AddComponent<shadow_follow>();
			enemy_base e = go.GetComponent<enemy_base>();
			e.shadow1 = shadow.transform;
			e.shadowfollow = follow;
			e.balloon = balloon.transform;
		});

		autoShell = Effect("auto_bullet", null, typeof(drop_sound));
		shotgunShell = Effect("shotgun_bullet", null, typeof(drop_sound));
		bloodSplash = Effect("blood_effect", null, typeof(ani_effect), typeof(auto_eff));
		bloodSplash.GetComponent<ani_effect>().bImBlood = true;
		auto_eff splash = bloodSplash.GetComponent<auto_eff>();
		// Four frame times go with four frame-data slots. The screen blood below uses five of
		// each.
		splash.ani_frame_time = new[] { 0.05f, 0.05f, 0.05f, 0.05f };
		splash.ani_frame_data = new string[4];
		screenBlood = Prefab("game/screen_blood", go =>
		{
			GameObject b = Quad(Child(go, "blood"));
			b.AddComponent<screen_effect>();
			auto_eff a = b.AddComponent<auto_eff>();
			a.ani_frame_time = new[] { 0.05f, 0.05f, 0.05f, 0.05f, 0.05f };
			a.ani_frame_data = new string[5];
		});

		// the player's effect pools (new_effect[0..2]); pool 4 shows the damage numbers
		hitEffect = Effect("new_effect0", null, typeof(new_ani_effect), typeof(follow_eff), typeof(new_drop_sound));
		auraEffect = Effect("new_effect1", null, typeof(new_ani_effect), typeof(follow_eff), typeof(new_drop_sound));
		damageNumbers = Effect("new_effect2", null, typeof(new_ani_effect), typeof(follow_eff), typeof(new_drop_sound), typeof(DamageShow));
		DamageShow digits = damageNumbers.GetComponent<DamageShow>();
		digits.NumTrans = new Transform[3];
		// The three digit quads are num0 to num2. Their count matches NumTrans's length of 3.
		for (int i = 0; i < 3; i++) digits.NumTrans[i] = Quad(Child(damageNumbers, "num" + i)).transform;

		// the bosses' and elites' projectiles (ani_player.enemy_attack)
		thrownObject = Effect("thrown", null, typeof(drop_sound), typeof(eff_boss_eli), typeof(bottle_Effect));
		eff_boss_eli thrown = thrownObject.GetComponent<eff_boss_eli>();
		// The thrown object's drop and bottle are components on the same object.
		thrown.drop = thrownObject.GetComponent<drop_sound>();
		thrown.bottle = thrownObject.GetComponent<bottle_Effect>();
		bossBullet = Effect("boss_bullet", "effect", typeof(bullet_Effect));
		bossShield = Effect("boss_shield", "effect", typeof(Shield_effect));
		bossPoison = Effect("boss_poison", "effect", typeof(poison_Effect));
		bossLaser1 = Effect("boss_laser1", "laser", typeof(laser_effect));
		bossLaser2 = Effect("boss_laser2", "laser", typeof(laser_effect));

		// Resources prefabs
		Prefab("prefab/BgMap", go => Quad(go));
		Prefab("player/hitman/copy_body", go => { Quad(go); go.AddComponent<change_copy>(); });
		// These prefabs are registered with an empty builder, so they get no quad and no
		// components.
		foreach (string kind in new[] { "side", "updown" })
			for (int i = 1; i <= 3; i++) Prefab("parti_effect/particle/jin_eff_" + kind + i, go => { });
	}
}
