/*
 * Tests the store level: item and skill upgrades paid with server gold, refused upgrades, the
 * next-stage button, a failed entry gold check, the skill tab preview, a paid gold pack, the
 * offerwall reward popup, Back key navigation and a rate popup. Open writes slot 0 at stage 2 and
 * the device's server gold, lets seed change things before the flush, loads level 6 and waits for
 * loading to end plus 60 frames. Text and Shown read a named panel of the store's FontExample, and
 * tests check gold on the server and in CommonPref to see that the two stay equal.
 */
using System;
using UnityEngine;
using Xunit;

public class StoreTests
{
	/// <summary>
	/// Each call looks the StoreView up again, so a store loaded anew is still found.
	/// </summary>
	static StoreView View() { return (StoreView)UnityEngine.Object.FindObjectOfType(typeof(StoreView)); }
	static string Text(string panel) { return View().GetComponent<FontExample>().Find(panel).mySysFontText.Text; }
	static bool Shown(string panel) { return View().GetComponent<FontExample>().Find(panel).isRenderered; }

	// a profile in slot 0 as ProfileUI.NewGame writes it (stage 2 reached), the device's gold on the server, then the
	// stage select's store button: LoadLevel(6); runs through the entry gold check, the loading screen and the fade-in
	static Session Open(int gold, Action<Session> seed = null)
	{
		Session s = Host.Start(0);
		Host.Slot(0, 2);
		s.Server.SetGold(Device.UniqueId, gold);
		// seed runs before the flush, so its slot changes are on disk when level 6 loads; a seed
		// that stops the server makes the entry gold check fail.
		if (seed != null) seed(s);
		BinaryPref.Flush();
		Application.LoadLevel(6);
		s.Run(2);
		// The session is not yet inside a using block here, so it is disposed before the test
		// fails.
		if (!s.RunUntil(() => !View().isLoading, 400)) { s.Dispose(); Assert.Fail("the store did not load"); }
		s.Run(60);
		return s;
	}

	// Back: the gold shop to the item shop, then the item shop to the stage select
	static void BackOutOfTheGoldShop(Session s)
	{
		s.Key(KeyCode.Escape); s.Run(3);
		// 1280 is the culling mask the camera has once the first Back has left the gold shop.
		Assert.Equal(1280, Camera.main.cullingMask);
		s.Key(KeyCode.Escape);
		// The second Back is checked by the stageselect load it records.
		Assert.True(s.RunUntil(() => s.Loads.Contains("stageselect"), 200));
	}

	[Fact]
	public void UpgradesAnItemAndASkillWithServerGold()
	{
		using (Session s = Open(2000))
		{
			Assert.Equal("Lv1", Text("gunLv"));
			// The tap at (79,76) selects the item shown as gunLv and (400,284) buys: 2000 minus
			// 500 leaves 1500 on both sides, with gun level 2 and remote_attack 33.
			s.Tap(79, 76); s.Run(3);
			s.Tap(400, 284);
			Assert.True(s.RunUntil(() => BinaryPref.GetInt("current_gun_level") == 2, 1000));
			Assert.Equal(1500, s.Server.GetGold(Device.UniqueId));
			Assert.Equal(1500, CommonPref.GetInt("gold"));
			Assert.Equal("Lv2", Text("gunLv"));
			Assert.Equal(33f, BinaryPref.GetFloat("remote_attack"));

			// The tap at (79,280) selects the combo skill, whose upgrade costs 1000: 1500 down to
			// 500.
			s.Tap(79, 280); s.Run(3);
			s.Tap(400, 284);
			Assert.True(s.RunUntil(() => BinaryPref.GetInt("combo_level") == 2, 1000));
			Assert.Equal(500, s.Server.GetGold(Device.UniqueId));
			Assert.Equal("Lv2", Text("comboLv"));
		}
	}

	[Fact]
	public void UpgradesWithoutTheGoldOrPastTheMaxLevelSpendNothing()
	{
		// 300 gold is too little for the gun upgrade, and evasion at level 9 shows no price, its
		// price image being pushed to z 999 or beyond.
		using (Session s = Open(300, _ => BinaryPref.SetInt("evasion_level", 9)))
		{
			s.Tap(79, 76); s.Run(3);
			s.Tap(400, 284); s.Run(3);
			Assert.True(Shown("moneyAlarm"));
			// The tap at (193,217) closes the money alarm.
			s.Tap(193, 217); s.Run(3);
			Assert.False(Shown("moneyAlarm"));

			s.Tap(240, 280); s.Run(3);
			Assert.Equal("Evasion", Text("contentItem"));
			Assert.True(View().GetComponent<FontExample>().FindImage("s0").myTransform.position.z >= 999);	// no price
			s.Tap(400, 284); s.Run(20);
			Assert.Equal(9, BinaryPref.GetInt("evasion_level"));
			Assert.Equal(1, BinaryPref.GetInt("current_gun_level"));
			Assert.Equal(300, s.Server.GetGold(Device.UniqueId));
			// No request starting with cash was sent, so neither refusal reached the server.
			Assert.DoesNotContain(s.Server.Requests, r => r.StartsWith("cash"));
		}
	}

	[Fact]
	public void NextGoesToTheNextStagesComic()
	{
		// With NowStage 7, Next chooses comic 01_02_g and loads story.
		using (Session s = Open(0, _ => BinaryPref.SetInt("NowStage", 7)))
		{
			s.Tap(405, 20);
			Assert.True(s.RunUntil(() => s.Loads.Contains("story"), 200));
			Assert.Equal("01_02_g", BinaryPref.GetString("comic"));
		}
	}

	[Fact]
	public void AFailedEntryGoldCheckShowsTheNetworkPopupAndLeaves()
	{
		using (Session s = Open(0, x => x.Server.Stop()))
		{
			// The popup is already up when Open returns, and closing it loads stageselect.
			Assert.True(Shown("example"));
			Assert.Equal("Network error. You will return to the stage select.", Text("example"));
			s.Tap(349, 131);
			Assert.True(s.RunUntil(() => s.Loads.Contains("stageselect"), 200));
		}
	}

	[Fact]
	public void SkillTabListsTheCombosAndPreviewsOne()
	{
		using (Session s = Open(0))
		{
			// The tap at (161,18) opens the skill tab, with culling mask 1024 and the shop02 tab
			// image; (290,80) previews skill 0.
			s.Tap(161, 18); s.Run(3);
			Assert.Equal(1024, Camera.main.cullingMask);
			Assert.Equal("store/new_img/store_tab_shop02", View().GetComponent<FontExample>().FindImage("_shopTab").texture.name);
			s.Tap(290, 80); s.Run(30);
			SkillListInStore list = View().GetComponent<SkillListInStore>();
			Assert.Equal(0, list.selectSkillIndex);
			Assert.Equal(3, list.tutorialPlayer.animationComboArray.Length);
			Assert.StartsWith("player/hitman/skill/16bit_hitman_sprite", list.tutorialPlayer.hitmanMaterial.mainTexture.name);
		}
	}

	// the gold shop's pack: the device's purchase dialog answers nothing, so nothing is credited until the purchase
	// result (what the device reports after a paid dialog) goes to the server on the purchase's connection
	[Fact]
	public void AGoldPackIsCreditedOnlyByAPaidResult()
	{
		using (Session s = Open(1000))
		{
			// The tap at (367,22) opens the gold shop, (124,93) picks the 1000 gold pack and
			// (287,217) confirms it.
			s.Tap(367, 22); s.Run(3);
			s.Tap(124, 93); s.Run(3);
			Assert.Equal("Buy 1000 gold for $0.99?", Text("InAppAlarm"));
			s.Tap(287, 217);
			Assert.True(s.RunUntil(() => Device.Calls.Contains("_popPurchaseDlg(sdaf_1000gold)"), 1000));
			// After 200 frames with no answer from the device, gold is still 1000 and the status
			// stays CONNECTED.
			s.Run(200);
			Assert.Equal(1000, s.Server.GetGold(Device.UniqueId));
			Assert.Equal(1000, CommonPref.GetInt("gold"));
			Assert.Equal(InAppPurchaseStatus.CONNECTED, View().IAPStatus);

			// Sending OnPurchasesComplete to AndroidToUnity stands for the paid result; the status
			// goes back to NONE and 1000 is added on both sides.
			GameObject.Find("AndroidToUnity").SendMessage("OnPurchasesComplete", "sdaf_1000gold");
			Assert.True(s.RunUntil(() => View().IAPStatus == InAppPurchaseStatus.NONE, 1000));
			Assert.Equal(2000, s.Server.GetGold(Device.UniqueId));
			Assert.Equal(2000, CommonPref.GetInt("gold"));
		}
	}

	// the gold shop's free cash: the offerwall, then back to the store where the popup waits for the device's answer
	static CPIPopup BackFromTheOfferwall(Session s)
	{
		// The tap at (25,25) leaves for cpiview; onGameResume brings the store back, where the
		// popup must reach Ready within 10 frames.
		s.Tap(367, 22); s.Run(3);
		s.Tap(25, 25);
		Assert.True(s.RunUntil(() => Application.loadedLevelName == "cpiview", 10));
		s.Run(10);
		GameObject.Find("AndroidToUnity").SendMessage("onGameResume", "");
		Assert.True(s.RunUntil(() => Application.loadedLevelName == "stores", 100));
		CPIPopup cpi = View().GetComponent<CPIPopup>();
		Assert.True(s.RunUntil(() => cpi.cpiState == CPIState.Ready, 10));
		return cpi;
	}

	[Fact]
	public void FreeCashGoesToTheOfferwallAndItsRewardIsShownBack()
	{
		using (Session s = Open(100))
		{
			CPIPopup cpi = BackFromTheOfferwall(s);
			// A gift of 100 takes gold from 100 to 200, both on the server and locally.
			GameObject.Find("AndroidToUnity").SendMessage("onGetGift", "100");
			Assert.True(s.RunUntil(() => cpi.cpiState == CPIState.ActivePop, 1000));
			Assert.Equal("You received 100 gold!", Text("cpiPopText"));
			Assert.True(s.RunUntil(() => View().goldSync.state == ConnectState.Success, 1000));	// the gold check behind the popup
			s.Tap(371, 119);
			Assert.True(s.RunUntil(() => cpi.cpiState == CPIState.End, 10));
			Assert.Equal(200, s.Server.GetGold(Device.UniqueId));
			Assert.Equal(200, CommonPref.GetInt("gold"));
			BackOutOfTheGoldShop(s);	// the Back key listens again once the gold answer is consumed
		}
	}

	[Fact]
	public void AnOfferwallWithNoRewardSaysSoAndTheShopGoesOn()
	{
		using (Session s = Open(100))
		{
			CPIPopup cpi = BackFromTheOfferwall(s);
			// A failed gift still opens the popup but with the no-gold text, and gold stays at
			// 100.
			GameObject.Find("AndroidToUnity").SendMessage("onGetGiftFailed", "NoMission");
			Assert.True(s.RunUntil(() => cpi.cpiState == CPIState.ActivePop, 100));
			Assert.Equal("No gold was received.", Text("cpiPopText"));
			s.Tap(371, 119);
			Assert.True(s.RunUntil(() => cpi.cpiState == CPIState.End, 10));
			Assert.Equal(100, s.Server.GetGold(Device.UniqueId));
		}
	}

	[Fact]
	public void BackKeyLeavesTheGoldShopThenTheStore()
	{
		using (Session s = Open(0))
		{
			s.Tap(367, 22); s.Run(3);
			Assert.Equal(1536, Camera.main.cullingMask);
			BackOutOfTheGoldShop(s);
		}
	}

	[Fact]
	public void RateUsPopupOpensTheStorePageOnYes()
	{
		// IsStarPopup 1 makes the rate popup show on entry; yes at (177,177) opens the market
		// page, sets WriteStar to 1 and clears IsStarPopup.
		using (Session s = Open(0, _ => CommonPref.SetInt("IsStarPopup", 1)))
		{
			Assert.True(Shown("_starPopWindowLabel"));
			s.Tap(177, 177); s.Run(3);
			Assert.False(Shown("_starPopWindowLabel"));
			Assert.Contains("market://details?id=com.ralratia.sirdeath.glo", Engine.OpenedUrls);
			Assert.Equal(1, CommonPref.GetInt("WriteStar"));
			Assert.Equal(0, CommonPref.GetInt("IsStarPopup"));
		}
	}
}
