// Plays Unity's part for the client: loads the first scene (one GameObject with HKDefaultScene_ResCheck),
// runs frames, and reads on standard input what a player does, one thing a line:
//   click <path>    a touch on that GameObject      type <path> <text>   text typed into its UIInput
//   frames <n>      lets n frames pass (30 a second) show                what the screen shows
//   quit
using System;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length > 0)
			EngineHost.SettingsPath = Path.GetFullPath(args[0]);
		new GameObject("HKDefaultScene_ResCheck").AddComponent<HKDefaultScene_ResCheck>();
		Run(30);
		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			Console.WriteLine("> " + line);
			string[] part = line.Split(' ', 3);
			switch (part[0])
			{
				case "click":
					if (!EngineHost.Click(part[1]))
						Console.WriteLine("nothing to click at " + part[1]);
					Run(10);
					break;
				case "type":
					if (!EngineHost.Type(part[1], part.Length > 2 ? part[2] : ""))
						Console.WriteLine("no input at " + part[1]);
					Run(1);
					break;
				case "frames":
					Run(int.Parse(part[1]));
					break;
				case "show":
					Console.Write(EngineHost.Show());
					break;
				case "quit":
					return 0;
				default:
					Console.WriteLine("unknown: " + line);
					break;
			}
		}
		return 0;
	}

	// Frames at about 30 a second, so that the servers' answers arrive while they pass.
	static void Run(int frames)
	{
		for (int i = 0; i < frames && !EngineHost.QuitRequested; i++)
		{
			EngineHost.Frame();
			Thread.Sleep(33);
		}
	}
}
