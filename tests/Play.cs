using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Plays the game through the start's scenes and commands, as a player would.</summary>
static class Play
{
	/// <summary>A fresh run at the menu, after saved values and its first frame.</summary>
	public static void Menu (params string[] prefs)
	{
		Engine.Reset ();
		Engine.SceneBuilder = Scenes.Build;
		// Only the music button sets it, and no value of it is saved.
		MyAudioSettings.music = 1;
		Run (new[] { "DeathSoundEffect 1", "unlockPoint 1" }.Concat (prefs).Select (pref => "pref " + pref).ToArray ());
		Engine.Load (1);
		// Returning to the menu is the game's own way of clearing the menu's flags; the menu then
		// loads anew, before its first frame.
		Run ("click Menu_Btn_Clicked");
		Engine.Load (1);
		Run ("wait 0.05");
	}

	/// <summary>Starts a mission from the mission list and plays its first frames.</summary>
	public static void Game (int mission, params string[] prefs)
	{
		Menu (prefs.Append ("unlockPoint 10").ToArray ());
		Run ("click Play_Btn_Clicked", "wait 0.1", "click mission_" + mission + "_Btn_Clicked", "wait 3.6");
		Assert.Equal (2, Application.loadedLevel);
	}

	/// <summary>Plays the commands and returns what they printed.</summary>
	public static string Run (params string[] commands)
	{
		var output = new StringWriter ();
		foreach (var command in commands)
			Program.Command (command, output);
		return output.ToString ();
	}

	public static GameObject Find (string name)
	{
		return Engine.Scene.First (g => g.name == name);
	}

	public static T Find<T> (string name) where T : Component
	{
		return Find (name).GetComponent<T> ();
	}

	public static bool Shown (string name)
	{
		return Engine.Scene.Any (g => g.name == name && g.activeInHierarchy);
	}
}
