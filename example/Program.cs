// The start: plays the engine host's part. It sets the scene builder, loads the menu and plays
// the commands read from standard input, a line each (see README.md).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main ()
	{
		Engine.SceneBuilder = Scenes.Build;
		Engine.Load (1);
		bool started = false;
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// Saved values are there before the game starts; its first frame comes before any other
			// command.
			if (!started && !line.StartsWith ("pref")) {
				started = true;
				Engine.Step ();
			}
			if (!Command (line, Console.Out))
				break;
		}
	}

	/// <summary>Plays one command and prints what was heard, opened, shared, shown as ads or quit;
	/// false once the game has quit.</summary>
	public static bool Command (string line, TextWriter output)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float value = 0;
		bool number = words.Length > 1 && float.TryParse (words [^1], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		if (words.Length == 3 && words [0] == "pref" && number)
			PlayerPrefs.SetFloat (words [1], value);
		else if (words.Length == 2 && words [0] == "click")
			Click (words [1], output);
		else if (words.Length == 2 && words [0] == "key" && words [1] == "escape")
			Engine.Press (KeyCode.Escape);
		else if (words.Length == 2 && words [0] == "wait" && number)
			for (int frame = 0; frame < Math.Round (value * 20); frame++)
				Engine.Step (0.05f);
		else if (words.Length == 1 && words [0] == "show")
			Show (output);
		else if (words.Length > 0)
			output.WriteLine ("unknown command: " + line);
		foreach (var happened in Engine.Events)
			output.WriteLine (happened);
		bool quit = Engine.Events.Contains ("quit");
		Engine.Events.Clear ();
		return !quit;
	}

	// A press of the on-screen button wired to that handler of the scene's button script.
	static void Click (string handler, TextWriter output)
	{
		var method = typeof (Canvas_btn_ctrl_script).GetMethod (handler, Type.EmptyTypes);
		var buttons = Engine.Scene.Select (g => g.GetComponent<Canvas_btn_ctrl_script> ()).First (b => b != null);
		if (method == null)
			output.WriteLine ("no button for " + handler);
		else
			try {
				method.Invoke (buttons, null);
			} catch (TargetInvocationException e) {
				output.WriteLine (handler + " failed: " + e.InnerException.Message);
			}
	}

	static void Show (TextWriter output)
	{
		var shown = Engine.Scene.Where (g => g.activeInHierarchy).ToList ();
		output.WriteLine ("shown: " + string.Join (", ", shown.Select (g => g.name)));
		foreach (var g in shown) {
			var text = g.GetComponent<Text> ();
			var slider = g.GetComponent<Slider> ();
			var image = g.GetComponent<Image> ();
			var anim = g.GetComponent<Animator> ();
			if (text != null)
				output.WriteLine ("text " + g.name + ": " + text.text);
			if (slider != null)
				output.WriteLine (FormattableString.Invariant ($"slider {g.name}: {slider.value:0.00}"));
			if (image?.sprite != null)
				output.WriteLine ("image " + g.name + ": " + image.sprite.name);
			if (anim != null && anim.enabled)
				output.WriteLine ("animated " + g.name);
		}
		foreach (var draw in Engine.Draws)
			output.WriteLine (FormattableString.Invariant ($"drawn {draw.texture.name ?? "texture"} at ({draw.rect.x}, {draw.rect.y}) size {draw.rect.width} x {draw.rect.height}, colour {draw.color}"));
		var player = Engine.Scene.FirstOrDefault (g => g.name == "Player");
		if (player != null)
			output.WriteLine (FormattableString.Invariant ($"player yaw {player.transform.eulerAngles.y:0.0} at {player.transform.position}"));
	}
}
