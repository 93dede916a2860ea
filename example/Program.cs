using System;
using UnityEngine;

/// <summary>
/// The start: registers the scenes, loads the loading scene and reads the player's commands from
/// standard input until quit, the end of input or Application.Quit.
/// </summary>
public static class Program {

	public static void Main()
	{
		Scenes.Register();
		Engine.LoadScene(Scenes.Loading);
		int shown = 0;
		Console.WriteLine("Commands: click NAME, press NAME, release NAME, key KEY, look NAME, wait SECONDS, show, quit");
		while (true)
		{
			// A new scene gets its first frame, so that its scripts have started before the next
			// command.
			while (Engine.ScenesLoaded != shown && !Engine.quit)
			{
				shown = Engine.ScenesLoaded;
				Console.WriteLine("Scene " + Application.loadedLevel + " (" + Application.loadedLevelName + ") loaded");
				Engine.Frame();
			}
			if (Engine.quit) break;
			string line = Console.ReadLine();
			if (line == null) break;
			try
			{
				string said = line.Trim() == "" ? null : Host.Execute(line);
				if (said != null) Console.WriteLine(said);
			}
			catch (Exception e)
			{
				Console.WriteLine("Error: " + e.GetType().Name + ": " + e.Message);
			}
		}
	}
}
