using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	static int Count (string output, string heard)
	{
		return Regex.Matches (output, Regex.Escape (heard)).Count;
	}

	[Fact]
	public void MenuPlaysItsCallFourTimesAndNoneWithSoundOff ()
	{
		Play.Menu ();
		Assert.Equal (4, Count (Play.Run ("wait 2"), "heard zoozooo at volume 0.5"));

		Play.Menu ("DeathSoundEffect 0");
		Assert.DoesNotContain ("heard", Play.Run ("wait 2"));
	}

	[Fact]
	public void PlayShowsTheMissionListWithItsSounds ()
	{
		Play.Menu ();
		Play.Run ("wait 2");
		var output = Play.Run ("click Play_Btn_Clicked", "wait 1.5");

		Assert.True (Play.Shown ("Mission Canvas"));
		Assert.False (Play.Shown ("Menu Canvas"));
		Assert.Contains ("heard stamp at volume 1", output);
		Assert.Equal (3, Count (output, "heard zoozooo"));
	}

	[Fact]
	public void MissionListShowsTheSavedUnlockedMissionsAndAnimatesThem ()
	{
		Play.Menu ("unlockPoint 3");
		Play.Run ("click Play_Btn_Clicked", "wait 0.2");

		Assert.Equal (new[] { "unlock 1", "unlock 2", "unlock 3", "locked" },
			Enumerable.Range (1, 4).Select (n => Play.Find<Image> ("Mission " + n).sprite.name));
		Assert.True (Play.Find<Animator> ("Mission 1").enabled);
	}

	[Fact]
	public void BackButtonAndBackKeyReturnFromTheListToTheMenu ()
	{
		Play.Menu ();
		Play.Run ("click Play_Btn_Clicked", "wait 0.2", "click Back_Btn_Clicked", "wait 0.1");
		Assert.True (Play.Shown ("Menu Canvas"));
		Assert.False (Play.Shown ("Mission Canvas"));

		Play.Run ("click Play_Btn_Clicked", "wait 0.2");
		Assert.DoesNotContain ("quit", Play.Run ("key escape", "wait 0.1"));
		Assert.True (Play.Shown ("Menu Canvas"));
		Assert.False (Play.Shown ("Mission Canvas"));
	}

	[Fact]
	public void UnlockedMissionShowsTheLoadingScreenThenLoadsTheGame ()
	{
		Play.Menu ("unlockPoint 3");
		var output = Play.Run ("click Play_Btn_Clicked", "wait 0.2", "click mission_3_Btn_Clicked", "wait 1.9");
		Assert.Contains ("heard mission start at volume 1", output);
		Assert.Contains ("ad shown: interstitial", output);
		Assert.False (Play.Shown ("Loading Image"));

		Play.Run ("wait 1");
		Assert.True (Play.Shown ("Loading Image"));
		Assert.StartsWith ("Loading.", Play.Find<Text> ("Loading Text").text);
		Assert.InRange (Play.Find<Slider> ("Loading Slider").value, 0.3f, 0.7f);
		Assert.Equal (1, Application.loadedLevel);

		Play.Run ("wait 1");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (3, Canvas_btn_ctrl_script.noOfMissionStart);
	}

	[Fact]
	public void LockedOrRepeatedMissionPressPlaysTheLockedSound ()
	{
		Play.Menu ("unlockPoint 1");
		var output = Play.Run ("click Play_Btn_Clicked", "wait 0.2", "click mission_2_Btn_Clicked", "wait 3");
		Assert.Contains ("heard mission locked at volume 1", output);
		Assert.Contains ("ad shown: interstitial", output);
		Assert.False (Play.Shown ("Loading Image"));

		output = Play.Run ("click mission_1_Btn_Clicked", "click mission_1_Btn_Clicked");
		Assert.Contains ("heard mission start", output);
		Assert.Contains ("heard mission locked", output);
	}

	[Fact]
	public void SettingsOpenAndCloseAndToggleSoundAndMusic ()
	{
		Play.Menu ();
		Play.Run ("click setting_Btn_Clicked");
		Assert.True (Play.Shown ("Settings Dialog"));
		Assert.False (Play.Find<Button> ("Play").enabled);

		var output = Play.Run ("click sound_Btn_Clicked", "click music_Btn_Clicked", "wait 0.1");
		Assert.Equal (0, MyAudioSettings.soundEffects);
		Assert.Equal (0, PlayerPrefs.GetInt ("DeathSoundEffect"));
		Assert.Contains ("music menu music paused", output);

		output = Play.Run ("click sound_Btn_Clicked", "click music_Btn_Clicked", "wait 0.1", "click setting_Btn_Clicked", "wait 0.6");
		Assert.Equal (1, MyAudioSettings.soundEffects);
		Assert.Contains ("music menu music plays", output);
		Assert.False (Play.Shown ("Settings Dialog"));
		Assert.True (Play.Find<Button> ("Play").enabled);
	}

	[Fact]
	public void HelpOpensAndClosesAndKeepsSettingsAndPlayOut ()
	{
		Play.Menu ();
		Play.Run ("click help_Btn_Clicked", "click setting_Btn_Clicked", "click Play_Btn_Clicked", "wait 0.2");
		Assert.True (Play.Shown ("Help Dialog"));
		Assert.False (Play.Shown ("Settings Dialog"));
		Assert.True (Play.Shown ("Menu Canvas"));
		Assert.False (Play.Find<Button> ("Help").enabled);

		Play.Run ("click help_Exit_Btn_Clicked", "wait 0.4");
		Assert.True (Play.Shown ("Help Dialog"));
		Play.Run ("wait 0.2");
		Assert.False (Play.Shown ("Help Dialog"));
		Assert.True (Play.Find<Button> ("Help").enabled);
	}

	[Fact]
	public void QuitDialogNoClosesItAndYesQuits ()
	{
		Play.Menu ();
		Play.Find ("Quit Dialog").SetActive (true);
		Assert.Contains ("music menu music plays", Play.Run ("click no_Quit_Btn_Clicked"));
		Assert.False (Play.Shown ("Quit Dialog"));

		Assert.False (Program.Command ("click yes_Quit_Btn_Clicked", System.IO.TextWriter.Null));
	}

	[Fact]
	public void ShareMoreGamesAndGameLinksAreHandedOn ()
	{
		Play.Menu ();
		var output = Play.Run ("click share_Btn_Clicked", "click more_Btn_Clicked", "click Zoombie");

		Assert.Contains ("shared Dead Zombie Trigger : Sniper Shooter 3d : https://play.google.com/", output);
		Assert.Contains ("opened https://play.google.com/store/apps/developer?id=ZaltaLor", output);
		Assert.Contains ("opened https://play.google.com/store/apps/details?id=com.galrarex.zombie.battlefront.rush", output);
	}

	[Fact]
	public void BackKeyOnTheMenuQuitsThroughTheAdWrapper ()
	{
		Play.Menu ();
		Assert.Equal ("quit", Play.Run ("key escape").Trim ());
	}
}
