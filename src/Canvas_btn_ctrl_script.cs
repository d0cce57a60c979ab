/*
 * Drives the game's UI buttons in both the menu scene and the mission scene: menu dialogs, mission
 * selection and loading, pause, restart and retry, the in-game ammo and health shop, and external
 * links. It shares state with other scripts mostly through public static flags and counters, which
 * keep their values across scene loads, and through PlayerPrefs keys such as MenuAnim, MissionMenu
 * and the per-mission cash. A mission button checks the unlock level and guard flags and presets
 * that mission's death count, cash and checkpoint index. It then starts an asynchronous load of
 * scene 2, after a delay when pressed in scene 1, and Update animates the loading text and slider
 * while that load handle exists. Restart and Retry read noOfMissionStart, the last mission
 * started, to repeat it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Canvas_btn_ctrl_script : MonoBehaviour {
	
	/// <summary>
	/// Button state flags are static, so they keep their values across scene loads; Start clears
	/// most of them, but not isPlayBtnClicked, isBackBtnClicked, isHelpExitBtnClicked or
	/// isQuitCanvasShow.
	/// </summary>
	public static bool isPlayBtnClicked,isPauseBtnClicked,isBackBtnClicked,isSettingBtnClicked,isHelpBtnClicked,isSoundExitBtnClicked,isHelpExitBtnClicked
	,isSoundBtnClicked,isMusicBtnClicked,isQuitCanvasShow;

	public GameObject pause_btn,mission_complete_dialog,mission_failed_dialog,pause_game_dialog,setting_dialog,help_dialog,mission_canvas,loadingImg,quitCanvas;
	/// <summary>
	/// Set true by the matching mission button once a start is accepted; Start clears all ten.
	/// </summary>
	public static bool isMission_1_BtnClicked,isMission_2_BtnClicked,isMission_3_BtnClicked,isMission_4_BtnClicked,isMission_5_BtnClicked,
	isMission_6_BtnClicked,isMission_7_BtnClicked,isMission_8_BtnClicked,isMission_9_BtnClicked,isMission_10_BtnClicked;
	public AudioClip missionSound,unlockMissionSound;
	/// <summary>
	/// Handle of the running async load of scene 2; while it is non-null, Update refreshes the
	/// loading text and slider every frame.
	/// </summary>
	private AsyncOperation ao;
	public Slider slider;
	public GameObject camera;
	public Transform startingPoint;

	public GameObject LoadingCanvas;
	public Text loadingText;
	/// <summary>
	/// i indexes txt and loadingTime counts frames between text changes; only Update changes either
	/// of them.
	/// </summary>
	private int i,loadingTime;
	public FPSPlayer fpsPlayerScript;
	public GameObject noAmmo,reload,noCash,purchseText;
	public PlayerWeapons playerWeapon;
	public GameObject weaponAddedCanvas,congratsCanvas;

	public static bool isPaused;
	/// <summary>
	/// missionStart is set by an accepted mission button and then blocks further mission starts and
	/// Back_Btn_Clicked until Play_Btn_Clicked or Restart_Btn_Clicked clears it.
	/// </summary>
	private bool temp = true,missionStart;
	/// <summary>
	/// Four steps of the loading animation, so i has to stay within 0 to 3.
	/// </summary>
	private string[] txt = new string[]{"Loading.","Loading..","Loading...","Loading...."};
	/// <summary>
	/// Number of the last mission started, from 1 to 10; it is static so it survives the scene
	/// change to the mission scene.
	/// </summary>
	public static int noOfMissionStart = 1;
	
	public FPSPlayer fpsPlayer;
	public Button settingBtn,helpBtn,playBtn,shareBtn,moreBtn;
	public ScrollRect scrollRect,missionScrollRect;
	public AudioClip noAmmoSound;

	/// <summary>
	/// Set true after a shop attempt succeeds or fails for lack of cash; nothing in this class
	/// clears them.
	/// </summary>
	public static bool isPurchase,isNoEnoughCash;

	public GameObject[] moreGamesList;

	void Start () {
		// A stored completesig of 10 is switched to 20, so the Play path runs only on the first
		// Start that finds 10. It runs before the resets below, so its guard sees the help and
		// settings flags as the previous scene left them.
		if (PlayerPrefs.GetInt("completesig") == 10) {
			PlayerPrefs.SetInt("completesig",20);
			Play_Btn_Clicked ();
		}
		isPaused = false;
		isPauseBtnClicked = false;
		isSettingBtnClicked = false;
		isHelpBtnClicked = false;
		isSoundExitBtnClicked = false;
		isSoundBtnClicked = false;
		isMusicBtnClicked = false;
		isMission_1_BtnClicked = false;
		isMission_2_BtnClicked = false;
		isMission_3_BtnClicked = false;
		isMission_4_BtnClicked = false;
		isMission_5_BtnClicked = false;
		isMission_6_BtnClicked = false;
		isMission_7_BtnClicked = false;
		isMission_8_BtnClicked = false;
		isMission_9_BtnClicked = false;
		isMission_10_BtnClicked = false;

		// The sound effects setting is restored only when a value was saved; otherwise
		// MyAudioSettings keeps its current value.
		if (PlayerPrefs.HasKey ("DeathSoundEffect")) {
			MyAudioSettings.soundEffects = PlayerPrefs.GetInt("DeathSoundEffect");
		}
	}

	void Update () {
		// Example: loadingTime climbs from 0 to 10 over ten frames, and on the eleventh frame i
		// advances and loadingTime resets, so each of the four texts stays for eleven frames
		// before i wraps from 3 back to 0.
		if (ao != null) {
			loadingText.text = txt [i];
			if (loadingTime < 10) {
				loadingTime += 1;
            }
            else {
				if (i != 3) {
					i += 1;
                }
                else
                {
					i = 0;
				}
				loadingTime = 0;
			}
			// The slider follows AsyncOperation.progress, which runs from 0 to 1.
			slider.value = ao.progress;
		}
		

	}

	/// <summary>
	/// Each of these handlers opens a fixed store link through Application.OpenURL; this one also
	/// prints a line to the console.
	/// </summary>
	public void ModerenArmored(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dorvenor.armored.shooting.race");
		print ("modern");
    }

    public void HeliSniper() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dorvenor.android.helisniper.finalwar");
    }

	public void Zoombie() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.galrarex.zombie.battlefront.rush");
    }

	public void madSoldier() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dorvenor.android.modern.gunner");
    }

    public void FrontLine() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dorvenor.frontline.warfare.combat");
    }

	public void FootBall() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.galrarex.football.soccer.cup");
    }

	public void CityStreet() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dorvenor.street.skater.girl");
    }

	public void NewRelease() {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dorvenor.modern.armored.bike.attack");
    }


	public void Pause_Btn_Clicked(){
		// Pausing is refused while the weapon-added or congrats canvas is shown. Time scale is set
		// to a tiny positive value instead of 0, and Resume_Btn_Clicked puts it back to 1.
		if (!weaponAddedCanvas.activeSelf && !congratsCanvas.activeSelf) {
			pause_btn.SetActive (false);
			pause_game_dialog.SetActive (true);
			Time.timeScale = 0.00001f;
			isPaused = true;
			isPauseBtnClicked = true;
			PlaySound.PauseBgMusic ();
		}
	}

	public void Resume_Btn_Clicked(){
		pause_btn.SetActive (true);
		pause_game_dialog.SetActive (false);
		isPaused = false;
		Time.timeScale = 1;
		isPauseBtnClicked = false;
		PlaySound.BgMusicCheck ();
	}

	public void Restart_Btn_Clicked(){

		pause_game_dialog.SetActive (false);  
		mission_complete_dialog.SetActive (false);
		pause_btn.SetActive (false);
		switch_Canvas_script_Menu.returnFromGame = true;
		isBackBtnClicked = false;
		missionStart = false;

		// Dispatches on the last mission started, and any value outside 1 to 10 does nothing.
		// Example: noOfMissionStart 3 calls mission_3_Btn_Clicked, which loads scene 2 again with
		// mission 3's presets.
		if (noOfMissionStart == 1) {
			mission_1_Btn_Clicked();
		}
		else if (noOfMissionStart == 2) {
			mission_2_Btn_Clicked();
		}
		else if (noOfMissionStart == 3) {
			mission_3_Btn_Clicked();
		}
		else if (noOfMissionStart == 4) {
			mission_4_Btn_Clicked();
		}
		else if (noOfMissionStart == 5) {
			mission_5_Btn_Clicked();
		}
		else if (noOfMissionStart == 6) {
			mission_6_Btn_Clicked();
		}
		else if (noOfMissionStart == 7) {
			mission_7_Btn_Clicked();
		}
		else if (noOfMissionStart == 8) {
			mission_8_Btn_Clicked();
		}
		else if (noOfMissionStart == 9) {
			mission_9_Btn_Clicked();
		}
		else if (noOfMissionStart == 10) {
			mission_10_Btn_Clicked();
		}
	}

	private void hideMyAds () {
	}

	public void Menu_Btn_Clicked(){

		// Time scale is restored first because the game may be paused near zero. Back_Btn_Clicked
		// runs after the load request in the same call and only changes flags if missionStart is
		// false.
		Time.timeScale = 1;

		PlayerPrefs.SetInt ("MissionMenu", 2);
		isPlayBtnClicked = false;
		isBackBtnClicked = true;
		ZooZooo_StampSoundScript.isDoneZooZooo = false;

		switch_Canvas_script_Menu.returnFromGame = true;
		Application.LoadLevel (1);
		Back_Btn_Clicked ();

	}

	public void Mission_Btn_Clicked(){

		Time.timeScale = 1;

		// Mirrors Menu_Btn_Clicked with the opposite settings: MissionMenu becomes 1, play is
		// flagged instead of back, and the closing Play_Btn_Clicked only takes effect when neither
		// help nor settings is open.
		PlayerPrefs.SetInt ("MissionMenu", 1);
		isBackBtnClicked = false;
		isPlayBtnClicked = true;
		ZooZooo_StampSoundScript.isDoneZooZooo = true;
		GamesReturnSwitchCanvas.flag = false;
		switch_Canvas_script_Menu.returnFromGame = true;
		Application.LoadLevel (1);
		Play_Btn_Clicked ();

	}

	public void Retry_Btn_Clicked(){

		mission_failed_dialog.SetActive (false);
		pause_btn.SetActive (true);
		Time.timeScale = 1;
		// Unlike starting from the mission list, a retry starts from zero deaths and zero cash. It
		// places the checkpoint index at the mission's own starting point.
		ZombiCtrlScript.noOfDeath = 0;
		ZombiCtrlScript.noOfCash = 0;
		// Every FPSmoveScript position flag is cleared before the scene is loaded again.
		setPositionZombie ();
		// Example: noOfMissionStart 6 reads element 5 of the table, which is 8, the same index
		// mission_6_Btn_Clicked sets. noOfMissionStart has to be 1 to 10 or the array lookup
		// throws.
		NextPointScript.index = new int[] {0, 1, 2, 4, 5, 8, 9, 10, 11, 12} [noOfMissionStart - 1];
		Application.LoadLevel (1);

		// These steps run after the load request in the same call and set the play state and the
		// view toward the starting point.
		isPlayBtnClicked = true;
		isPaused = false;
		camera.transform.LookAt (startingPoint); // camera angle 0
		SmoothMouseLook.rotationX = 0; //user rotation x and y variable must set 0
		SmoothMouseLook.rotationY = 0;
		PlaySound.BgMusicCheck ();

	}

	/// <summary>
	/// Resets all twenty-four position flags to false; Retry_Btn_Clicked is its only caller in this
	/// class.
	/// </summary>
	private void setPositionZombie(){

		FPSmoveScript.position1 = false;
		FPSmoveScript.position2 = false;
		FPSmoveScript.position3 = false;
		FPSmoveScript.position4_1 = false;
		FPSmoveScript.position4_2 = false;
		FPSmoveScript.position5 = false;
		FPSmoveScript.position6 = false;
		FPSmoveScript.position7 = false;
		FPSmoveScript.position8_1 = false;
		FPSmoveScript.position8_2 = false;
		FPSmoveScript.position8_3 = false;
		FPSmoveScript.position8_4 = false;
		FPSmoveScript.position8_5 = false;
		FPSmoveScript.position8_6 = false;
		FPSmoveScript.position8_7 = false;
		FPSmoveScript.position8_8 = false;
		FPSmoveScript.position8_9 = false;
		FPSmoveScript.position9_1 = false;
		FPSmoveScript.position9_2 = false;
		FPSmoveScript.position9_3 = false;
		FPSmoveScript.position10_1 = false;
		FPSmoveScript.position10_2 = false;
		FPSmoveScript.position11 = false;
		FPSmoveScript.position12 = false;

	}

	public void Switch_Btn_Clicked(){

		// Only raises the static weapon_Change flag; this method changes no weapon itself.
		weapon_Img_chang.weapon_Change = true;
	}

	public void Play_Btn_Clicked(){

		// Ignored while the help or settings dialog is open. MenuAnim is written 2 here and 1 by
		// the back and home handlers.
		if (!isHelpBtnClicked && !isSettingBtnClicked) {
			PlayerPrefs.SetInt ("MenuAnim", 2);
			isPlayBtnClicked = true;
			isBackBtnClicked = false;
			isSoundExitBtnClicked = false;
			missionStart = false;
		}

	}
	
	public void setting_Btn_Clicked(){

		// Works as a toggle and is blocked while help is open or play was chosen. A second press
		// closes through sound_Exit_Btn_Clicked. Opening disables every other menu button and the
		// scroll view, but leaves settingBtn enabled.
		if (!isHelpBtnClicked && !isPlayBtnClicked) {

			if (isSettingBtnClicked){
				sound_Exit_Btn_Clicked ();
			} else {
				isSettingBtnClicked = true;
				isSoundExitBtnClicked = false;
				setting_dialog.SetActive (true);
				settingBtn.enabled = true;
				shareBtn.enabled = false;
				playBtn.enabled = false;
				helpBtn.enabled = false;
				moreBtn.enabled = false;
				scrollRect.enabled = false;
			}
		}
	}

	public void sound_Exit_Btn_Clicked(){

		isSoundExitBtnClicked = true;
		isSettingBtnClicked = false;
		settingBtn.enabled = true;
		shareBtn.enabled = true;
		playBtn.enabled = true;
		helpBtn.enabled = true;
		moreBtn.enabled = true;
		scrollRect.enabled = true;
		// Invoke finds the method by its name string, so renaming waitForSoundDialog breaks the
		// delayed hide without a compile error.
		Invoke ("waitForSoundDialog",0.5f); // Animation play time
		
	}

	public void Back_Btn_Clicked(){
		// Ignored once a mission start is under way, so a back press cannot change the menu flags
		// during the load.
		if (!missionStart) {
			PlayerPrefs.SetInt ("MenuAnim", 1);
			isBackBtnClicked = true;
			isPlayBtnClicked = false;
			isSoundExitBtnClicked = false;
		}
	}

	public void home_Btn_Clicked(){
		// Unlike Back_Btn_Clicked this has no missionStart guard. It also restores time scale and
		// the saved sound setting before loading scene 1, and GetInt gives 0 if DeathSoundEffect
		// was never saved.
		PlayerPrefs.SetInt ("MenuAnim", 1);
		isBackBtnClicked = true;
		isPlayBtnClicked = false;
		isSoundExitBtnClicked = false;
		Time.timeScale = 1;
		switch_Canvas_script_Menu.returnFromGame = true;
		MyAudioSettings.soundEffects = PlayerPrefs.GetInt ("DeathSoundEffect");
		Application.LoadLevel (1);
	}

	public void no_Quit_Btn_Clicked(){
		// Closes the quit prompt and re-enables the menu buttons; unlike the settings and help
		// exits, it leaves scrollRect as it was.
		quitCanvas.SetActive (false);
		isHelpBtnClicked = false;
		isQuitCanvasShow = false;

		settingBtn.enabled = true;
		helpBtn.enabled = true;
		playBtn.enabled = true;
		moreBtn.enabled = true;
		shareBtn.enabled = true;
		PlaySound.BgMusicCheck ();
	}

	public void yes_Quit_Btn_Clicked(){


		Application.Quit ();

	}

	public void help_Btn_Clicked(){

		// Same toggle pattern as setting_Btn_Clicked, except that opening disables helpBtn as
		// well, and closing goes through help_Exit_Btn_Clicked.
		if (!isSettingBtnClicked && !isPlayBtnClicked) {

			if (isHelpBtnClicked){
				help_Exit_Btn_Clicked();
			}
			else {
				isHelpBtnClicked = true;
				isHelpExitBtnClicked = false;
				help_dialog.SetActive (true);
				settingBtn.enabled = false;
				shareBtn.enabled = false;
				playBtn.enabled = false;
				helpBtn.enabled = false;
				moreBtn.enabled = false;
				scrollRect.enabled = false;
			}
		}
	}

	public void help_Exit_Btn_Clicked(){

		isHelpExitBtnClicked = true;
		isHelpBtnClicked = false;
		settingBtn.enabled = true;
		shareBtn.enabled = true;
		playBtn.enabled = true;
		helpBtn.enabled = true;
		moreBtn.enabled = true;
		scrollRect.enabled = true;
		// Hides help_dialog 0.5 seconds later through Invoke by method name, as with the settings
		// dialog.
		Invoke ("waitForHelpDialog",0.5f);
	}

	public void reload_Btn_Clicked(){

		// The selected weapon is weaponOrder[childNum]. Only when its ammo plus bulletsLeft is 0
		// does the no-ammo text appear for 0.4 seconds, and the sound plays only when soundEffects
		// is 1.
		if(playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior> ().ammo + playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior> ().bulletsLeft == 0) {
			GameObject noAmmoTxt = Instantiate (noAmmo, transform.position, transform.rotation) as GameObject;
			Destroy (noAmmoTxt, 0.4f);
			if (MyAudioSettings.soundEffects == 1) {
				audio.PlayOneShot (noAmmoSound, 1);
			}
		}

	}

	public void share_Btn_Clicked(){

		// Passes a title and a store link to SocialNetworks.ShareURL.
		SocialNetworks.ShareURL ("Dead Zombie Trigger : Sniper Shooter 3d : ", "https://play.google.com/store/apps/details?id=com.dalvemex.dead.arena.zombies.underworlds");

	}

	public void more_Btn_Clicked(){

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ZaltaLor");

	}


	public void fire_Btn_Clicked(){

		// Same empty check as reload_Btn_Clicked but without sound. Otherwise, when the static
		// WeaponBehavior.noAmmo is set, a reload prompt shows for 0.5 seconds.
		if(playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior> ().ammo + playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior> ().bulletsLeft == 0) {
			GameObject noAmmoTxt = Instantiate (noAmmo, transform.position, transform.rotation) as GameObject;
			Destroy (noAmmoTxt, 0.4f);
		}
		else if (WeaponBehavior.noAmmo) {
			GameObject reloadTxt = Instantiate (reload, transform.position, transform.rotation) as GameObject;
			Destroy (reloadTxt, 0.5f);
		}

	}

	public void bullet_Purchase_Btn_Clicked(){

		// Each refill costs 200 cash, and the weapon's object name sets the amount: M1911 10, MP5
		// 30, AK47 20, Sniper and Shotgun 5. Example: 250 cash with MP5 selected leaves 50 cash
		// and 30 more ammo. The purchase text and isPurchase follow whenever cash was at least
		// 200.
		if (ZombiCtrlScript.noOfCash >= 200) {
			
			if (playerWeapon.weaponOrder[playerWeapon.childNum].name == "M1911") {
				playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior> ().ammo += 10;
				ZombiCtrlScript.noOfCash -= 200;

			} else if (playerWeapon.weaponOrder[playerWeapon.childNum].name == "MP5") {
				playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior> ().ammo += 30;
				ZombiCtrlScript.noOfCash -= 200;

			} else if (playerWeapon.weaponOrder[playerWeapon.childNum].name == "AK47") {
				playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior> ().ammo += 20;
				ZombiCtrlScript.noOfCash -= 200;

			} else if (playerWeapon.weaponOrder[playerWeapon.childNum].name == "Sniper") {
				playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior> ().ammo += 5;
				ZombiCtrlScript.noOfCash -= 200;

			} else if (playerWeapon.weaponOrder[playerWeapon.childNum].name == "Shotgun") {
				playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior> ().ammo += 5;
				ZombiCtrlScript.noOfCash -= 200;
			}


			GameObject purchaseTxt = Instantiate (purchseText, transform.position, transform.rotation) as GameObject;
			Destroy (purchaseTxt, 0.5f);
			isPurchase = true;

		} else {
			GameObject noCashTxt = Instantiate (noCash, transform.position, transform.rotation) as GameObject;
			Destroy (noCashTxt, 0.5f);
			isNoEnoughCash = true;
		}

	}

	public void health_Purchase_Btn_Clicked(){

		// Nothing happens at full health, not even a message. Otherwise 200 cash adds 50 to
		// GUIScript.tempHitPoint, not to hitPoints directly. Example: 300 cash buys one refill and
		// leaves 100.
		if (fpsPlayer.hitPoints < fpsPlayer.maximumHitPoints) {
			if (ZombiCtrlScript.noOfCash >= 200) {

					GUIScript.tempHitPoint += 50;
					ZombiCtrlScript.noOfCash -= 200;

				GameObject purchaseTxt = Instantiate (purchseText, transform.position, transform.rotation) as GameObject;
				Destroy (purchaseTxt, 0.5f);
				isPurchase = true;

			} else {
				GameObject noCashTxt = Instantiate (noCash, transform.position, transform.rotation) as GameObject;
				Destroy (noCashTxt, 0.5f);
				isNoEnoughCash = true;
			}

		}

	}


/////////////////////// Mission Btn Action ////////////////////

	public void mission_1_Btn_Clicked(){

		// Starts only if unlockPoint is at least the mission number, no back press is pending and
		// no mission is already starting. In scene 1, Invoke shows the loading image after 2
		// seconds and starts loading scene 2 after 2.5; in any other scene both happen at once.
		if(ActiveMissionAnimScript.unlockPoint >= 1 && !isBackBtnClicked && !missionStart){
			if (Application.loadedLevel == 1){
				Invoke("waitForShowLoadingImg",2);
				Invoke("waitForLoadLevel",2.5f);
			}else{
				mission_canvas.SetActive(false);
				loadingImg.SetActive (true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_1_BtnClicked = true;
			noOfMissionStart = 1;
			Time.timeScale = 1;
			ZombiCtrlScript.noOfDeath = 0;
			// Starting cash is read per mission as a float from PlayerPrefs, and a key that was
			// never saved gives 0.
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_1");
			NextPointScript.index = 0;
			// From here on, repeated presses and Back are ignored until Play or Restart clears
			// missionStart.
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint (missionSound, transform.position, MyAudioSettings.soundEffects);
		} else {
			// A locked mission, or a start blocked by the guard flags, only plays the locked
			// sound.
			PlaySound.PlayClipAtPoint (unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
		}
		// The interstitial ad is requested whether or not the mission started.
		AdsManager.Instance.ShowInterstitial ();
	}

	public void mission_2_Btn_Clicked(){ 

		if(ActiveMissionAnimScript.unlockPoint >= 2 && !isBackBtnClicked && !missionStart){

			if (Application.loadedLevel == 1){
				Invoke("waitForShowLoadingImg",2);
				Invoke("waitForLoadLevel",2.5f);
			}else{
				mission_canvas.SetActive(false);
				loadingImg.SetActive (true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_2_BtnClicked = true;
			noOfMissionStart = 2;
			// Each mission presets the death count and checkpoint index to its own starting
			// values. Retry_Btn_Clicked places the same checkpoint index but zero deaths.
			ZombiCtrlScript.noOfDeath = 9;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_2");
			NextPointScript.index = 1;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint (missionSound, transform.position, MyAudioSettings.soundEffects);
		} else {
			PlaySound.PlayClipAtPoint (unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
		}
		AdsManager.Instance.ShowInterstitial ();

	}


	public void mission_3_Btn_Clicked(){  

		if(ActiveMissionAnimScript.unlockPoint >= 3 && !isBackBtnClicked && !missionStart){

			if (Application.loadedLevel == 1){
				Invoke("waitForShowLoadingImg",2);
				Invoke("waitForLoadLevel",2.5f);
			}else{
				mission_canvas.SetActive(false);
				loadingImg.SetActive (true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_3_BtnClicked = true;
			noOfMissionStart = 3;
			ZombiCtrlScript.noOfDeath = 21;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_3");
			NextPointScript.index = 2;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint (missionSound, transform.position, MyAudioSettings.soundEffects);
		} else {
			PlaySound.PlayClipAtPoint (unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
		}
		AdsManager.Instance.ShowInterstitial ();

	}

	public void mission_4_Btn_Clicked(){ 

		if(ActiveMissionAnimScript.unlockPoint >= 4 && !isBackBtnClicked && !missionStart){

			if (Application.loadedLevel == 1){
				Invoke("waitForShowLoadingImg",2);
				Invoke("waitForLoadLevel",2.5f);
			}else{
				mission_canvas.SetActive(false);
				loadingImg.SetActive (true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_4_BtnClicked = true;
			noOfMissionStart = 4;
			ZombiCtrlScript.noOfDeath = 34;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_4");
			NextPointScript.index = 4;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint (missionSound, transform.position, MyAudioSettings.soundEffects);
		} else {
			PlaySound.PlayClipAtPoint (unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
		}
		AdsManager.Instance.ShowInterstitial ();

	}

	public void mission_5_Btn_Clicked(){ 

		if(ActiveMissionAnimScript.unlockPoint >= 5 && !isBackBtnClicked && !missionStart){
			if (Application.loadedLevel == 1){
				Invoke("waitForShowLoadingImg",2);
				Invoke("waitForLoadLevel",2.5f);
			}else{
				mission_canvas.SetActive(false);
				loadingImg.SetActive (true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_5_BtnClicked = true;
			noOfMissionStart = 5;
			ZombiCtrlScript.noOfDeath = 49;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_5");
			NextPointScript.index = 5;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint (missionSound, transform.position, MyAudioSettings.soundEffects);
		} else {
			PlaySound.PlayClipAtPoint (unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
		}
		AdsManager.Instance.ShowInterstitial ();

	}

	public void mission_6_Btn_Clicked(){ 

		if(ActiveMissionAnimScript.unlockPoint >= 6 && !isBackBtnClicked && !missionStart){

			if (Application.loadedLevel == 1){
				Invoke("waitForShowLoadingImg",2);
				Invoke("waitForLoadLevel",2.5f);
			}else{
				mission_canvas.SetActive(false);
				loadingImg.SetActive (true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_6_BtnClicked = true;
			noOfMissionStart = 6;
			ZombiCtrlScript.noOfDeath = 66;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_6");
			NextPointScript.index = 8;
			// Missions 6 to 10 also raise toggleFloorLights.temp; missions 1 to 5 leave it
			// unchanged.
			toggleFloorLights.temp = true;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint (missionSound, transform.position, MyAudioSettings.soundEffects);
		} else {
			PlaySound.PlayClipAtPoint (unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
		}
		AdsManager.Instance.ShowInterstitial ();

	}

	public void mission_7_Btn_Clicked(){ 

		if(ActiveMissionAnimScript.unlockPoint >= 7 && !isBackBtnClicked && !missionStart){

			if (Application.loadedLevel == 1){
				Invoke("waitForShowLoadingImg",2);
				Invoke("waitForLoadLevel",2.5f);
			}else{
				mission_canvas.SetActive(false);
				loadingImg.SetActive (true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_7_BtnClicked = true;
			noOfMissionStart = 7;
			ZombiCtrlScript.noOfDeath = 81;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_7");
			NextPointScript.index = 9;
			toggleFloorLights.temp = true;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint (missionSound, transform.position, MyAudioSettings.soundEffects);
		} else {
			PlaySound.PlayClipAtPoint (unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
		}
		AdsManager.Instance.ShowInterstitial ();

	}

	public void mission_8_Btn_Clicked(){ 

		if(ActiveMissionAnimScript.unlockPoint >= 8 && !isBackBtnClicked && !missionStart){
			if (Application.loadedLevel == 1){
				Invoke("waitForShowLoadingImg",2);
				Invoke("waitForLoadLevel",2.5f);
			}else{
				mission_canvas.SetActive(false);
				loadingImg.SetActive (true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_8_BtnClicked = true;
			noOfMissionStart = 8;
			ZombiCtrlScript.noOfDeath = 92;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_8");
			NextPointScript.index = 10;
			toggleFloorLights.temp = true;
			missionStart = true;
			missionScrollRect.enabled = false;
			PlaySound.PlayClipAtPoint (missionSound, transform.position, MyAudioSettings.soundEffects);
		} else {
			PlaySound.PlayClipAtPoint (unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
		}
		AdsManager.Instance.ShowInterstitial ();

	}

	public void mission_9_Btn_Clicked(){ 

		if(ActiveMissionAnimScript.unlockPoint >= 9 && !isBackBtnClicked && !missionStart){
			if (Application.loadedLevel == 1){
				Invoke("waitForShowLoadingImg",2);
				Invoke("waitForLoadLevel",2.5f);
			}else{
				mission_canvas.SetActive(false);
				loadingImg.SetActive (true);
				ZombiCtrlScript.noOfAttackZombi = 0;
				Time.timeScale = 1;
				ao = Application.LoadLevelAsync(2);
				slider.value = ao.progress;
			}
			isMission_9_BtnClicked = true;
			noOfMissionStart = 9;
			ZombiCtrlScript.noOfDeath = 104;
			NextPointScript.index = 11;
			toggleFloorLights.temp = true;
			missionStart = true;
			missionScrollRect.enabled = false;
			// Cash is set after the other presets here, which changes nothing because none of
			// these steps reads noOfCash.
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_9");
			PlaySound.PlayClipAtPoint (missionSound, transform.position, MyAudioSettings.soundEffects);
		} else {
			PlaySound.PlayClipAtPoint (unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
		}
		AdsManager.Instance.ShowInterstitial ();

	}

	public void mission_10_Btn_Clicked(){ 

		if(ActiveMissionAnimScript.unlockPoint >= 10 && !isBackBtnClicked && !missionStart){
			if (Application.loadedLevel == 1){
				Invoke("waitForShowLoadingImg",2);
				Invoke("waitForLoadLevel",2.5f);
			}else{
			mission_canvas.SetActive(false);
			loadingImg.SetActive (true);
			ZombiCtrlScript.noOfAttackZombi = 0;
			Time.timeScale = 1;
			ao = Application.LoadLevelAsync(2);
			slider.value = ao.progress;
			}
			isMission_10_BtnClicked = true;
			noOfMissionStart = 10;
			ZombiCtrlScript.noOfDeath = 119;
			NextPointScript.index = 12;
			toggleFloorLights.temp = true;
			missionStart = true;
			missionScrollRect.enabled = false;
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_10");
			PlaySound.PlayClipAtPoint (missionSound, transform.position, MyAudioSettings.soundEffects);
		} else {
			PlaySound.PlayClipAtPoint (unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
		}
		AdsManager.Instance.ShowInterstitial ();

	}

	/// <summary>
	/// Called by name through Invoke 2 seconds after a mission press in scene 1. It does the same
	/// hide-and-show as the immediate branch.
	/// </summary>
	private void waitForShowLoadingImg(){
		mission_canvas.SetActive(false);
		loadingImg.SetActive (true);
		ZombiCtrlScript.noOfAttackZombi = 0;
	}

	/// <summary>
	/// Called 2.5 seconds after the press, so the loading image is already visible half a second
	/// before the load starts. Assigning ao turns on Update's progress display.
	/// </summary>
	private void waitForLoadLevel(){
		Time.timeScale = 1;
		ao = Application.LoadLevelAsync(2);
		slider.value = ao.progress;
	}

	private void ShowAd(){
	}
	
	
	/// <summary>
	/// Runs 0.5 seconds after sound_Exit_Btn_Clicked and only hides the settings dialog; the
	/// buttons were re-enabled already.
	/// </summary>
	private void waitForSoundDialog(){

		setting_dialog.SetActive (false);

	}

	private void waitForHelpDialog(){

		help_dialog.SetActive (false);
	}

	/// <summary>
	/// Only raises the flag; in this class, only Start clears it, and the same holds for
	/// sound_Btn_Clicked.
	/// </summary>
	public void music_Btn_Clicked(){

		isMusicBtnClicked = true;

	}

	public void sound_Btn_Clicked(){
		
		isSoundBtnClicked = true;

	}

}
