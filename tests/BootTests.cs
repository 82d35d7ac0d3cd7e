/*
 * Runs levels 0 and 1 in fresh sessions and checks what each leaves behind before the next level
 * loads: the splash's port, first-start pref and one-time push opt-in, and the logo's grade pref.
 */
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void PublisherSplashSetsTheStoreUpAndLoadsTheLogo()
	{
		using (Session s = Host.Start(0))
		{
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "logo", 500));
			Assert.InRange(s.Frame, 440, 460);
			Assert.Equal(10111, Define.port);
			Assert.Equal(1, PlayerPrefs.GetInt("FirstStart"));
			Assert.Contains("setUserAcceptC2dm(True)", Device.Calls);
		}
	}

	[Fact]
	public void PushOptInIsAskedOnlyOnTheFirstStart()
	{
		string device = Host.NewDevice();
		// The first session sets FirstStart in this device folder, so the second must not ask
		// again.
		using (Session s = Host.Start(0, device)) s.Run(1);
		using (Session s = Host.Start(0, device))
		{
			s.Run(1);
			Assert.DoesNotContain("setUserAcceptC2dm(True)", Device.Calls);
		}
	}

	[Fact]
	public void GameLogoSetsTheGradeAndLoadsTheMenu()
	{
		using (Session s = Host.Start(1))
		{
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "menu", 500));
			Assert.Equal(1, PlayerPrefs.GetInt("GameGrade"));
		}
	}
}
