// Stand-in for the FPS controller kit that the game is built on: only the members that the
// scripts call. The player's movement, shooting and damage are the kit's and are not rebuilt.
using System.Collections;
using UnityEngine;

public class FPSPlayer : MonoBehaviour {

	public float hitPoints;
	public float maximumHitPoints;
}

public class PlayerWeapons : MonoBehaviour {

	public GameObject[] weaponOrder;
	public int childNum;

	/// <summary>Hides the weapon held and shows weaponOrder[index].</summary>
	public IEnumerator SelectWeapon (int index) {
		weaponOrder [childNum].SetActive (false);
		childNum = index;
		weaponOrder [index].SetActive (true);
		yield break;
	}
}

public class WeaponBehavior : MonoBehaviour {

	public int ammo;
	public int bulletsLeft;
	public bool haveWeapon;
	public static bool noAmmo;

	// Runs for the weapon shown: feeds the HUD's bullet counter and the empty-magazine flag.
	void Update () {
		GUIScript.remainBullet = bulletsLeft;
		GUIScript.totalBullet = ammo;
		noAmmo = bulletsLeft == 0;
	}
}

public class SmoothMouseLook : MonoBehaviour {

	public static float rotationX, rotationY;
	public static bool newValue;
}
