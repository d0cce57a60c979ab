// The host's part in building the two levels: the objects of the menu (level 1) and of the game
// (level 2), with the scripts' public fields wired as the scenes wire them. Art and sounds are
// blank placeholders that carry a name.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Levels other than 1 and 2 build nothing, so the level 0 that Engine.Reset loads leaves the
	/// scene empty.
	/// </summary>
	public static void Build (int level)
	{
		if (level == 1)
			Menu ();
		else if (level == 2)
			Game ();
	}

	/// <summary>
	/// The GameObject constructor puts the object into Engine.Scene, so everything made here can be
	/// found by name and is stepped. Engine.Step only runs behaviours whose object is active and
	/// whose parents are all active, so an inactive parent silences its whole subtree.
	/// </summary>
	static GameObject Make (string name, bool active = true, GameObject parent = null)
	{
		var made = new GameObject (name);
		made.SetActive (active);
		made.transform.parent = parent?.transform;
		return made;
	}

	/// <summary>
	/// Makes an active object with one component of type T and hands back that component for the
	/// wiring below.
	/// </summary>
	static T Add<T> (string name, GameObject parent = null) where T : Component, new ()
	{
		return Make (name, true, parent).AddComponent<T> ();
	}

	/// <summary>
	/// A placeholder clip holds only its name, which AudioSource prints in its heard and music
	/// lines.
	/// </summary>
	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// Eleven inactive markers, numbered 0 to 10, at position(n). For Start Place, 10n puts marker
	/// 2 at (20, 0, 0). Look Target 2 sits at x = 11·2 - 5 = 17, so a player there facing it looks
	/// along (-3, 0, 10), a yaw of about -16.7°, read back as 343.3.
	/// </summary>
	static Transform[] Places (string name, Func<int, Vector3> position)
	{
		return Enumerable.Range (0, 11).Select (n => {
			var place = Make (name + " " + n, false).transform;
			place.position = position (n);
			return place;
		}).ToArray ();
	}

	static void Music (string clip)
	{
		// The clip must be set before PlaySound starts, since its first music check plays or
		// pauses this AudioSource and the stub prints the clip's name.
		var music = Make ("Music");
		music.AddComponent<AudioSource> ().clip = Clip (clip);
		music.AddComponent<PlaySound> ();
	}

	// What the button script needs in both levels: the list it hides and the loading screen.
	static Canvas_btn_ctrl_script Controls (GameObject list)
	{
		var controls = Make ("Buttons");
		controls.AddComponent<AudioSource> ();
		var buttons = controls.AddComponent<Canvas_btn_ctrl_script> ();
		buttons.mission_canvas = list;
		buttons.missionScrollRect = Add<ScrollRect> ("Mission Scroll", list);
		buttons.LoadingCanvas = Make ("Loading Canvas");
		// Loading Image starts inactive, so its slider and text stay hidden until it is switched
		// on.
		buttons.loadingImg = Make ("Loading Image", false, buttons.LoadingCanvas);
		buttons.slider = Add<Slider> ("Loading Slider", buttons.loadingImg);
		buttons.loadingText = Add<Text> ("Loading Text", buttons.loadingImg);
		buttons.missionSound = Clip ("mission start");
		buttons.unlockMissionSound = Clip ("mission locked");
		return buttons;
	}

	static void Menu ()
	{
		var menu = Make ("Menu Canvas");
		menu.AddComponent<StartAppBackPlugin> ();
		var list = Make ("Mission Canvas", false);
		// Ten mission images, all starting on the locked sprite; activeImg holds the matching
		// unlock sprites in the same order.
		var images = Enumerable.Range (1, 10).Select (n => Add<Image> ("Mission " + n, list)).ToArray ();
		foreach (var image in images)
			image.sprite = new Sprite { name = "locked" };
		// The mission script sits on the first image, inside the inactive Mission Canvas, so its
		// Start and Update only run once that list is shown.
		var missions = images [0].gameObject.AddComponent<ActiveMissionAnimScript> ();
		missions.img = images;
		missions.activeImg = Enumerable.Range (1, 10).Select (n => new Sprite { name = "unlock " + n }).ToArray ();
		missions.anim = images [0].gameObject.AddComponent<Animator> ();
		// The animator starts disabled; Program.Show reports an object as animated only while its
		// animator is enabled.
		missions.anim.enabled = false;
		missions.missionCanvas = list;
		missions.menuCanvas = menu;

		var buttons = Controls (list);
		buttons.setting_dialog = Make ("Settings Dialog", false, menu);
		buttons.help_dialog = Make ("Help Dialog", false, menu);
		buttons.quitCanvas = Make ("Quit Dialog", false, menu);
		buttons.playBtn = Add<Button> ("Play", menu);
		buttons.settingBtn = Add<Button> ("Settings", menu);
		buttons.helpBtn = Add<Button> ("Help", menu);
		buttons.shareBtn = Add<Button> ("Share", menu);
		buttons.moreBtn = Add<Button> ("More Games", menu);
		buttons.scrollRect = Add<ScrollRect> ("Games Scroll", menu);

		var canvasSwitch = Add<switch_Canvas_script_Menu> ("Canvas Switch");
		canvasSwitch.menuCanvas = menu;
		canvasSwitch.missionCanvas = list;
		var sounds = Make ("Menu Sounds");
		sounds.AddComponent<AudioSource> ();
		var zooZooo = sounds.AddComponent<ZooZooo_StampSoundScript> ();
		zooZooo.menuCanvas = menu;
		zooZooo.missionCanvas = list;
		zooZooo.zoozooo = Clip ("zoozooo");
		zooZooo.stamp = Clip ("stamp");
		Music ("menu music");
		Add<MyAudioSettings> ("Audio Settings");
		var returnSwitch = Add<GamesReturnSwitchCanvas> ("Return Switch");
		returnSwitch.mission_canvas = list;
		returnSwitch.menu_canvas = menu;
		Add<FadingBehaviour1> ("Fade");
	}

	static void Game ()
	{
		var player = Make ("Player");
		player.AddComponent<Rigidbody> ();
		var fps = player.AddComponent<FPSPlayer> ();
		fps.maximumHitPoints = 200;
		var camera = Make ("Camera", true, player);
		var turn = player.AddComponent<Mission_Start_Rotation> ();
		turn.sml = camera.AddComponent<SmoothMouseLook> ();
		turn.look = Places ("Look Target", n => new Vector3 (n * 11 - 5, 0, 10));
		var start = player.AddComponent<All_Missions_Value> ();
		start.mission = Places ("Start Place", n => new Vector3 (n * 10, 0, 0));
		start.floorA = Make ("Floor A", false);
		start.floorB = Make ("Floor B", false);

		var weapons = Add<PlayerWeapons> ("Weapons", camera);
		// These names fix the weapon indices 0 to 6. weaponOrder and the switch's sprites are both
		// built from this array, and the bullet manager's fixed picks at 2 to 6 assume this order.
		string[] names = { "Empty Hands", "Katana", "M1911", "MP5", "AK47", "Shotgun", "Sniper" };
		weapons.weaponOrder = names.Select (name => Make (name, false, weapons.gameObject)).ToArray ();
		foreach (var weapon in weapons.weaponOrder)
			weapon.AddComponent<WeaponBehavior> ().haveWeapon = weapon.name == "M1911";

		var hud = Make ("Play Canvas");
		var gui = Add<GUIScript> ("HUD");
		gui.injuredImage = new Texture { name = "injured" };
		gui.fpsPlayerScript = gui.fpsPlayer = fps;
		gui.health = Add<Slider> ("Health", hud);
		gui.text_Killed = Add<Text> ("Kills", hud);
		gui.text_cash = Add<Text> ("Cash", hud);
		gui.text_bullet = Add<Text> ("Bullets", hud);
		gui.katanaActivateText = Make ("Katana Text", false, hud);
		gui.reloadBtnDisableForKatana = Make ("Reload Button", true, hud);
		gui.noCashText = Make ("No Cash Text", false, hud);
		var bullets = Add<BulletsManageScript> ("Bullets Manager");
		bullets.playerWeapon = weapons;
		bullets.player = fps;
		bullets.m1911Gun = weapons.weaponOrder [2];
		bullets.mp5 = weapons.weaponOrder [3];
		bullets.ak47 = weapons.weaponOrder [4];
		bullets.shootgun = weapons.weaponOrder [5];
		bullets.sniper = weapons.weaponOrder [6];

		var next = Add<NextPointScript> ("Checkpoints");
		next.points = Enumerable.Range (0, 13).Select (n => Make ("Point " + n, false)).ToArray ();
		// Each wave holds three zombies, Zombie w.1 to w.3, of which only the first starts active.
		GameObject[] Wave (int wave) => Enumerable.Range (1, 3).Select (n => Make ("Zombie " + wave + "." + n, n == 1)).ToArray ();
		next.arr1 = Wave (1);
		next.arr2 = Wave (2);
		next.arr3 = Wave (3);
		next.arr4 = Wave (4);
		next.arr5 = Wave (5);
		next.arr6 = Wave (6);
		next.arr7 = Wave (7);
		next.arr8 = Wave (8);
		next.playCanvas = hud;
		Add<FadingBehaviour> ("Fade");
		var weaponSwitch = Add<weapon_Img_chang> ("Weapon Switch");
		weaponSwitch.playerWeapon = weapons;
		weaponSwitch.weaponImg = Add<Image> ("Weapon Image", hud);
		weaponSwitch.weaponSprites = names.Select (name => new Sprite { name = name }).ToArray ();
		Music ("game music");

		var buttons = Controls (hud);
		buttons.pause_btn = Make ("Pause Button", true, hud);
		// The pause dialog and the dialogs below are roots, not children of the Play Canvas, so
		// hiding the HUD leaves them as they are.
		buttons.pause_game_dialog = Make ("Pause Dialog", false);
		// The chained assignment gives the button script and the checkpoint script the same dialog
		// object.
		buttons.mission_complete_dialog = next.missionComplete = Make ("Mission Complete Dialog", false);
		buttons.mission_failed_dialog = Make ("Mission Failed Dialog", false);
		buttons.weaponAddedCanvas = Make ("Weapon Added Dialog", false);
		buttons.congratsCanvas = Make ("Congrats Dialog", false);
		buttons.noAmmo = Make ("No Ammo", false);
		buttons.reload = Make ("Reload", false);
		buttons.noCash = Make ("No Cash", false);
		buttons.purchseText = Make ("Purchased", false);
		buttons.camera = camera;
		buttons.startingPoint = Make ("Starting Point").transform;
		buttons.fpsPlayerScript = buttons.fpsPlayer = fps;
		buttons.playerWeapon = weapons;
		buttons.noAmmoSound = Clip ("no ammo");
	}
}
