/*
 * Drives the menu scene's GoldSync against the session's test server. Each Send call starts a
 * request, and Answer waits until the state leaves Wait and Idle, takes it, and sets Idle again so
 * the next call's answer can be told apart. The tests check the server's own count beside the
 * wallet's.
 */
using UnityEngine;
using Xunit;

public class GoldSyncTests
{
	// the menu's wallet, pointed at the server stand-in as the scene sets it
	static GoldSync Wallet(Session s)
	{
		// Level 2 is the menu; one frame lets its GoldSync start.
		s.Start(2);
		s.Run(1);
		return Object.FindObjectOfType<GoldSync>();
	}

	static ConnectState Answer(Session s, GoldSync wallet)
	{
		Assert.True(s.RunUntil(() => wallet.state != ConnectState.Wait && wallet.state != ConnectState.Idle, 200));
		ConnectState answer = wallet.state;
		// Without this reset, the next Answer would return at once on the old state.
		wallet.state = ConnectState.Idle;
		return answer;
	}

	[Fact]
	public void WalletReadsSpendsAndEarnsGoldOnTheServer()
	{
		using (Session s = new Session(Host.NewDevice()))
		{
			GoldSync wallet = Wallet(s);
			s.Server.SetGold(Device.UniqueId, 800);
			wallet.SendGetGold();
			Assert.Equal(ConnectState.Success, Answer(s, wallet));
			Assert.Equal(800, wallet.gold);
			wallet.SendCashIncreaseDecrease(-300, "upgrade");
			Assert.Equal(ConnectState.Success, Answer(s, wallet));
			Assert.Equal(500, s.Server.GetGold(Device.UniqueId));
			// The third argument marks a CPI grant, answered with SuccessCPI: 500 + 250 gives 750.
			wallet.SendCashIncreaseDecrease(250, "CPI", true);
			Assert.Equal(ConnectState.SuccessCPI, Answer(s, wallet));
			Assert.Equal(750, wallet.gold);
		}
	}

	[Fact]
	public void SpendingMoreThanTheServerHoldsFails()
	{
		using (Session s = new Session(Host.NewDevice()))
		{
			GoldSync wallet = Wallet(s);
			s.Server.SetGold(Device.UniqueId, 100);
			wallet.SendCashIncreaseDecrease(-300, "upgrade");
			Assert.Equal(ConnectState.ErrorItem, Answer(s, wallet));
			Assert.Equal(100, s.Server.GetGold(Device.UniqueId));
		}
	}

	[Fact]
	public void GoldOverTheMaximumIsCutOnTheServer()
	{
		using (Session s = new Session(Host.NewDevice()))
		{
			GoldSync wallet = Wallet(s);
			// 1,200,000 is over the cap, so the read answers ErrorGold and cuts both sides to
			// 999999; a second read then succeeds.
			s.Server.SetGold(Device.UniqueId, 1200000);
			wallet.SendGetMaxGold();
			Assert.Equal(ConnectState.ErrorGold, Answer(s, wallet));
			Assert.Equal(999999, wallet.gold);
			Assert.Equal(999999, s.Server.GetGold(Device.UniqueId));
			wallet.SendGetMaxGold();
			Assert.Equal(ConnectState.Success, Answer(s, wallet));
		}
	}

	[Fact]
	public void PlusClaimAndUnpaidPurchaseGiveNoGold()
	{
		using (Session s = new Session(Host.NewDevice()))
		{
			GoldSync wallet = Wallet(s);
			s.Server.SetGold(Device.UniqueId, 100);
			wallet.SendPlusMessage();
			Assert.Equal(ConnectState.Error, Answer(s, wallet));
			// An unpaid purchase never gets an answer: after 100 frames the state is still Wait
			// and the server's 100 is untouched.
			wallet.SendBuyItemAndroidRequest(0);
			s.Run(100);
			Assert.Equal(ConnectState.Wait, wallet.state);
			Assert.Equal(100, s.Server.GetGold(Device.UniqueId));
			Assert.False(wallet.isGoldRefresh);
		}
	}

	[Fact]
	public void WithoutTheServerEveryCallEndsInAnError()
	{
		using (Session s = new Session(Host.NewDevice()))
		{
			GoldSync wallet = Wallet(s);
			s.Server.Stop();
			wallet.SendGetMaxGold();
			Assert.Equal(ConnectState.Error, Answer(s, wallet));
			// A failed send of gold answers ErrorItem, not Error.
			wallet.SendCashIncreaseDecrease(100, "stage_income");
			Assert.Equal(ConnectState.ErrorItem, Answer(s, wallet));
		}
	}
}
