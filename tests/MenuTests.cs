/*
 * Plays the main menu level on fresh device folders through taps at screen points and keys. Title
 * starts level 2 and waits until the intro effect time has passed 6. Menu then taps through the
 * title, lets the start-up chain run, answers the device's offerwall query with a failure so no
 * reward popup opens, and waits until the screen effect ends. The static menu field is set by
 * Title and read by later asserts, so each test must go through Title first. Kit, Shown and Text
 * look labels up through the FontExample on the "Camera" object.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Shared across tests; this works only because Host turns off parallel runs and Title sets it
	/// again in each test.
	/// </summary>
	static MainMenu menu;
	static FontExample Kit { get { return GameObject.Find("Camera").GetComponent<FontExample>(); } }
	/// <summary>
	/// A label counts as shown only if it exists and is rendered.
	/// </summary>
	static bool Shown(string label) { return Kit.Find(label) != null && Kit.Find(label).isRenderered; }
	static string Text(string label) { return Kit.Find(label).mySysFontText.Text; }

	// the menu, once its loading screen and title intro are over and "touch the screen" blinks
	static Session Title(Session s)
	{
		s.Start(2);
		menu = Object.FindObjectOfType<MainMenu>();
		Assert.True(s.RunUntil(() => menu.fEffect_Time > 6, 1000));
		return s;
	}

	// touch the screen, then the start-up popups (no gift; the device answers that the offerwall has no reward)
	static Session Menu(Session s)
	{
		Title(s).Tap(240, 160);
		s.Run(150);
		// The offerwall answer is sent by hand, as the device's native side would send it.
		GameObject.Find("AndroidToUnity").SendMessage("onGetGiftFailed", "JSONException");
		Assert.True(s.RunUntil(() => !menu.isScreenEffect, 300));
		s.Run(2);
		return s;
	}

	[Fact]
	public void LoadingEndsThenATouchSlidesPlayAndOptionIn()
	{
		using (Session s = Title(new Session(Host.NewDevice())))
		{
			Assert.Null(GameObject.Find("loadingCamera"));
			Assert.True(GameObject.Find("Camera").camera.enabled);
			// After the touch the option label slides left from here until it lines up with the
			// play label.
			float offScreen = menu.option_label.myTransform.position.x;
			s.Tap(240, 160);
			Assert.True(s.RunUntil(() => menu.option_label.myTransform.position.x < offScreen && menu.option_label.myTransform.position.x == menu.playgame.myTransform.position.x, 200));
			Assert.False(Shown("touch"));
		}
	}

	[Fact]
	public void StartUpChainGivesTheGiftTheOfferwallRewardAndWarnsOfMaxGold()
	{
		using (Session s = Title(new Session(Host.NewDevice())))
		{
			// 999500 plus the 300 gift and the 400 reward is 1000200, over the cap, so the last
			// popup warns and the server ends at 999999.
			s.Server.SetGold(Device.UniqueId, 999500);
			s.Server.AddGift(Device.UniqueId, 300);
			s.Tap(240, 160);
			Assert.True(s.RunUntil(() => Shown("giftMessage"), 300));
			Assert.Equal("A gift from the server: 300 gold", Text("giftMessage"));
			Assert.Equal(300, CommonPref.GetInt("gold"));
			s.Tap(345, 115);
			s.Run(10);
			GameObject.Find("AndroidToUnity").SendMessage("onGetGift", "400");
			Assert.True(s.RunUntil(() => Shown("cpiPopText"), 300));
			Assert.Equal("You earned 400 gold.", Text("cpiPopText"));
			s.Tap(371, 119);
			Assert.True(s.RunUntil(() => Shown("maxGoldPopText"), 300));
			Assert.Equal("You can hold at most 999999 gold.", Text("maxGoldPopText"));
			s.Tap(371, 119);
			Assert.True(s.RunUntil(() => !menu.isScreenEffect, 300));
			Assert.Equal(999999, s.Server.GetGold(Device.UniqueId));
		}
	}

	[Fact]
	public void OfflineTheChainStillEnds()
	{
		using (Session s = new Session(Host.NewDevice()))
		{
			s.Server.Stop();
			Menu(s);
			// With the server stopped the chain still ends, and the gift module is left in Fail.
			Assert.Equal(GiftStatus.Fail, Object.FindObjectOfType<GiftModule>().status);
		}
	}

	[Fact]
	public void NewGameInAnEmptySlotSavesItAndGoesToStageSelect()
	{
		using (Session s = Menu(new Session(Host.NewDevice())))
		{
			s.Tap(335, 205);
			s.Run(5);
			Assert.Equal("New Game", Text("text1"));
			s.Tap(120, 170);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "stageselect", 200));
			// Slot 0 is saved as the file SirDeath0 in persistentDataPath.
			Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "SirDeath0")));
			BinaryPref.Load(0);
			Assert.Equal(1, BinaryPref.GetInt("NowStage"));
			Assert.Equal(1, CommonPref.GetInt("MaxStage"));
		}
	}

	[Fact]
	public void ASavedSlotIsDeletedAfterYes()
	{
		string device = Host.NewDevice();
		using (Session s = new Session(device))
		{
			s.Start(0);
			// Slot 1 at stage 7 is written and flushed in a first session, so the menu in the
			// second session finds it on disk.
			Host.Slot(1, 7);
			BinaryPref.Flush();
		}
		using (Session s = Menu(new Session(device)))
		{
			s.Tap(335, 205);
			s.Run(5);
			Assert.Equal("Stage\n7", Text("text2"));
			s.Tap(240, 258);
			s.Run(5);
			Assert.True(Shown("deletequestion"));
			// Yes removes the slot file, and its button reads New Game again.
			s.Tap(292, 189);
			s.Run(5);
			Assert.False(BinaryPref.Exists(1));
			Assert.Equal("New Game", Text("text2"));
		}
	}

	[Fact]
	public void OptionsSwitchSoundGoreAndLanguage()
	{
		using (Session s = Menu(new Session(Host.NewDevice())))
		{
			// Points on the 480x320 screen: options, then the fx, gore and language switches, then
			// the Korean entry.
			s.Tap(360, 250);
			s.Run(5);
			s.Tap(369, 92);
			s.Run(5);
			Assert.Equal(1, PlayerPrefs.GetInt("Enable Fx Sound"));
			s.Tap(369, 172);
			s.Run(5);
			Assert.Equal(1, PlayerPrefs.GetInt("GORE_MODE"));
			s.Tap(369, 212);
			s.Run(5);
			s.Tap(108, 101);
			s.Run(5);
			Assert.Equal("korean", PlayerPrefs.GetString("Language"));
			Assert.Equal("효과음", menu.languageTable.GetName("fx"));
		}
	}

	[Fact]
	public void InfoShowsTheContactAndCloses()
	{
		using (Session s = Menu(new Session(Host.NewDevice())))
		{
			s.Tap(445, 285);
			s.Run(5);
			Info info = Object.FindObjectOfType<Info>();
			Assert.True(info.enabled);
			Assert.Contains("1.0.0", s.Show());
			s.Tap(424, 54);
			s.Run(5);
			Assert.False(info.enabled);
		}
	}

	[Fact]
	public void BackKeyAsksToQuitAndThePrivacyLinkOpens()
	{
		using (Session s = Menu(new Session(Host.NewDevice())))
		{
			s.Key(KeyCode.Escape);
			s.Run(5);
			Assert.True(Shown("backPopText"));
			Assert.Equal("Exit the game?", Text("backPopText"));
			// 186, 189 is no, which only closes the popup; 305, 190 below is yes, which asks to
			// quit.
			s.Tap(186, 189);
			s.Run(5);
			Assert.False(Shown("backPopText"));
			s.Tap(460, 20);
			s.Run(3);
			// The privacy link tapped at the top right is recorded in Engine.OpenedUrls.
			Assert.Contains("http://us.publisher.example/news.php?m=policy", Engine.OpenedUrls);
			s.Key(KeyCode.Escape);
			s.Run(5);
			s.Tap(305, 190);
			s.Run(5);
			Assert.True(Engine.QuitRequested);
		}
	}

	[Fact]
	public void MenuTextsComeFromTheLanguageTable()
	{
		using (Session s = new Session(Host.NewDevice()))
		{
			// The language is set before Menu, so the table loads Japanese from the start.
			PlayerPrefs.SetString("Language", "japanese");
			Menu(s);
			s.Key(KeyCode.Escape);
			s.Run(5);
			Assert.Equal("ゲームを終了しますか？", Text("backPopText"));
		}
	}
}
