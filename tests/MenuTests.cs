/*
 * Drives the main menu and mission list through Play, which resets the engine, seeds saved
 * preferences and replays clicks, keys and waits as text commands. Each test then checks the
 * printed sound, music, ad and link lines, and which scene objects are shown or enabled. Waits are
 * game seconds, so timing checks bracket a moment, such as a dialog still shown at 0.4 seconds and
 * gone by 0.6.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Regex.Escape makes the heard text match literally, so the result is the number of
	/// non-overlapping occurrences in the output.
	/// </summary>
	static int Count (string output, string heard)
	{
		return Regex.Matches (output, Regex.Escape (heard)).Count;
	}

	/// <summary>
	/// Enabled flags of the six menu behaviours in this fixed order, which the array comparisons
	/// below rely on.
	/// </summary>
	static bool[] Enabled ()
	{
		return new[] { "Settings", "Play", "Help", "Share", "More Games", "Games Scroll" }.Select (name => Play.Find<Behaviour> (name).enabled).ToArray ();
	}

	[Fact]
	public void MenuPlaysItsCallFourTimesAndNoneWithSoundOff ()
	{
		Play.Menu ();
		// Single fails unless exactly one texture is drawn, so the fade is the frame's only draw.
		var fade = Engine.Draws.Single ().texture;
		Assert.Equal (4, Count (Play.Run ("wait 2"), "heard zoozooo at volume 0.5"));
		Assert.InRange (Engine.Draws.Single ().color.a, 0.2f, 0.5f);
		Assert.Same (fade, Engine.Draws.Single ().texture);

		Play.Menu ("DeathSoundEffect 0");
		Assert.DoesNotContain ("heard", Play.Run ("wait 2"));
	}

	[Fact]
	public void PlayShowsTheMissionListWithItsSounds ()
	{
		Play.Menu ();
		Play.Run ("wait 2");
		// The list plays its stamp sound while the menu call goes on: three calls in 1.5 seconds
		// against four in 2.
		var output = Play.Run ("click Play_Btn_Clicked", "wait 1.5");

		Assert.True (Play.Shown ("Mission Canvas"));
		Assert.False (Play.Shown ("Menu Canvas"));
		Assert.Contains ("heard stamp at volume 1", output);
		Assert.Equal (3, Count (output, "heard zoozooo"));
	}

	[Fact]
	public void MissionListShowsTheSavedUnlockedMissionsAndAnimatesThem ()
	{
		// With three missions unlocked, missions 1 to 3 show sprites named unlock 1 to unlock 3
		// and mission 4 shows locked.
		Play.Menu ("unlockPoint 3");
		Play.Run ("click Play_Btn_Clicked", "wait 0.2");

		Assert.Equal (new[] { "unlock 1", "unlock 2", "unlock 3", "locked" },
			Enumerable.Range (1, 4).Select (n => Play.Find<Image> ("Mission " + n).sprite.name));
		Assert.True (Play.Find<Animator> ("Mission 1").enabled);
	}

	[Fact]
	public void BackButtonAndBackKeyReturnFromTheListToTheMenuAndItsCall ()
	{
		Play.Menu ();
		Play.Run ("click Play_Btn_Clicked", "wait 2", "click Back_Btn_Clicked");
		Assert.Equal (4, Count (Play.Run ("wait 2"), "heard zoozooo"));
		Assert.True (Play.Shown ("Menu Canvas"));
		Assert.False (Play.Shown ("Mission Canvas"));

		Play.Run ("click Play_Btn_Clicked", "wait 0.2");
		// Escape on the list only goes back; the same key on the menu prints quit, as the last
		// test shows.
		Assert.DoesNotContain ("quit", Play.Run ("key escape", "wait 0.1"));
		Assert.True (Play.Shown ("Menu Canvas"));
		Assert.False (Play.Shown ("Mission Canvas"));
	}

	[Fact]
	public void UnlockedMissionShowsTheLoadingScreenThenLoadsTheGame ()
	{
		Play.Menu ("unlockPoint 3");
		// The loading image is still hidden 1.9 seconds after the click but shown by 2.5.
		var output = Play.Run ("click Play_Btn_Clicked", "wait 0.2", "click mission_3_Btn_Clicked", "wait 1.9");
		Assert.Contains ("heard mission start at volume 1", output);
		Assert.False (Play.Shown ("Loading Image"));

		Play.Run ("wait 0.6");
		Assert.True (Play.Shown ("Loading Image"));
		// The text moves on a dot every eleven frames.
		var texts = Enumerable.Range (0, 14).Select (frame => {
			Play.Run ("wait 0.05");
			return Play.Find<Text> ("Loading Text").text;
		}).ToArray ();
		Assert.Equal (2, texts.Distinct ().Count ());
		Assert.All (texts, text => Assert.StartsWith ("Loading.", text));
		// Mid-load the slider sits between 0.5 and 0.9 while level 1 is still loaded; level 2
		// follows a second later.
		Assert.InRange (Play.Find<Slider> ("Loading Slider").value, 0.5f, 0.9f);
		Assert.Equal (1, Application.loadedLevel);

		Play.Run ("wait 1");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void EachMissionButtonStartsItsOwnMissionOnceAndRestartFromPauseStartsItAgain ()
	{
		// Expected kill count and point index per mission, indexed by mission minus one: mission 3
		// expects 21 kills and Point 2.
		int[] kills = { 0, 9, 21, 34, 49, 66, 81, 92, 104, 119 };
		int[] points = { 0, 1, 2, 4, 5, 8, 9, 10, 11, 12 };
		for (int mission = 1; mission <= 10; mission++) {
			// Cash saved for mission n is n times 100, for example 300 for mission 3, and must
			// reach ZombiCtrlScript.noOfCash.
			Play.Menu ("unlockPoint 10", "player_cash_" + mission + " " + mission * 100);
			string press = "click mission_" + mission + "_Btn_Clicked";
			var output = Play.Run ("click Play_Btn_Clicked", "wait 0.1", press, press);
			// Pressing the same mission twice gives one start sound, one locked sound and two ads,
			// so the second press does not start it again.
			Assert.Equal ((1, 1, 2), (Count (output, "heard mission start"), Count (output, "heard mission locked"), Count (output, "ad shown")));
			Assert.False (Play.Find<ScrollRect> ("Mission Scroll").enabled);
			Assert.Equal ((mission, mission * 100f, points [mission - 1], kills [mission - 1]), (Canvas_btn_ctrl_script.noOfMissionStart, ZombiCtrlScript.noOfCash, NextPointScript.index, ZombiCtrlScript.noOfDeath));

			Play.Run ("wait 2.2");
			Assert.True (Play.Shown ("Loading Image"));
			Play.Run ("wait 1.4");
			Assert.True (Play.Shown ("Point " + points [mission - 1]));
			Assert.Equal (kills [mission - 1], ZombiCtrlScript.noOfDeath);

			// Setting the kill count to -1 shows that the restart sets it again from the mission
			// rather than keeping the old value.
			ZombiCtrlScript.noOfDeath = -1;
			// Restart from pause shows the loading image within 0.5 seconds with play canvas and
			// pause dialog hidden, then the play canvas by 1.2.
			Play.Run ("click Pause_Btn_Clicked", "click Restart_Btn_Clicked", "wait 0.5");
			Assert.True (Play.Shown ("Loading Image"));
			Assert.False (Play.Shown ("Play Canvas") || Play.Shown ("Pause Dialog"));
			Play.Run ("wait 0.7");
			Assert.True (Play.Shown ("Play Canvas"));
			Assert.Equal (kills [mission - 1], ZombiCtrlScript.noOfDeath);
		}
	}

	[Fact]
	public void LockedMissionPlaysTheLockedSoundAndLoadsNothing ()
	{
		Play.Menu ("unlockPoint 1");
		var output = Play.Run ("click Play_Btn_Clicked", "wait 0.2", "click mission_2_Btn_Clicked", "wait 3");
		Assert.Contains ("heard mission locked at volume 1", output);
		Assert.Contains ("ad shown: interstitial", output);
		Assert.False (Play.Shown ("Loading Image"));
		// Three seconds is past the 2.5 an unlocked mission needs to show loading, so staying on
		// level 1 means nothing was loaded.
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SettingsOpenAndCloseToggleSoundAndMusicAndKeepHelpAndPlayOut ()
	{
		Play.Menu ();
		// Help and Play are clicked while settings are open and must be ignored.
		Play.Run ("click setting_Btn_Clicked", "click help_Btn_Clicked", "click Play_Btn_Clicked", "wait 0.2");
		Assert.True (Play.Shown ("Settings Dialog"));
		Assert.False (Play.Shown ("Help Dialog") || Play.Shown ("Mission Canvas"));
		Assert.Equal (new[] { true, false, false, false, false, false }, Enabled ());

		var output = Play.Run ("click sound_Btn_Clicked", "click music_Btn_Clicked", "wait 0.1");
		// Turning sound off also saves DeathSoundEffect as 0, which the first test shows silences
		// the menu call.
		Assert.Equal ((0, 0, 0), (MyAudioSettings.soundEffects, MyAudioSettings.music, PlayerPrefs.GetInt ("DeathSoundEffect")));
		Assert.Contains ("music menu music paused", output);

		// Closing settings takes up to 0.6 seconds before the dialog hides and all six behaviours
		// are enabled again.
		output = Play.Run ("click sound_Btn_Clicked", "click music_Btn_Clicked", "wait 0.1", "click setting_Btn_Clicked", "wait 0.6");
		Assert.Equal (1, MyAudioSettings.soundEffects);
		Assert.Contains ("music menu music plays", output);
		Assert.False (Play.Shown ("Settings Dialog"));
		Assert.All (Enabled (), Assert.True);

		Play.Run ("click help_Btn_Clicked");
		Assert.True (Play.Shown ("Help Dialog"));
	}

	[Fact]
	public void HelpOpensAndClosesAndKeepsSettingsAndPlayOut ()
	{
		Play.Menu ();
		Play.Run ("click help_Btn_Clicked", "click setting_Btn_Clicked", "click Play_Btn_Clicked", "wait 0.2");
		Assert.True (Play.Shown ("Help Dialog"));
		Assert.False (Play.Shown ("Settings Dialog"));
		Assert.True (Play.Shown ("Menu Canvas"));
		// Unlike settings, help disables all six behaviours, Settings included, while the menu
		// canvas stays shown.
		Assert.All (Enabled (), Assert.False);

		Play.Run ("click help_Exit_Btn_Clicked", "wait 0.4");
		// Help stays shown 0.4 seconds after exit and is gone by 0.6, so closing is not instant.
		Assert.True (Play.Shown ("Help Dialog"));
		Play.Run ("wait 0.2");
		Assert.False (Play.Shown ("Help Dialog"));
		Assert.All (Enabled (), Assert.True);

		Play.Run ("click setting_Btn_Clicked");
		Assert.True (Play.Shown ("Settings Dialog"));
	}

	[Fact]
	public void QuitDialogNoClosesItAndYesQuits ()
	{
		Play.Menu ();
		Play.Find ("Quit Dialog").SetActive (true);
		Assert.Contains ("music menu music plays", Play.Run ("click no_Quit_Btn_Clicked"));
		Assert.False (Play.Shown ("Quit Dialog"));

		// A false return from Program.Command marks the yes button's quit; the show command
		// returns true.
		Assert.False (Program.Command ("click yes_Quit_Btn_Clicked", System.IO.TextWriter.Null));
	}

	[Fact]
	public void ShareMoreGamesAndGameLinksAreHandedOn ()
	{
		Play.Menu ();
		var output = Play.Run ("click share_Btn_Clicked", "click more_Btn_Clicked", "click Zoombie",
			"click ModerenArmored", "click HeliSniper", "click madSoldier", "click FrontLine", "click FootBall", "click CityStreet", "click NewRelease");

		Assert.Contains ("shared Dead Zombie Trigger : Sniper Shooter 3d : https://play.google.com/", output);
		Assert.Contains ("opened https://play.google.com/store/apps/developer?id=ZaltaLor", output);
		Assert.Contains ("opened https://play.google.com/store/apps/details?id=com.galrarex.zombie.battlefront.rush", output);
		// Eight game buttons give eight distinct store detail lines, so each button opens a
		// different page.
		Assert.Equal (8, output.Split ('\n').Where (line => line.StartsWith ("opened https://play.google.com/store/apps/details?id=")).Distinct ().Count ());
	}

	[Fact]
	public void BackKeyOnTheMenuQuitsThroughTheAdWrapper ()
	{
		Play.Menu ();
		Assert.Equal ("quit", Play.Run ("key escape").Trim ());
	}
}
