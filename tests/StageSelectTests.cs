/*
 * Tests the stage select screen: paging areas, starting open, cleared and locked stages, the
 * network and gold-limit popups, the info and option panels, store and home navigation, and a
 * debug stage picker. NewGame writes slot 0 at a given stage, flushes it and loads stageselect,
 * running one frame so StageMenu exists. Ready then waits until the menu's background is built,
 * loading is over and the scene-start fade has ended, so the taps that follow are not lost. Drawn
 * checks an image at an exact position and Background reads the BackGround object's texture.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StageSelectTests
{
	// a new game in slot 0, then stage select as ProfileUI loads it
	public static Session NewGame(int nowStage = 1, string device = null)
	{
		Session s = Host.Start(0, device);
		Host.Slot(0, nowStage);
		BinaryPref.Flush();
		Application.LoadLevel("stageselect");
		s.Run(1);
		return s;
	}

	// the stage select after its loading screen and fade-in, ready for input
	public static StageMenu Ready(Session s)
	{
		StageMenu menu = Object.FindObjectOfType<StageMenu>();
		// 800 frames is the cap; two more frames run after the conditions hold before the menu is
		// handed back.
		Assert.True(s.RunUntil(() => menu.BgBase != null && !menu.pLoading && !menu.bScene_start, 800));
		s.Run(2);
		return menu;
	}

	static bool Drawn(string texture, float x, float y)
	{
		// Positions are compared exactly, so even a one-pixel layout shift fails the check.
		return GUI.DisplayList.Any(e => e.Texture == texture && e.Rect.x == x && e.Rect.y == y);
	}

	static string Background() { return GameObject.Find("BackGround").renderer.material.mainTexture.name; }

	[Fact]
	public void AreasPageByArrowsAndSwipeWithRanksAndLocks()
	{
		using (Session s = NewGame(3))
		{
			// Set before Ready, so it is in place while the screen loads and settles.
			BinaryPref.SetInt("Rank_s2", 0);
			StageMenu menu = Ready(s);
			Assert.True(Drawn("stage/image/clear_rank_F", 76, 78));
			Assert.True(Drawn("stage/image/clear_rank_S_Select", 156, 68));
			Assert.True(Drawn("gui/Loading/image/noframe_lock", 376, 81));
			Assert.Equal("gui/Loading/image/stage1", Background());

			// The tap at (455,174) pages right and (25,174) pages left; each page change is given
			// 40 frames.
			s.Tap(455, 174);
			s.Run(40);
			Assert.Equal(2, menu.nShowArea);
			Assert.Equal("gui/Loading/image/stage2", Background());

			int f = s.Frame;
			// A 40-pixel drag to the left over four frames, from x 300 to 260, pages forward from
			// area 2 to 3.
			s.Down(f, 300, 170);
			s.Move(f + 1, 280, 170);
			s.Move(f + 2, 260, 170);
			s.Up(f + 3, 260, 170);
			s.Run(40);
			Assert.Equal(3, menu.nShowArea);
			Assert.Equal("gui/Loading/image/stage3", Background());

			s.Tap(25, 174);
			s.Run(40);
			Assert.Equal(2, menu.nShowArea);
		}
	}

	[Fact]
	public void AnOpenStageAsksTheServerThenStartsItsComic()
	{
		using (Session s = NewGame(1))
		{
			Ready(s);
			// At NowStage 1 the first stage is open and not yet cleared, so comic 01_01_g is
			// chosen, NowStage stays 1 and ChallengeMod 0.
			s.Tap(90, 97);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "story", 300));
			Assert.Equal("01_01_g", BinaryPref.GetString("comic"));
			Assert.Equal(1, BinaryPref.GetInt("NowStage"));
			Assert.Equal(0, BinaryPref.GetInt("ChallengeMod"));
		}
	}

	[Fact]
	public void WithTheServerDownTheNoNetworkPopupShowsAndCloses()
	{
		using (Session s = NewGame(2))
		{
			StageMenu menu = Ready(s);
			// The server is stopped only after Ready, so the failure comes from the stage tap's
			// request.
			s.Server.Stop();
			s.Tap(190, 97);
			Assert.True(s.RunUntil(() => menu.isShowAlarm, 300));
			Assert.Equal("Could not connect to the server. Please check the network.", menu.comment.mySysFontText.Text);
			Assert.True(menu.comment.isRenderered);

			// The tap at (349,131) closes the popup; goGame stays false and the level stays
			// stageselect.
			s.Tap(349, 131);
			s.Run(60);
			Assert.False(menu.comment.isRenderered);
			Assert.False(menu.goGame);
			Assert.Equal("stageselect", Application.loadedLevelName);
		}
	}

	[Fact]
	public void ALockedStageIsRefusedAndAClearedOneIsReplayedInChallengeMode()
	{
		using (Session s = NewGame(3))
		{
			StageMenu menu = Ready(s);
			AudioPoolManager audio = menu.GetComponent<AudioPoolManager>();
			// At NowStage 3 the tap at x 390 is refused: no request reaches the server and the
			// cantbuy clip is first in the audio queue.
			s.Tap(390, 97);
			s.Run(30);
			Assert.False(menu.goGame);
			Assert.Empty(s.Server.Requests);
			Assert.Equal("cantbuy", audio.playingQueue[0].clip.name);

			// Stage 2 is below NowStage 3, so it is replayed as a challenge: ChallengeStage 2 and
			// ChallengeShow_main 1, while NowStage stays 3.
			s.Tap(190, 97);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "game", 300));
			Assert.Equal(1, BinaryPref.GetInt("ChallengeMod"));
			Assert.Equal(2, BinaryPref.GetInt("ChallengeStage"));
			Assert.Equal(1, BinaryPref.GetInt("ChallengeShow_main"));
			Assert.Equal(3, BinaryPref.GetInt("NowStage"));
		}
	}

	[Fact]
	public void GoldOverTheLimitIsCutAfterAPopupThenTheStageStarts()
	{
		using (Session s = NewGame(2))
		{
			StageMenu menu = Ready(s);
			// 1200000 is above 999999, so the popup shows; closing it sets both the server's gold
			// and CommonPref's to 999999 and the stage starts.
			s.Server.SetGold(Device.UniqueId, 1200000);
			s.Tap(190, 97);
			Assert.True(s.RunUntil(() => menu.isShowAlarm, 300));
			Assert.Equal("You can hold at most 999999 gold.", menu.comment.mySysFontText.Text);

			s.Tap(349, 131);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "game", 300));
			Assert.Equal(999999, s.Server.GetGold(Device.UniqueId));
			Assert.Equal(999999, CommonPref.GetInt("gold"));
		}
	}

	[Fact]
	public void InfoPopupPagesTheManualAndPreviewsASkillAndTheOptionsOpen()
	{
		using (Session s = NewGame(1))
		{
			StageMenu menu = Ready(s);
			InformationUIManager info = menu.informationUIManager;
			// Each tap gets 10 frames for the panel switch; the tap at (414,54) closes the manual,
			// info and option panels alike.
			s.Tap(420, 300);
			s.Run(10);
			Assert.True(info.informationUI.enabled);
			Assert.Equal("Skill List", info.informationUI.skillList.mySysFontText.Text);

			s.Tap(240, 107);
			s.Run(10);
			Assert.Equal(InfoUIType.Manual, info.infoUIType);
			s.Tap(406, 222);
			s.Run(10);
			Assert.Equal(1, info.manualUI.page);
			Assert.True(info.manualUI.commentList[2].isRenderered);
			Assert.Equal("Touch the right pad twice to dash right.", info.manualUI.commentList[2].mySysFontText.Text);
			s.Tap(414, 54);
			s.Run(10);
			Assert.Equal(InfoUIType.Info, info.infoUIType);

			s.Tap(240, 152);
			s.Run(10);
			Assert.Equal(InfoUIType.Skill, info.infoUIType);
			Assert.Equal("Skill Level.1", info.skillListUI.skillLevel.mySysFontText.Text);
			s.Tap(290, 107);
			s.Run(40);
			Assert.Equal(0, info.skillListUI.selectSkillIndex);
			// The preview for skill index 0 has a three-step combo.
			Assert.Equal(3, info.skillListUI.tutorialPlayer.animationComboArray.Length);
			Assert.Equal("player/hitman/skill/hitman_sprite1_1", GameObject.Find("HitmanPanel/Rotation/base/Plane").renderer.material.mainTexture.name);
			// The tap at (449,24) leaves the skill preview and (414,54) then closes the info
			// panel, leaving InfoUIType None.
			s.Tap(449, 24);
			s.Run(10);
			s.Tap(414, 54);
			s.Run(10);
			Assert.Equal(InfoUIType.None, info.infoUIType);
			Assert.False(info.informationUI.enabled);

			s.Tap(375, 302);
			s.Run(10);
			Assert.True(menu.optionUI.enabled);
			s.Tap(414, 54);
			s.Run(10);
			Assert.False(menu.optionUI.enabled);
			Assert.Equal("stageselect", Application.loadedLevelName);
		}
	}

	[Fact]
	public void StoreRemembersTheAreaAndHomeGoesToTheMenu()
	{
		using (Session s = NewGame(1))
		{
			Ready(s);
			// Paging to area 2 first is what makes the store save 2 in Store_Before_ShowStage.
			s.Tap(455, 174);
			s.Run(40);
			s.Tap(325, 302);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "stores", 200));
			Assert.Equal(2, BinaryPref.GetInt("Store_Before_ShowStage"));
		}
		// A second session is needed for the home button, since the first has already left for
		// stores.
		using (Session s = NewGame(1))
		{
			Ready(s);
			s.Tap(465, 300);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "menu", 200));
		}
	}

	[Fact]
	public void DebugStageSelectStartsTheChosenStage()
	{
		using (Session s = NewGame(1))
		{
			StageMenu menu = Ready(s);
			// The tap at (440,40) turns on TestMod; the next two taps pick stage 17 and start the
			// game with no server request.
			s.Tap(440, 40);
			s.Run(5);
			Assert.True(menu.TestMod);
			s.Tap(440, 280);
			s.Run(5);
			s.Tap(80, 200);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "game", 20));
			Assert.Equal(17, BinaryPref.GetInt("NowStage"));
			Assert.Equal(0, BinaryPref.GetInt("ChallengeMod"));
			Assert.Empty(s.Server.Requests);
		}
	}
}
