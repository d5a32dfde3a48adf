// Starts the game: does the engine's part for the opening scene (Logo) and, for a new player, the
// robot pick (CorePick), then prints what was loaded and saved.
using System;
using UnityEngine;

static class Program
{
	static void RunUntilLoaded()
	{
		string before = Application.loadedLevelName;
		while (Application.loadedLevelName == before)
			Engine.Frame(0.1f);
		Console.WriteLine("level: " + Application.loadedLevelName);
	}

	static void Main()
	{
		new GameObject("Logo").AddComponent<Logo>();
		RunUntilLoaded();
		if (Application.loadedLevelName == "beginscene")
		{
			GameObject pick = new GameObject("Titan - W01");
			pick.AddComponent<AudioSource>();
			CorePick core = pick.AddComponent<CorePick>();
			core.botID = 1;
			core.botKey = "Titan - W01";
			Engine.Frame(0.1f);
			pick.SendMessage("OnMouseDown");
			RunUntilLoaded();
			Console.WriteLine("Setting Bot: " + PlayerPrefs.GetInt("Setting Bot"));
			foreach (string resource in new[] { "Cyber Ore", "Oil", "Energy", "Screw" })
				Console.WriteLine(resource + ": " + PlayerPrefs.GetInt(resource));
		}
		// Unity saves the preferences when the player quits.
		PlayerPrefs.Save();
	}
}
