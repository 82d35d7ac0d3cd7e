/*
 * Checks that saved progress survives a restart on the same device, is wiped when the device id
 * changes, and that an unreadable slot file is restored from its backup. SaveSlot flushes right
 * after Host.Slot, so the values are on disk before the session ends or Load runs.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests
{
	static void SaveSlot(int slot, int nowStage)
	{
		Host.Slot(slot, nowStage);
		BinaryPref.Flush();
	}

	[Fact]
	public void SlotCommonAndScoreFilesAreKeptAcrossARestart()
	{
		string device = Host.NewDevice();
		using (Session s = Host.Start(0, device))
		{
			SaveSlot(1, 4);
			CommonPref.SetInt("gold", 700);
			CommonPref.Flush();
			ScorePref.SetInt("Normal_Rank_1", 1200);
			ScorePref.Flush();
		}
		using (Session s = Host.Start(0, device))
		{
			Assert.Equal(700, CommonPref.GetInt("gold"));
			Assert.Equal(1200, ScorePref.GetInt("Normal_Rank_1"));
			BinaryPref.Load(1);
			Assert.Equal(4, BinaryPref.GetInt("NowStage"));
			// Slot 1 also reads the gold 700 that only CommonPref was given.
			Assert.Equal(700, BinaryPref.GetInt("gold"));
		}
	}

	[Fact]
	public void SavesOfAnotherDeviceAreWipedAndTheSlotStaysUsable()
	{
		string device = Host.NewDevice();
		using (Session s = Host.Start(0, device))
		{
			SaveSlot(0, 6);
			CommonPref.SetInt("gold", 900);
			CommonPref.Flush();
		}
		// Building the Session and starting it separately leaves room to change the device id in
		// between, which Host.Start does not.
		using (Session s = new Session(device))
		{
			Device.UniqueId = "another-device";
			s.Start(0);
			// Both the common gold and slot 0's stage read as 0, yet the slot still saves and
			// reloads a new value.
			Assert.Equal(0, CommonPref.GetInt("gold"));
			BinaryPref.Load(0);
			Assert.Equal(0, BinaryPref.GetInt("NowStage"));
			BinaryPref.SetInt("NowStage", 2);
			BinaryPref.Flush();
			BinaryPref.Load(0);
			Assert.Equal(2, BinaryPref.GetInt("NowStage"));
		}
	}

	[Fact]
	public void ASlotThatCannotBeReadComesBackFromItsBackup()
	{
		using (Session s = Host.Start(0))
		{
			SaveSlot(1, 4);
			SaveSlot(1, 5);	// the flush keeps the file before it as the backup
			// Replacing slot 1's current file with unreadable text forces Load to fall back to the
			// backup that holds stage 4.
			File.WriteAllText(Path.Combine(Application.persistentDataPath, "SirDeath1"), "not a save");
			BinaryPref.Load(1);
			Assert.Equal(4, BinaryPref.GetInt("NowStage"));
		}
	}
}
