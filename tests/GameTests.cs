/*
 * Plays the game level from a seeded save slot, drives it only through taps, keys and frames, and
 * then checks the hitman, the GUI and the saved prefs. Stage builds a session on a fresh device
 * folder, writes the slot and the hitman's stats, flushes them and loads level 5. Fight then waits
 * out the cut-in, the walk-in and, on stage 1, the tutorial tips, and ReleaseBoss walks right
 * until a boss is out. The tests call these in that order, because each helper expects the state
 * the one before leaves. The Gui and Hitman lookups work only while the stage scene is loaded.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	// a save slot at this stage with the stats ProfileUI.NewGame writes; then the stage select's LoadLevel(5)
	static Session Stage(int stage, Action seed = null, int width = 480, int height = 320)
	{
		// A fresh device folder keeps each test's prefs and save files apart; width and height set
		// the screen size, which moves the points where the HUD buttons are drawn.
		Session s = new Session(Host.NewDevice(), width, height);
		s.Start(0);
		Host.Slot(0, stage);
		BinaryPref.SetFloat("sp_total", 100);
		BinaryPref.SetFloat("hp_now", 50);
		BinaryPref.SetFloat("hp_basic", 50);
		BinaryPref.SetFloat("hp_total", 50);
		BinaryPref.SetFloat("remote_attack", 30);
		BinaryPref.SetFloat("closed_attack", 80);
		BinaryPref.SetFloat("closed_defense", 4);
		BinaryPref.SetFloat("critical", 1.1f);
		BinaryPref.SetFloat("shotgun_cooldown", 1.5f);
		BinaryPref.SetFloat("shotgun_attack", 30);
		BinaryPref.SetFloat("shotgun_blowup", 30);
		BinaryPref.SetFloat("machinegun_cooldown", 1.5f);
		BinaryPref.SetFloat("machinegun_attack", 3);
		BinaryPref.SetFloat("machinegun_sturn", 3);
		BinaryPref.SetFloat("nansa_sturn_rate", 10);
		BinaryPref.SetFloat("nansa_sturn_time", 1);
		BinaryPref.SetFloat("evasion_cooldown", 1.5f);
		// Every weapon and skill level starts at 1, as does current_level.
		foreach (string k in new[] { "machinegun_attack_level", "machinegun_cooldown_level", "shotgun_attack_level", "shotgun_cooldown_level", "nanmu_level", "nansa_level", "current_level" })
			BinaryPref.SetInt(k, 1);
		if (seed != null) seed();
		// Flush comes after seed so that extra keys such as AutoMod reach the saved slot before
		// LoadLevel(5) reads it.
		BinaryPref.Flush();
		Application.LoadLevel(5);
		// One frame lets the stage scene's objects start, so that Gui and Hitman can find them.
		s.Run(1);
		return s;
	}

	/// <summary>
	/// Both lookups run on each use, so after a reload they find the new scene's objects instead of
	/// stale ones.
	/// </summary>
	static s1_gui Gui { get { return GameObject.Find("stage").GetComponent<s1_gui>(); } }
	static player_base Hitman { get { return GameObject.FindWithTag("Player").GetComponent<player_base>(); } }

	// the cut-in and walk-in over; on stage 1 the seven tutorial tips tapped through
	static void Fight(Session s)
	{
		s1_gui g = Gui;
		if (BinaryPref.GetInt("NowStage") == 1)
		{
			Assert.True(s.RunUntil(() => g.bIsShowTooltip, 400));
			// TapAt schedules the seven centre taps two frames apart so each closes one tip; the
			// 16 frames after let the last one land and the tip close.
			for (int i = 0; i < 7; i++) s.TapAt(s.Frame + 2 * i, 240, 160);
			s.Run(16);
		}
		// Ready means the cut-in is over, the hitman's game_ready is 1 and no tip is open; the two
		// extra frames let the HUD draw before the tests read it.
		Assert.True(s.RunUntil(() => !g.bWayPoint_Event && Hitman.game_ready == 1 && !g.bIsShowTooltip, 400));
		s.Run(2);
	}


	// the timer runs on the device's clock (DateTime.Now seconds), as the game's FixedUpdate reads it
	static bool WaitClock(Session s, Func<bool> done) { return s.RunUntil(() => { System.Threading.Thread.Sleep(15); return done(); }, 200); }

	/// <summary>
	/// Stages 2 and 3 share the st1_1 background but have different time limits; stage 60 uses
	/// st5_1.
	/// </summary>
	[Theory]
	[InlineData(2, "st1_1", 2)]
	[InlineData(3, "st1_1", 3)]
	[InlineData(60, "st5_1", 3)]
	public void StageStartsWithWalkInCutInTimerHudAndEnemyPool(int stage, string background, int minutes)
	{
		using (Session s = Stage(stage))
		{
			s1_gui g = Gui;
			player_base p = Hitman;
			Assert.True(s.RunUntil(() => g.bWayPoint_Event && p.transform.position.x < -8, 5));	// the cut-in; the hitman off-screen
			Assert.Equal(minutes, g.nGame_MinTime);	// the clock starts when the cut-in ends
			Assert.True(s.RunUntil(() => p.game_ready == 1, 200));
			Assert.True(p.transform.position.x > -7.5f);
			Fight(s);
			string screen = s.Show();
			Assert.Contains("tex stage/image/" + background, screen);
			Assert.Contains("tex gui/stage/icon_new_hp", screen);
			Assert.Contains("tex stage/image/stageLabel", screen);
			// The stage fills its enemy pool up front, with ten entries in enemy_all.
			Assert.Equal(10, p.enemy_all.Count(e => e != null));
			// Waits for the first real second to pass: for stage 2 the clock goes from 2:00 to
			// 1:59.
			Assert.True(WaitClock(s, () => g.nGame_MinTime == minutes - 1 && g.nGame_SecTime == 59));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void AStageReadsItsDataAlikeOnADeviceWithDecimalCommas()
	{
		// The culture is swapped for one with a decimal comma and restored in finally; a parse
		// that followed the current culture would read "1.5" as 15, since "." is now the group
		// separator.
		CultureInfo device = CultureInfo.CurrentCulture, comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		CultureInfo.CurrentCulture = comma;
		try
		{
			using (Session s = Stage(2))
			{
				Fight(s);
				// Reloads slot 0 from its file, so the check reads what was written to disk.
				BinaryPref.Load(0);
				Assert.Equal(1.1f, BinaryPref.GetFloat("critical"));	// as the slot was saved
				Assert.Equal(1.5f, Hitman.enemy_all_base[0].killground);	// the boss, infoEnemy_5's 1.5
				Assert.Empty(Engine.Errors);
			}
		}
		finally { CultureInfo.CurrentCulture = device; }
	}

	[Fact]
	public void PadTapsAndKeysMoveTheHitmanAndPlayItsAttacks()
	{
		using (Session s = Stage(2))
		{
			player_base p = Hitman;
			Fight(s);
			float x = p.transform.position.x;
			s.Down(s.Frame, 125, 264);	// right arrow held
			s.Run(15);
			s.Up(s.Frame, 125, 264);
			Assert.True(p.transform.position.x > x + 0.4f);
			Assert.True(s.RunUntil(() => p.nowaction == "idle", 50));
			// Screen points of the gun, punch and shotgun buttons on the default 480x320 screen.
			Vector2 gun = new Vector2(384, 219), punch = new Vector2(364, 274), shotgun = new Vector2(449, 219);
			Assert.Contains(GUI.DisplayList, e => e.Texture == "gui/stage/icon_gun" && e.Rect.Contains(gun));	// tapped where drawn
			Assert.Contains(GUI.DisplayList, e => e.Texture == "gui/stage/icon_punch" && e.Rect.Contains(punch));
			Assert.Contains(GUI.DisplayList, e => e.Texture == "gui/stage/icon_sgun" && e.Rect.Contains(shotgun));
			s.Tap(gun.x, gun.y);
			Assert.True(s.RunUntil(() => p.nowaction == "shot", 5));
			Assert.True(s.RunUntil(() => p.nowaction == "idle", 50));
			s.Tap(punch.x, punch.y);
			Assert.True(s.RunUntil(() => p.nowaction == "kick", 5));
			Assert.True(s.RunUntil(() => p.nowaction == "idle", 50));
			s.Tap(shotgun.x, shotgun.y);	// its cooldown starts
			Assert.True(s.RunUntil(() => p.nowaction == "shotgun_Skill", 5));
			// The shotgun's ready flag is index 0, cleared by the tap; the machine gun's is index
			// 1, checked below.
			Assert.False(p.bCanSpWeapon[0]);
			Assert.True(s.RunUntil(() => p.nowaction == "idle", 80));
			p.com_play = true;	// keyboard: Fire4 (J) fires the machine gun
			s.Key(KeyCode.J);
			Assert.True(s.RunUntil(() => p.nowaction == "mgun_skill", 5));
			Assert.False(p.bCanSpWeapon[1]);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void TutorialTipsAdvanceOnStageOneAndTheEnemyTipOnStageNine()
	{
		using (Session s = Stage(1))
		{
			s1_gui g = Gui;
			Assert.True(s.RunUntil(() => g.bIsShowTooltip, 400));
			// One more frame so the tip's text is drawn before Show reads it.
			s.Run(1);
			Assert.Contains("text Comment0 \"Move in to the direction of the arrow.\"", s.Show());
			// Seven tips in all, each closed by one tap followed by two frames.
			for (int i = 0; i < 7; i++) { s.Tap(240, 160); s.Run(2); }
			s.Run(2);
			Assert.False(g.bIsShowTooltip);
			Assert.Null(GameObject.Find("Game_ToolTip"));
			// MyTime is back at 1, the value the pause test sees while the game runs unpaused.
			Assert.Equal(1, Hitman.MyTime);
		}
		using (Session s = Stage(9))
		{
			s1_gui g = Gui;
			// Stage 9 opens an enemy warning that holds input (bIs_not_Input) until it is tapped
			// away.
			Assert.True(s.RunUntil(() => !g.bWayPoint_Event && Hitman.bIs_not_Input && g.bEnemyToolTip, 400));
			s.Run(2);
			Assert.Contains("\"WARNING\"", s.Show());
			s.Tap(417, 245);
			s.Run(2);
			Assert.False(g.bEnemyToolTip);
			Assert.False(Hitman.bIs_not_Input);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void PauseByIconEscapeOrBackgroundResumesOrGoesHome()
	{
		using (Session s = Stage(2))
		{
			s1_gui g = Gui;
			Fight(s);
			s.Tap(465, 35);	// the pause icon
			Assert.True(s.RunUntil(() => g.bShowPauseMenu, 3));
			// MyTime falls to 0 while paused and returns to 1 on resume, as the asserts below
			// check.
			Assert.Equal(0, Hitman.MyTime);
			s.Run(1);
			Assert.True(g.Game_SubMenu.HomeIconRender.enabled);
			s.Run(30);
			s.Key(KeyCode.Escape);	// resume
			Assert.True(s.RunUntil(() => !g.bShowPauseMenu, 60));
			Assert.Equal(1, Hitman.MyTime);
			s.Run(30);
			s.Key(KeyCode.Escape);	// pause again
			Assert.True(s.RunUntil(() => g.bShowPauseMenu, 3));
			s.Run(30);
			s.Tap(360, 240);	// resume
			Assert.True(s.RunUntil(() => !g.bShowPauseMenu, 60));
			s.Run(30);
			Engine.ApplicationPause(true);	// the app goes to the background
			Engine.ApplicationPause(false);
			// Coming back from the background leaves the game paused rather than resuming it.
			Assert.True(s.RunUntil(() => g.bShowPauseMenu, 3));
			Assert.Equal(0, Hitman.MyTime);
			s.Run(30);
			s.Tap(120, 80);	// home
			s.Run(3);
			Assert.Contains("Return to the main menu", s.Show());
			s.Tap(292, 192);	// yes
			// s.Loads records each level load, so this waits until the menu level has been asked
			// for.
			Assert.True(s.RunUntil(() => s.Loads.Contains("menu"), 200));
		}
	}

	// holds the right arrow until the first boss is out
	static void ReleaseBoss(Session s, float x, float y)
	{
		player_base p = Hitman;
		s.Down(s.Frame, x, y);
		// The arrow stays held until a pooled enemy is both created and a boss, for at most 100
		// frames.
		Assert.True(s.RunUntil(() => p.enemy_all_base.Any(e => e.bCreate_me && e.meBoss), 100));
		s.Up(s.Frame, x, y);
		s.Run(2);
	}

	[Fact]
	public void EnemiesSpawnBossesShowHpBarsSummonElitesAndHurtThePlayer()
	{
		using (Session s = Stage(2))
		{
			s1_gui g = Gui;
			player_base p = Hitman;
			Fight(s);
			ReleaseBoss(s, 138, 282);
			// The boss bar's total HP on stage 2 is 3000, the start of the armour test's numbers.
			Assert.Equal(3000f, g.fTarget_TotalHp[0]);
			Assert.True(s.RunUntil(() => p.enemy_all_base.Any(e => e.bCreate_me && e.id_Name == "zombie_n"), 200));
			// hp_now starts at the seeded 50, so any hit the hitman takes drops it below that.
			Assert.True(s.RunUntil(() => g.hp_now < 50, 300));
			// Elites come later than the plain zombies, so this waits up to 600 frames.
			Assert.True(s.RunUntil(() => p.enemy_all_base.Any(e => e.bCreate_me && e.meElite), 600));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void HitsDamageEnemiesShowNumbersCountCombosAndPayOnAKill()
	{
		using (Session s = Stage(1))
		{
			player_base p = Hitman;
			Fight(s);
			ReleaseBoss(s, 138, 282);
			enemy_base zombie = null;
			// The assignment inside the lambda keeps the first created, awake zombie_n that is not
			// in hurt_turn1, for the loop below.
			Assert.True(s.RunUntil(() => (zombie = p.enemy_all_base.FirstOrDefault(e => e.bCreate_me && e.id_Name == "zombie_n" && e.awake && e.nowaction != "hurt_turn1")) != null, 200));
			p.com_play = true;	// the keyboard: Fire1 (left Ctrl) fires the gun
			// One shot every six frames, at most 40 shots, stopping as soon as the zombie is dead.
			for (int i = 0; i < 40 && !zombie.dead; i++) { s.Key(KeyCode.LeftControl); s.Run(6); }
			Assert.True(zombie.dead);
			Assert.True(p.hit_count[4] >= 2);
			Assert.Contains(p.new_eff4_Damage, d => d.NumMat[0].mainTextureOffset.x == 0.2f);	// "225"
			s.Run(2);
			Assert.Contains("tex gui/Loading/image/SubStage_1", s.Show());	// money 10 on the HUD
		}
	}

	[Fact]
	public void StageClearRanksSavesSendsGoldAndNextOpensTheStore()
	{
		// With AutoMod set in the slot the stage plays itself to the clear, since the test gives
		// no input after Fight.
		using (Session s = Stage(1, () => BinaryPref.SetInt("AutoMod", 1)))
		{
			Fight(s);
			Assert.True(s.RunUntil(() => s.Loads.Contains("stores"), 1200));
			Assert.Equal(0, BinaryPref.GetInt("Rank_s1"));	// S: no HP lost
			Assert.Equal(2, BinaryPref.GetInt("NowStage"));
			Assert.Equal(680, CommonPref.GetInt("gold"));	// 80 from the kills, 500 for S and its 20% bonus
			// The server holds the same 680, so the gold was sent as well as saved locally.
			Assert.Equal(680, s.Server.GetGold(Device.UniqueId));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void GoldTheServerCannotSaveEndsInItsPopupAndOkGoesToTheStageSelect()
	{
		using (Session s = Stage(1, () => BinaryPref.SetInt("AutoMod", 1)))
		{
			// The server is stopped before the fight, so sending the clear's gold fails; NowStage
			// still advances to 2 in the slot.
			s.Server.Stop();
			Fight(s);
			Assert.True(s.RunUntil(() => s.Show().Contains("Can't save Gold"), 1200));
			s.Tap(367, 124);	// OK
			Assert.True(s.RunUntil(() => s.Loads.Contains("stageselect"), 300));
			Assert.Equal(2, BinaryPref.GetInt("NowStage"));
		}
	}

	[Fact]
	public void StageClearByInputThenRetryReplaysInChallengeMode()
	{
		// An 800x480 screen; the arrow point 188 * 0.6 and 396 / 1.5 comes to 112.8, 264, and the
		// weapon points below are given for this size.
		using (Session s = Stage(1, null, 800, 480))
		{
			s1_gui g = Gui;
			Fight(s);
			ReleaseBoss(s, 188 * 0.6f, 396 / 1.5f);
			float[][] buttons = { new[] { 452.4f, 218.7f }, new[] { 434.4f, 274f }, new[] { 393.6f, 218.7f } };	// shotgun, machine gun, gun
			stageControl stage = GameObject.Find("stage").GetComponent<stageControl>();
			// Cycles shotgun, machine gun and gun, one tap every eight frames, until no targets
			// remain or 300 taps have gone.
			for (int i = 0; i < 300 && stage.count_Target_num > 0; i++) { s.Tap(buttons[i % 3][0], buttons[i % 3][1]); s.Run(8); }
			Assert.Equal(0, stage.count_Target_num);
			// A tap at 30, 303.3 on every tenth frame steps through the clear screens to retry; a
			// second load of "game" means the stage was started again.
			Assert.True(s.RunUntil(() => { if (s.Frame % 10 == 0) s.Tap(30, 303.3f); return s.Loads.Count(l => l == "game") == 2; }, 1500));
			// Retry after a clear replays stage 1 in challenge mode, while NowStage has already
			// moved on to 2.
			Assert.Equal(1, BinaryPref.GetInt("ChallengeMod"));
			Assert.Equal(1, BinaryPref.GetInt("ChallengeStage"));
			Assert.Equal(2, BinaryPref.GetInt("NowStage"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void GameOverByHpOrTimeShowsTheScreenAndRetryReloadsTheStage()
	{
		using (Session s = Stage(2))
		{
			s1_gui g = Gui;
			Fight(s);
			ReleaseBoss(s, 138, 282);
			GameOver over = GameObject.Find("stage").GetComponent<GameOver>();
			// With no input after the boss is out, the enemies wear the hitman's 50 HP down within
			// 3000 frames.
			Assert.True(s.RunUntil(() => over.enabled, 3000));
			s.Run(2);
			Assert.Contains("\"GAME OVER\"", s.Show());
			s.Tap(170, 210);	// retry
			// Retry loads "game" a second time within five frames and marks the slot with
			// ReStartCheck.
			Assert.True(s.RunUntil(() => s.Loads.Count(l => l == "game") == 2, 5));
			Assert.Equal(1, BinaryPref.GetInt("ReStartCheck"));
			Assert.Empty(Engine.Errors);
		}
		using (Session s = Stage(2))
		{
			s1_gui g = Gui;
			Fight(s);
			g.nGame_MinTime = 0;	// the clock at 0:00
			g.nGame_SecTime = 0;
			GameOver over = GameObject.Find("stage").GetComponent<GameOver>();
			// The next real second past 0:00 ends the game.
			Assert.True(WaitClock(s, () => over.enabled));
			s.Run(2);
			Assert.Contains("\"GAME OVER\"", s.Show());
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void ArmourTakesFromEachHitAndACriticalDoublesTheHitFirst()
	{
		using (Session s = Stage(2))
		{
			player_base p = Hitman;
			Fight(s);
			ReleaseBoss(s, 138, 282);
			enemy_base boss = p.enemy_all_base.First(e => e.meBoss);
			boss.fArmor = 25;
			p.fCritacl = -1;	// never a critical
			// Without a critical: 225 less 25 armour is 200, so 3000 becomes 2800.
			boss.hurt_enemy(225);
			Assert.Equal(2800f, boss.fVital);
			p.fCritacl = 100;	// always
			// A critical doubles the hit before the armour: 225 * 2 = 450, less 25 is 425, so 2800
			// becomes 2375; taking the armour off first would give 400.
			boss.hurt_enemy(225);
			Assert.Equal(2375f, boss.fVital);
		}
	}

	/// <summary>
	/// The 89/88 pair pins one step boundary exactly; the other cases are single points inside each
	/// step, and 0 shares rank 6 with 28.
	/// </summary>
	[Theory]
	[InlineData(100, 1)]
	[InlineData(89, 1)]
	[InlineData(88, 2)]
	[InlineData(73, 3)]
	[InlineData(58, 4)]
	[InlineData(48, 5)]
	[InlineData(28, 6)]
	[InlineData(0, 6)]
	public void RankStepFollowsTheHpLeft(float hp, int rank)
	{
		// RankMg is added to a bare GameObject named "stage", with no session running.
		Assert.Equal(rank, new GameObject("stage").AddComponent<RankMg>().Rank_Update(hp));
	}
}
