// The host: starts the game as the device would and plays it in a console. Options:
//   --level N|name   start level (default 0, the publisher splash)   --frames N   frames to run (0.02 s each; default 600)
//   --input FILE     scripted touches and keys                       --screen WxH (default 480x320)
//   --data DIR       the device's data folder                        --add CLASS[+CLASS]  a GameObject with those scripts in the level
//   --log            print the game's Debug.Log                      --device ID  the device id the Java side reports
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string level = "0", input = null, device = null, data = Path.Combine(Path.GetTempPath(), "sirdeath-device");
		int frames = 600, width = 480, height = 320;
		bool log = false;
		List<string> add = new List<string>();
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--level": level = args[++i]; break;
				case "--frames": frames = int.Parse(args[++i]); break;
				case "--input": input = args[++i]; break;
				case "--data": data = args[++i]; break;
				case "--add": add.Add(args[++i]); break;
				case "--device": device = args[++i]; break;
				case "--log": log = true; break;
				case "--screen":
					string[] wh = args[++i].Split('x');
					width = int.Parse(wh[0]); height = int.Parse(wh[1]);
					break;
				default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		using (Session session = new Session(data, width, height, log, Console.WriteLine))
		{
			if (device != null) Device.UniqueId = device;
			int index;
			if (!int.TryParse(level, out index)) index = Engine.LevelIndex(level);
			if (Engine.LevelName(index) == null) { Console.Error.WriteLine("no level " + level); return 2; }
			if (input != null) session.Script(File.ReadAllLines(input));
			session.Start(index, add);
			session.Run(frames);
			Console.Write(session.Show());
		}
		return 0;
	}
}
