/*
 * On scene start, restores the player's loadout and stats for the mission held in
 * Canvas_btn_ctrl_script.noOfMissionStart. For missions 1 to 10 it reads each owned weapon's ammo
 * and bulletsLeft from PlayerPrefs keys shaped "<weapon>_<mission>_ammo" and
 * "<weapon>_<mission>_bullet", and sets haveWeapon on the four extra guns. It then starts a
 * weapon-selection coroutine on PlayerWeapons and copies the saved life and cash into the player,
 * GUIScript and ZombiCtrlScript. The mission number must already be set when this Start runs,
 * because it is read only once.
 */
using UnityEngine;

public class BulletsManageScript : MonoBehaviour {

	/// <summary>
	/// Each of these five references must carry a WeaponBehavior component, or the GetComponent
	/// call returns null and the assignments below throw. The pistol's haveWeapon is never changed
	/// here, but its ammo is restored in every mission branch.
	/// </summary>
	public GameObject m1911Gun;
	public GameObject mp5;
	public GameObject ak47;
	public GameObject sniper;
	public GameObject shootgun;

	/// <summary>
	/// Used as the host of the SelectWeapon coroutine, so that coroutine belongs to this
	/// PlayerWeapons component, not to this script, and stops if PlayerWeapons is disabled or
	/// destroyed.
	/// </summary>
	public PlayerWeapons playerWeapon;

	/// <summary>
	/// Receives the restored hitPoints value in every mission branch.
	/// </summary>
	public FPSPlayer player;

	// Use this for initialization
	void Start () {
	
		// Mission 1 restores only the pistol and marks the other four weapons as not owned; their
		// ammo and bulletsLeft keep whatever values they already had.
		if (Canvas_btn_ctrl_script.noOfMissionStart == 1) { 
			// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved data the pistol
			// starts with 0 ammo and 0 bullets left.
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_1_ammo");
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_1_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = false;
			ak47.GetComponent<WeaponBehavior>().haveWeapon = false;
			sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			// The index passed to SelectWeapon differs by mission (2, 3, 3, 4, 4, 6, 6, 5, 5, 5
			// for missions 1 to 10) and must stay in step with the haveWeapon flags set just above
			// it.
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(2));


			// The chained assignment stores the value in player.hitPoints first, then copies the
			// same value to GUIScript.tempHitPoint; a missing key gives 0f for both.
			GUIScript.tempHitPoint = player.hitPoints = PlayerPrefs.GetFloat("player_life_1");

			// Cash is loaded per mission, but noOfDeath on the next line is set from a constant
			// rather than from saved data.
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_1");
			// The constants rise with the mission number: 0, 9, 21, 34, 49, 66, 81, 92, 104 and
			// 119 for missions 1 to 10.
			ZombiCtrlScript.noOfDeath = 0;
		}
		else if (Canvas_btn_ctrl_script.noOfMissionStart == 2) { 
			// Every later branch follows the same pattern with the mission number in the key; for
			// example, mission 2 reads "m1911_2_ammo" and "m1911_2_bullet".
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_2_ammo");
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_2_bullet");

			// From mission 2 on, the mp5 is owned and its saved ammo is restored along with the
			// pistol's.
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_2_ammo");
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_2_bullet");

			
			// Ownership is set after the ammo values and before SelectWeapon, so the selection
			// coroutine starts only once these flags are in place.
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			ak47.GetComponent<WeaponBehavior>().haveWeapon = false;
			sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(3));
			

			GUIScript.tempHitPoint = player.hitPoints = PlayerPrefs.GetFloat("player_life_2");
			
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_2");
			// Missions 2 and 3 give the same loadout and the same selection index, and differ only
			// in their saved keys and this constant.
			ZombiCtrlScript.noOfDeath = 9;
		}
		else if (Canvas_btn_ctrl_script.noOfMissionStart == 3) { 
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_3_ammo");
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_3_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_3_ammo");
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_3_bullet");

			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			ak47.GetComponent<WeaponBehavior>().haveWeapon = false;
			sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(3));

			GUIScript.tempHitPoint = player.hitPoints = PlayerPrefs.GetFloat("player_life_3");
			
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_3");
			ZombiCtrlScript.noOfDeath = 21;
		}
		else if (Canvas_btn_ctrl_script.noOfMissionStart == 4) { 
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_4_ammo");
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_4_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_4_ammo");
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_4_bullet");
			
			// From mission 4 on, the ak47 is added, and its ammo is read from keys such as
			// "ak47_4_ammo".
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_4_ammo");
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_4_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			// Missions 4 and 5 both select index 4 with the mp5 and ak47 owned.
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(4));
			
			GUIScript.tempHitPoint = player.hitPoints = PlayerPrefs.GetFloat("player_life_4");
			
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_4");
			ZombiCtrlScript.noOfDeath = 34;
		}
		else if (Canvas_btn_ctrl_script.noOfMissionStart == 5) { 
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_5_ammo");
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_5_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_5_ammo");
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_5_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_5_ammo");
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_5_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(4));

			GUIScript.tempHitPoint = player.hitPoints = PlayerPrefs.GetFloat("player_life_5");
			
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_5");
			ZombiCtrlScript.noOfDeath = 49;
		}
		else if (Canvas_btn_ctrl_script.noOfMissionStart == 6) { 
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_6_ammo");
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_6_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_6_ammo");
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_6_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_6_ammo");
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_6_bullet");
			
			// From mission 6 on, the sniper is owned, so missions 6 and 7 restore four weapons and
			// leave only the shootgun without ammo loaded from saved data.
			sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_6_ammo");
			sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_6_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			// Missions 6 and 7 select index 6.
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(6));

			GUIScript.tempHitPoint = player.hitPoints = PlayerPrefs.GetFloat("player_life_6");
			
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_6");
			ZombiCtrlScript.noOfDeath = 66;
		}
		else if (Canvas_btn_ctrl_script.noOfMissionStart == 7) { 
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_7_ammo");
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_7_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_7_ammo");
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_7_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_7_ammo");
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_7_bullet");
			
			sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_7_ammo");
			sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_7_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(6));
			
			GUIScript.tempHitPoint = player.hitPoints = PlayerPrefs.GetFloat("player_life_7");
			
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_7");
			ZombiCtrlScript.noOfDeath = 81;
		}
		else if (Canvas_btn_ctrl_script.noOfMissionStart == 8) { 
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_8_ammo");
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_8_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_8_ammo");
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_8_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_8_ammo");
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_8_bullet");
			
			sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_8_ammo");
			sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_8_bullet");

			// Missions 8 to 10 are the only branches that restore the shootgun, and in them all
			// five weapons are owned.
			shootgun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("shootgun_8_ammo");
			shootgun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("shootgun_8_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = true;

			// Missions 8, 9 and 10 all select index 5, even though they own more weapons than
			// missions 6 and 7, which select 6.
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(5));
			
			GUIScript.tempHitPoint = player.hitPoints = PlayerPrefs.GetFloat("player_life_8");
			
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_8");
			ZombiCtrlScript.noOfDeath = 92;
		}
		else if (Canvas_btn_ctrl_script.noOfMissionStart == 9) { 
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_9_ammo");
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_9_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_9_ammo");
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_9_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_9_ammo");
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_9_bullet");
			
			sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_9_ammo");
			sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_9_bullet");
			
			shootgun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("shootgun_9_ammo");
			shootgun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("shootgun_9_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(5));
			
			GUIScript.tempHitPoint = player.hitPoints = PlayerPrefs.GetFloat("player_life_9");
			
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_9");
			// Apart from the key suffix and this constant, the mission 9 branch matches mission 8
			// line for line.
			ZombiCtrlScript.noOfDeath = 104;
		}
		else if (Canvas_btn_ctrl_script.noOfMissionStart == 10) { 
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_10_ammo");
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_10_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_10_ammo");
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_10_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_10_ammo");
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_10_bullet");
			
			sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_10_ammo");
			sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_10_bullet");
			
			shootgun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("shootgun_10_ammo");
			shootgun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("shootgun_10_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(5));
			
			// For mission 10, a missing "player_life_10" key leaves the player with 0 hit points,
			// as it does in every branch.
			GUIScript.tempHitPoint = player.hitPoints = PlayerPrefs.GetFloat("player_life_10");
			
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_10");
			// This is the last branch: any mission number below 1 or above 10 matches none of
			// them. Then Start changes nothing, and the weapons, hit points, cash and noOfDeath
			// keep their earlier values.
			ZombiCtrlScript.noOfDeath = 119;
		}

	}	

}
