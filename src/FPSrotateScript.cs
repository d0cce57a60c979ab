using UnityEngine;

/// <summary>
/// Flags that turn the player towards each checkpoint; the turning itself is not in these sources.
/// </summary>
public class FPSrotateScript : MonoBehaviour {

	public static bool point1, point2, point3, point4, point5, point6, point7, point8, point9, point10, point11, point12;
	public static bool isMoveable;
	public static int positionNo;
}
