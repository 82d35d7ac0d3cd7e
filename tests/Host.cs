// Starts the game as the host does, each test on a fresh device folder; the engine is static, so tests run one at a time.
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
	public static string NewDevice()
	{
		string dir = Path.Combine(Path.GetTempPath(), "sirdeath-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	public static Session Start(int level, string device = null)
	{
		Session s = new Session(device ?? NewDevice());
		s.Start(level);
		return s;
	}
}
