using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the switch button, selects the next owned weapon after the one held, wrapping round, and
/// shows its picture.
/// </summary>
public class weapon_Img_chang : MonoBehaviour {

	public static bool weapon_Change;
	public PlayerWeapons playerWeapon;
	public Image weaponImg;
	public Sprite[] weaponSprites;

	void Update () {
		if (weapon_Change) {
			weapon_Change = false;
			int i = playerWeapon.childNum;
			do {
				i = (i + 1) % playerWeapon.weaponOrder.Length;
			} while (!playerWeapon.weaponOrder [i].GetComponent<WeaponBehavior> ().haveWeapon && i != playerWeapon.childNum);
			playerWeapon.StartCoroutine (playerWeapon.SelectWeapon (i));
			weaponImg.sprite = weaponSprites [i];
		}
	}
}
