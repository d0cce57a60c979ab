using UnityEngine;

/// <summary>
/// Set by missions 6 to 10; the lights themselves are not in these sources.
/// </summary>
public class toggleFloorLights : MonoBehaviour {

	public static bool temp;
}
