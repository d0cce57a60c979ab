using UnityEngine;

/// <summary>
/// Flags of the places the player moves through; the moving itself is not in these sources.
/// </summary>
public class FPSmoveScript : MonoBehaviour {

	public static bool position1, position2, position3, position4_1, position4_2, position5, position6, position7,
	position8_1, position8_2, position8_3, position8_4, position8_5, position8_6, position8_7, position8_8, position8_9,
	position9_1, position9_2, position9_3, position10_1, position10_2, position11, position12;
}
