/*
 * Runs sessions through Program.Main with scripted console input, or through Play, and checks the
 * printed show output and how bad commands are answered.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void SessionStartsMissionTwoFromSavedValues ()
	{
		Engine.Reset ();
		var output = new StringWriter ();
		// Saved values put mission 2's cash, life and MP5 stock in place before the menu loads.
		Console.SetIn (new StringReader ("pref unlockPoint 3\npref player_cash_2 450\npref player_life_2 150\npref mp5_2_ammo 60\npref mp5_2_bullet 25\n"
			+ "click Play_Btn_Clicked\nwait 1\nshow\nclick mission_2_Btn_Clicked\nwait 3\nshow\nwait 2\nshow\n"));
		Console.SetOut (output);
		try {
			Program.Main ();
		} finally {
			// Standard output is restored even if Main throws, so later tests don't write into
			// this test's writer.
			Console.SetOut (new StreamWriter (Console.OpenStandardOutput ()) { AutoFlush = true });
		}
		string shown = output.ToString ();

		Assert.Contains ("image Mission 3: unlock 3\nimage Mission 4: locked", shown);
		Assert.Contains ("text Loading Text: Loading", shown);
		Assert.Contains ("slider Loading Slider: 0.50", shown);
		Assert.Contains ("slider Health: 0.75\ntext Kills: 9\ntext Cash: $ 450\ntext Bullets: 25/60", shown);
		Assert.Contains (", MP5,", shown);
		Assert.Contains ("drawn texture at (0, 0) size 1280 x 720, colour RGBA(0.00, 0.00, 0.00, 0.50)", shown);
	}

	[Fact]
	public void WrongCommandsGetOneLineAndTheGameGoesOn ()
	{
		Play.Menu ();
		Assert.Equal ("unknown command: jump high\nunknown command: wait soon\nno button for Fly_Btn_Clicked\n",
			Play.Run ("jump high", "wait soon", "click Fly_Btn_Clicked").Replace ("\r", ""));
		// A button whose handler throws is reported as failed rather than stopping the run.
		Assert.StartsWith ("fire_Btn_Clicked failed:", Play.Run ("click fire_Btn_Clicked"));
		Assert.True (Program.Command ("show", TextWriter.Null));
	}
}
