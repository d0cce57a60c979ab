/*
 * Runs the game through whole scenarios. Each test starts a mission through Play.Game, sometimes
 * with saved values written as a key and a number. It then issues commands in Program.Command's
 * form through Play.Run. It checks the objects shown, the static counters the scripts share and
 * the GUI draws of the last frame. The objects are looked up by the names Scenes gives them. In
 * Program.Command a wait counts in frames of 0.05 s, so "wait 4.1" is 82 frames.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Mission 2's saved values: 450 cash, 150 life, and the ammo and magazine counts for MP5 and
	/// M1911.
	/// </summary>
	static readonly string[] mission2 = { "player_cash_2 450", "player_life_2 150", "mp5_2_ammo 60", "mp5_2_bullet 25", "m1911_2_ammo 10", "m1911_2_bullet 7" };

	static WeaponBehavior Weapon (string name)
	{
		return Play.Find<WeaponBehavior> (name);
	}

	[Fact]
	public void MissionStartsAtItsPlaceAndTurnsToItsTargetAsTheScreenFadesIn ()
	{
		Play.Game (2);
		var player = Play.Find ("Player");

		// Start Place 2 is built at x = 10 × 2.
		Assert.Equal (20, player.transform.position.x);
		var fade = Engine.Draws.Single ().texture;
		Assert.True (Engine.Draws.Single ().color.a > 0.9f);

		Play.Run ("wait 1");
		// Facing Look Target 2 at (17, 0, 10) from (20, 0, 0) is a yaw of atan2(-3, 10), about
		// -16.7°, which eulerAngles reads back as 343.3.
		Assert.Equal (343.3f, player.transform.eulerAngles.y, 0.1f);
		Assert.False (Play.Find<SmoothMouseLook> ("Camera").enabled);
		Assert.InRange (Engine.Draws.Single ().color.a, 0.5f, 0.7f);
		Assert.Same (fade, Engine.Draws.Single ().texture);

		// Non-zero mouse-look values, so the second wait can show they are reset when look control
		// is handed back.
		SmoothMouseLook.rotationX = SmoothMouseLook.rotationY = 30;
		SmoothMouseLook.newValue = false;
		Play.Run ("wait 1");
		Assert.True (Play.Find<SmoothMouseLook> ("Camera").enabled);
		Assert.Equal ((0f, 0f, true), (SmoothMouseLook.rotationX, SmoothMouseLook.rotationY, SmoothMouseLook.newValue));
	}

	[Fact]
	public void EachMissionRestoresItsOwnSavedWeaponsHealthAndCashOnItsFloor ()
	{
		string[] keys = { "m1911", "mp5", "ak47", "sniper", "shootgun" };
		string[] weapons = { "M1911", "MP5", "AK47", "Sniper", "Shotgun" };
		int[] firstMission = { 1, 2, 4, 6, 8 };
		// held[mission - 1] is the index, into weapons, of the one weapon shown; firstMission[n]
		// is the first mission that owns weapons[n].
		int[] held = { 0, 1, 1, 2, 2, 3, 3, 4, 4, 4 };
		for (int mission = 1; mission <= 10; mission++) {
			// Values differ by mission and weapon, so a wrong key shows up: for mission 3, MP5 (n
			// = 1) saves 301 ammo and 351 bullets.
			var prefs = keys.SelectMany ((key, n) => new[] { key + "_" + mission + "_ammo " + (mission * 100 + n), key + "_" + mission + "_bullet " + (mission * 100 + n + 50) });
			Play.Game (mission, prefs.Append ("player_life_" + mission + " " + mission * 10).Append ("player_cash_" + mission + " " + mission * 20).ToArray ());
			for (int n = 0; n < 5; n++) {
				bool owned = mission >= firstMission [n];
				var weapon = Weapon (weapons [n]);
				Assert.Equal ((owned, owned ? mission * 100 + n : 0, owned ? mission * 100 + n + 50 : 0), (weapon.haveWeapon, weapon.ammo, weapon.bulletsLeft));
				Assert.Equal (n == held [mission - 1], Play.Shown (weapons [n]));
			}
			Assert.Equal ((mission * 10f, mission * 20f), (GUIScript.tempHitPoint, ZombiCtrlScript.noOfCash));
			Assert.Equal ((mission <= 5, mission > 5), (Play.Shown ("Floor A"), Play.Shown ("Floor B")));
		}
	}

	[Fact]
	public void HudShowsHealthKillsCashAndBullets ()
	{
		Play.Game (2, mission2);
		Play.Run ("wait 0.1");
		// 150 life out of the 200 maximumHitPoints that Scenes sets.
		Assert.Equal (0.75f, Play.Find<Slider> ("Health").value);
		Assert.Equal ("9", Play.Find<Text> ("Kills").text);
		Assert.Equal ("$ 450", Play.Find<Text> ("Cash").text);
		Assert.Equal ("25/60", Play.Find<Text> ("Bullets").text);

		// Negative health must still show as an empty slider, and a shown Katana Text changes the
		// bullets text and hides the reload button.
		GUIScript.tempHitPoint = -20;
		Play.Find ("Katana Text").SetActive (true);
		Play.Run ("wait 0.1");
		Assert.Equal (0, Play.Find<Slider> ("Health").value);
		Assert.Equal ("1 / 1", Play.Find<Text> ("Bullets").text);
		Assert.False (Play.Shown ("Reload Button"));

		Play.Find ("Katana Text").SetActive (false);
		Play.Run ("wait 0.1");
		Assert.True (Play.Shown ("Reload Button"));
	}

	[Fact]
	public void InjuredOverlayShowsWhenAttackedButNotWhilePaused ()
	{
		Play.Game (2, mission2);
		GUIScript.isAttack = true;
		Play.Run ("wait 0.1");
		Assert.Contains (Engine.Draws, draw => draw.texture.name == "injured");

		Play.Run ("click Pause_Btn_Clicked", "wait 0.1");
		Assert.DoesNotContain (Engine.Draws, draw => draw.texture.name == "injured");

		Play.Run ("click Resume_Btn_Clicked", "wait 0.1");
		Assert.Contains (Engine.Draws, draw => draw.texture.name == "injured");
	}

	[Fact]
	public void ZombiesComeOneAtATimeInEachWaveAndTheLastStays ()
	{
		Play.Game (2);
		foreach (int n in new[] { 1, 2, 3 }) {
			// Each pass hides the n-th zombie of all eight waves; one frame later the next zombie
			// of each wave is expected to show, and after the third nothing more appears.
			foreach (int wave in Enumerable.Range (1, 8))
				Play.Find ("Zombie " + wave + "." + n).SetActive (false);
			Play.Run ("wait 0.1");
			foreach (int wave in Enumerable.Range (1, 8))
				Assert.Equal ((n == 1, n == 2), (Play.Shown ("Zombie " + wave + ".2"), Play.Shown ("Zombie " + wave + ".3")));
		}
	}

	[Fact]
	public void KillsMoveThePlayerThroughEveryCheckpointToLevelComplete ()
	{
		// Kill counts that send the player on from each checkpoint; 4.1 s later the index has
		// moved and the previous point is hidden, and 15 s after that the new point shows.
		int[] thresholds = { 9, 21, 30, 34, 49, 55, 60, 66, 81, 92, 104, 119 };
		Play.Game (1);
		for (int point = 1; point <= 12; point++) {
			ZombiCtrlScript.noOfDeath = thresholds [point - 1];
			Play.Run ("wait 4.1");
			Assert.Equal (point, NextPointScript.index);
			Assert.False (Play.Shown ("Point " + (point - 1)));
			Play.Run ("wait 15");
			Assert.True (Play.Shown ("Point " + point));
			Assert.Equal (point, NextPointScript.index);
		}

		// Past the last threshold the mission ends: the complete dialog shows and the HUD is
		// hidden.
		ZombiCtrlScript.noOfDeath = 159;
		Play.Run ("wait 4.1");
		Assert.True (Play.Shown ("Mission Complete Dialog"));
		Assert.False (Play.Shown ("Play Canvas"));
	}

	[Fact]
	public void PauseStopsTheGameAndResumeGoesOn ()
	{
		Play.Game (2);
		var output = Play.Run ("click Pause_Btn_Clicked", "wait 2");
		Assert.Contains ("music game music paused", output);
		Assert.True (Play.Shown ("Pause Dialog"));
		Assert.False (Play.Shown ("Pause Button"));
		Assert.False (Play.Find<SmoothMouseLook> ("Camera").enabled);

		output = Play.Run ("click Resume_Btn_Clicked", "wait 2");
		Assert.Contains ("music game music plays", output);
		Assert.False (Play.Shown ("Pause Dialog"));
		Assert.True (Play.Shown ("Pause Button"));
		Assert.True (Play.Find<SmoothMouseLook> ("Camera").enabled);
	}

	[Fact]
	public void PauseIsRefusedWhileAWeaponOrCongratsDialogShows ()
	{
		Play.Game (2);
		Play.Find ("Weapon Added Dialog").SetActive (true);
		Play.Run ("click Pause_Btn_Clicked");
		Assert.False (Play.Shown ("Pause Dialog"));

		Play.Find ("Weapon Added Dialog").SetActive (false);
		Play.Find ("Congrats Dialog").SetActive (true);
		Play.Run ("click Pause_Btn_Clicked");
		Assert.False (Play.Shown ("Pause Dialog"));
		// Time still runs at full speed, so the refused pause left nothing half done.
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void RestartFromTheCompleteDialogHidesItAndLoadsTheMissionAgain ()
	{
		Play.Game (2);
		ZombiCtrlScript.noOfDeath = 15;
		Play.Find ("Mission Complete Dialog").SetActive (true);
		Play.Run ("click Restart_Btn_Clicked", "wait 0.5");
		Assert.True (Play.Shown ("Loading Image"));
		// The Pause Button is checked with activeSelf because the hidden Play Canvas above it
		// would hide it in the hierarchy anyway.
		Assert.False (Play.Shown ("Play Canvas") || Play.Shown ("Mission Complete Dialog") || Play.Find ("Pause Button").activeSelf);

		// With 0.5 s already waited, the scene is expected back only after more than a second in
		// all; 9 is the kill count mission 2 starts with, as the HUD test also shows.
		Play.Run ("wait 0.6");
		Assert.True (Play.Shown ("Play Canvas"));
		Assert.Equal (9, ZombiCtrlScript.noOfDeath);
	}

	[Fact]
	public void RetryClearsTheRunAndReturnsToTheMissionList ()
	{
		Play.Game (6, "player_cash_6 450");
		// Sets every public static flag of FPSmoveScript by reflection, so a flag added later is
		// covered without changing the test.
		var positions = typeof (FPSmoveScript).GetFields (BindingFlags.Public | BindingFlags.Static);
		foreach (var position in positions)
			position.SetValue (null, true);
		SmoothMouseLook.rotationX = SmoothMouseLook.rotationY = 30;
		Play.Run ("click Pause_Btn_Clicked", "click Retry_Btn_Clicked", "wait 0.1");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Play.Shown ("Mission Canvas"));
		Assert.Equal ((0, 0f, 8, 1f), (ZombiCtrlScript.noOfDeath, ZombiCtrlScript.noOfCash, NextPointScript.index, Time.timeScale));
		Assert.Equal ((0f, 0f), (SmoothMouseLook.rotationX, SmoothMouseLook.rotationY));
		Assert.All (positions, position => Assert.False ((bool) position.GetValue (null)));
	}

	[Fact]
	public void MenuMissionListAndHomeLeaveTheGame ()
	{
		Play.Game (2);
		Assert.Contains ("music menu music plays", Play.Run ("click Pause_Btn_Clicked", "click Menu_Btn_Clicked", "wait 0.1"));
		Assert.True (Play.Shown ("Menu Canvas"));
		Assert.False (Play.Shown ("Mission Canvas"));
		Assert.Equal (1, Time.timeScale);

		Play.Game (2);
		Assert.Contains ("heard stamp", Play.Run ("click Pause_Btn_Clicked", "click Mission_Btn_Clicked", "wait 0.5"));
		Assert.True (Play.Shown ("Mission Canvas"));
		Assert.Equal (1, Time.timeScale);

		Play.Game (2);
		PlayerPrefs.SetInt ("DeathSoundEffect", 0);
		Play.Run ("click Pause_Btn_Clicked", "click home_Btn_Clicked");
		Assert.Equal ((0, 1f), (MyAudioSettings.soundEffects, Time.timeScale));
		Play.Run ("wait 0.1");
		Assert.True (Play.Shown ("Menu Canvas"));
	}

	[Fact]
	public void FireAndReloadPromptWhenTheWeaponIsEmpty ()
	{
		Play.Game (2, "mp5_2_ammo 30");
		var output = Play.Run ("click fire_Btn_Clicked", "click reload_Btn_Clicked");
		// Clones carry the source's name plus (Clone), as Object.Instantiate names them; the
		// prompts are expected gone 0.6 s later.
		Assert.True (Play.Shown ("Reload(Clone)"));
		Assert.DoesNotContain ("no ammo", output);
		Play.Run ("wait 0.6");
		Assert.False (Play.Shown ("Reload(Clone)"));

		Weapon ("MP5").ammo = 0;
		output = Play.Run ("click fire_Btn_Clicked", "click reload_Btn_Clicked");
		// One No Ammo prompt for each of the two clicks.
		Assert.Equal (2, Engine.Scene.Count (g => g.name == "No Ammo(Clone)"));
		Assert.False (Play.Shown ("Reload(Clone)"));
		Assert.Contains ("heard no ammo at volume 1", output);
		Play.Run ("wait 0.6");
		Assert.DoesNotContain (Engine.Scene, g => g.name.EndsWith ("(Clone)"));
	}

	[Fact]
	public void CashBuysAmmoForTheWeaponHeldAndHealth ()
	{
		Play.Game (2, mission2);
		Play.Run ("click bullet_Purchase_Btn_Clicked", "click health_Purchase_Btn_Clicked");
		Assert.Equal (90, Weapon ("MP5").ammo);
		Assert.Equal (200, GUIScript.tempHitPoint);
		// 450 - 400 = 50: the MP5 refill (+30 ammo) and the health refill (150 to 200) cost 400
		// together.
		Assert.Equal (50, ZombiCtrlScript.noOfCash);
		Assert.Equal (2, Engine.Scene.Count (g => g.name == "Purchased(Clone)"));
		Play.Run ("wait 0.6");
		Assert.DoesNotContain (Engine.Scene, g => g.name.EndsWith ("(Clone)"));

		Play.Run ("click health_Purchase_Btn_Clicked", "click bullet_Purchase_Btn_Clicked");
		Assert.Equal (90, Weapon ("MP5").ammo);
		Assert.Single (Engine.Scene, g => g.name == "No Cash(Clone)");

		GUIScript.tempHitPoint = 100;
		// The earlier No Cash prompt is still up, so the refused health purchase makes it two.
		Play.Run ("wait 0.1", "click health_Purchase_Btn_Clicked");
		Assert.Equal ((100f, 50f), (GUIScript.tempHitPoint, ZombiCtrlScript.noOfCash));
		Assert.Equal (2, Engine.Scene.Count (g => g.name == "No Cash(Clone)"));
		Play.Run ("wait 0.6");
		Assert.DoesNotContain (Engine.Scene, g => g.name.EndsWith ("(Clone)"));
	}

	[Fact]
	public void EachWeaponHasItsOwnRefill ()
	{
		Play.Game (8, "player_cash_8 1000");
		for (int weapon = 0; weapon < 5; weapon++)
			Play.Run ("click bullet_Purchase_Btn_Clicked", "click Switch_Btn_Clicked", "wait 0.1");
		// One refill each, bought while the switch steps through all five owned weapons; together
		// they cost exactly the 1000 cash.
		Assert.Equal (new[] { 10, 30, 20, 5, 5 }, new[] { "M1911", "MP5", "AK47", "Shotgun", "Sniper" }.Select (name => Weapon (name).ammo));
		Assert.Equal (0, ZombiCtrlScript.noOfCash);
	}

	[Fact]
	public void SwitchSelectsTheNextOwnedWeaponAndShowsIt ()
	{
		Play.Game (4);
		// From AK47 at weaponOrder index 4, the switch steps past Shotgun and Sniper, not yet
		// owned in mission 4, wraps past Empty Hands and Katana, and stops at M1911.
		Play.Run ("click Switch_Btn_Clicked", "wait 0.1");
		Assert.True (Play.Shown ("M1911"));
		Assert.False (Play.Shown ("AK47"));
		Assert.Equal ("M1911", Play.Find<Image> ("Weapon Image").sprite.name);

		Play.Run ("click Switch_Btn_Clicked", "wait 0.1");
		Assert.True (Play.Shown ("MP5"));
		Assert.Equal ("MP5", Play.Find<Image> ("Weapon Image").sprite.name);
	}
}
