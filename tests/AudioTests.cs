/*
 * Checks the audio pool manager inside running sessions: the splash level's eight pooled sources
 * and its logo clip, the clips picked for level 2, and the effects switch kept across sessions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AudioTests
{
	[Fact]
	public void SplashPlaysItsLogoSoundFromTheEffectPool()
	{
		using (Session s = Host.Start(0))
		{
			AudioPoolManager audio = Object.FindObjectOfType<AudioPoolManager>();
			Assert.Equal(8, audio.playingQueue.Count);
			s.Run(110);
			Assert.Equal("ralratia_logo", audio.playingQueue[0].clip.name);
			Assert.True(audio.playingQueue[0].isPlaying);
		}
	}

	[Fact]
	public void MusicIsChosenByTheLevelName()
	{
		using (Session s = Host.Start(2))
		{
			AudioPoolManager audio = new GameObject("Sound").AddComponent<AudioPoolManager>();
			Assert.Equal("MainMenuBg", audio.backgroundSource.clip.name);
			Assert.Equal("gameover", audio.gameOverBGM.name);
		}
	}

	[Fact]
	public void EffectSwitchIsKeptInThePrefs()
	{
		string device = Host.NewDevice();
		using (Session s = Host.Start(0, device))
		{
			AudioPoolManager audio = Object.FindObjectOfType<AudioPoolManager>();
			// After one UpdateFx the pref reads 1 while every pooled source is muted, and a new
			// session on the same device folder reads isOnFx as false, so 1 stores effects off.
			audio.UpdateFx();
			Assert.Equal(1, PlayerPrefs.GetInt(AudioPoolManager.ENABLE_FX));
			Assert.True(audio.playingQueue.All(a => a.mute));
		}
		using (Session s = Host.Start(0, device))
		{
			Assert.False(Object.FindObjectOfType<AudioPoolManager>().isOnFx);
		}
	}
}
