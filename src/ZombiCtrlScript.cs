using UnityEngine;

/// <summary>
/// The zombie's counters that the other scripts share; the zombie's own behaviour is not in these
/// sources.
/// </summary>
public class ZombiCtrlScript : MonoBehaviour {

	public static float noOfCash;
	public static int noOfDeath, noOfAttackZombi;
}
