// Starts the game as the host does, each test on a fresh device folder; the engine is static, so tests run one at a time.
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
	public static string NewDevice()
	{
		// The "N" format is 32 hex digits without dashes, so every call gets a folder no earlier
		// test has touched
		string dir = Path.Combine(Path.GetTempPath(), "sirdeath-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	// a save slot as ProfileUI.NewGame writes it: its progress, the stages before it cleared at rank F, the device and
	// the slot it belongs to (the caller adds what else it needs, then flushes)
	public static void Slot(int slot, int nowStage)
	{
		BinaryPref.Load(slot);
		BinaryPref.SetInt("ChallengeMod", 0);
		BinaryPref.SetInt("combo_level", 1);
		for (int i = 1; i <= 120; i++) BinaryPref.SetInt("Rank_s" + i, 5);
		BinaryPref.SetInt("NowStage", nowStage);
		// SaveTests shows that saves whose stored device differs from the running one are wiped
		BinaryPref.SetString("UUID", RalratiaBinding.getDeviceUUID());
		BinaryPref.SetString("Slot", slot.ToString());
	}

	public static Session Start(int level, string device = null)
	{
		// Without a device the session gets a fresh folder
		Session s = new Session(device ?? NewDevice());
		s.Start(level);
		return s;
	}
}
