// The start: Unity's part for this game. Builds level 1 (the menu), then reads one command per line from
// standard input until its end or Application.Quit. See README.md for the commands.
using System;
using UnityEngine;

public static class Program {
	public static int Main() {
		Host.Launch();
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null) {
			try {
				Host.Run(line);
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
		return 0;
	}
}
