/*
 * Runs scenes through a test host. Each test starts a session at a level index, or at an empty
 * level with named components added, then feeds it taps and scripted input and advances it with
 * Run or RunUntil. Afterwards it checks what the GUI drew, which level loaded and what the
 * preference stores hold. RunUntil takes a limit as its second argument, and each test asserts
 * that the condition was met within it. The new-record test opens two sessions on the same device
 * to show that saved scores carry over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The screens no game code loads (credit 12, score 13, tutorial 7) and the prototypes the host adds to an empty level
public class ScreensTests
{
	/// <summary>
	/// True when any entry in the current GUI display list uses the given texture path.
	/// </summary>
	static bool Drawn(string texture) { return GUI.DisplayList.Any(e => e.Texture == texture); }

	[Fact]
	public void CreditsScrollToTheEndAndReturnToTheMenu()
	{
		using (Session s = Host.Start(12))
		{
			s.Run(300);
			// The title's position is captured, and after 100 more frames its y must be smaller,
			// which shows the credits moving up.
			GUIEntry title = GUI.DisplayList.Single(e => e.Text == "- CREDIT -");
			s.Run(100);
			Assert.True(GUI.DisplayList.Single(e => e.Text == "- CREDIT -").Rect.y < title.Rect.y);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "menu", 5000));
			Assert.Equal(1, BinaryPref.GetInt("Contiune_Level_Show"));
		}
	}

	[Fact]
	public void ATapEndsTheCreditsAndAContinuedGameKeepsItsScore()
	{
		using (Session s = Host.Start(12))
		{
			BinaryPref.SetInt("ContinueSelect", 1);
			BinaryPref.SetInt("Total_Score", 900);
			// The first argument of TapAt is a frame. With ContinueSelect at 1, tapping ends the
			// credits but keeps Total_Score, and ContinueSelect is reset to 0.
			s.TapAt(200, 240, 160);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "menu", 400));
			Assert.Equal(900, BinaryPref.GetInt("Total_Score"));
			Assert.Equal(0, BinaryPref.GetInt("ContinueSelect"));
		}
	}

	[Fact]
	public void NoToTheTutorialMarksItSeenAndStartsTheFight()
	{
		using (Session s = Host.Start(7))
		{
			Assert.True(s.RunUntil(() => Drawn("gui/common/no1"), 100));
			s.Tap(300, 200);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "game", 200));
			Assert.Equal(1, BinaryPref.GetInt("TutorialCheck"));
		}
	}

	[Fact]
	public void ShieldBossWalksInGuardsAndAShotgunBreaksTheGuard()
	{
		using (Session s = Host.Start(7))
		{
			EnemyPlayer boss = Object.FindObjectOfType<EnemyPlayer>();
			EnemyPlayer.action = EnemyEvent.Walk; // the tutorial's driver (not in the repo) starts the boss
			Assert.True(s.RunUntil(() => EnemyPlayer.action == EnemyEvent.DefenceWait, 200));
			// After walking in, the boss stops at this exact position and shows its guard sprite.
			Assert.Equal(new Vector3(0.7f, 0.04f, 0), boss.transform.position);
			Assert.Equal("enemy/zombie/boss1_sprite_2", boss.myRenderer.material.mainTexture.name);
			// The Hit Shotgun panel is enabled straight after the shot, and the boss then reaches
			// DeadEnd within the limit.
			boss.Shot(true);
			Assert.True(GameObject.Find("BossPanel/Hit Shotgun").renderer.enabled);
			Assert.True(s.RunUntil(() => EnemyPlayer.action == EnemyEvent.DeadEnd, 300));
		}
	}

	[Fact]
	public void NewRecordNameIsSavedInTheScoreFile()
	{
		// Both sessions share this device, so the second one reads the score store that the first
		// one wrote.
		string device = Host.NewDevice();
		using (Session s = Host.Start(13, device))
		{
			// With rank 1 at 5000, a total of 4200 belongs at rank 2, and rank 1 must stay
			// untouched.
			ScorePref.SetInt("Hard_Rank_1", 5000);
			BinaryPref.SetInt("Total_Score", 4200);
			BinaryPref.SetInt("CURRENT_SELECT_GAME_NODE", 2);
			Assert.True(s.RunUntil(() => Drawn("gui/main_menu/Highscore/new_name_bg"), 100));
			// Script lines start with a frame number. The name is typed now, and the tap two
			// frames later confirms it.
			s.Script(new[] { s.Frame + " type KIM" });
			s.TapAt(s.Frame + 2, 350, 190);
			Assert.True(s.RunUntil(() => Drawn("gui/main_menu/Highscore/tab_2"), 300));
			Assert.Equal(0, BinaryPref.GetInt("Total_Score"));
		}
		using (Session s = Host.Start(0, device))
		{
			Assert.Equal(4200, ScorePref.GetInt("Hard_Rank_2"));
			Assert.Equal("KIM", ScorePref.GetString("Hard_Rank_2_name"));
			Assert.Equal(5000, ScorePref.GetInt("Hard_Rank_1"));
		}
	}

	[Fact]
	public void ScoreBoardTabsAndHome()
	{
		using (Session s = Host.Start(13))
		{
			Assert.True(s.RunUntil(() => Drawn("gui/main_menu/Highscore/clear_bg"), 100));
			s.Tap(350, 190);
			Assert.True(s.RunUntil(() => Drawn("gui/main_menu/Highscore/tab_3"), 300));
			s.Tap(60, 70);
			s.Run(3);
			Assert.True(Drawn("gui/main_menu/Highscore/tab_1"));
			s.Tap(440, 290);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "menu", 100));
		}
	}

	/// <summary>
	/// Each call uses a new device, so preferences start empty before the named components are
	/// added to the empty level.
	/// </summary>
	static Session StartEmpty(params string[] add)
	{
		Session s = new Session(Host.NewDevice());
		s.Start(Engine.LevelIndex("empty"), add);
		return s;
	}

	[Fact]
	public void PrototypeMenuAsksBeforeANewGameOverSavedProgress()
	{
		using (Session s = StartEmpty("GameMenu"))
		{
			// Saved progress makes the menu ask before a new game. Confirming resets MainStage to
			// 0, sets SubStage to 1 and loads the story level.
			PlayerPrefs.SetInt("MainStage", 3);
			s.TapAt(170, 300, 170);
			s.Run(175);
			Assert.True(Drawn("gui/Loading/image/exittomainmenu"));
			s.Tap(150, 200);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "story", 10));
			Assert.Equal(0, PlayerPrefs.GetInt("MainStage"));
			Assert.Equal(1, PlayerPrefs.GetInt("SubStage"));
		}
	}

	[Fact]
	public void PrototypeOptionsSaveTheGameLevel()
	{
		using (Session s = StartEmpty("GameMenu"))
		{
			// Three taps are scheduled for frames 170, 230 and 240, and Game_Level is checked once
			// they have run.
			s.TapAt(170, 300, 280);
			s.TapAt(230, 420, 110);
			s.TapAt(240, 390, 300);
			s.Run(245);
			Assert.Equal(1, PlayerPrefs.GetInt("Game_Level"));
		}
	}

	[Fact]
	public void SdkTestScreensReachTheDevice()
	{
		using (Session s = StartEmpty("AndroidToUnity", "Initializer", "TestAndroidLib", "FontExample+TestTest"))
		{
			s.TapAt(5, 50, 175);
			s.TapAt(10, 170, 35);
			s.Run(15);
			// Device.Calls records the calls the scene sends to the device layer.
			Assert.Contains("requestRalratiaGift()", Device.Calls);
			Assert.Contains("_popPurchaseDlg()", Device.Calls);
			Assert.Contains("Reqest CPI Reward", GUI.DisplayList.Select(e => e.Text));
			Assert.Contains(Device.UniqueId, s.Show());
		}
	}
}
