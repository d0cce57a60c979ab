/*
 * Drives a mission as a chain of points, each held until the shared kill count reaches a set
 * number. Each frame, Update first advances eight zombie queues, showing the next zombie of a
 * queue once its current one has been deactivated. It then compares ZombiCtrlScript.noOfDeath with
 * the threshold for the current index. On a match it schedules, through Invoke, a waitForPositionN
 * call that hides the current point, increments index and sets the matching FPSrotateScript flag.
 * It also schedules a later setPointActivate that shows the new point. At 159 kills on index 12,
 * the mission-complete object replaces the play canvas.
 */
using UnityEngine;

public class NextPointScript : MonoBehaviour
{
	private float tempTime; // It will not use now

	public GameObject missionComplete,playCanvas;
	public GameObject[] points;
	public GameObject[] arr1;
	public GameObject[] arr2;
	public GameObject[] arr3;
	public GameObject[] arr4;
	public GameObject[] arr5;
	public GameObject[] arr6;
	public GameObject[] arr7;
	public GameObject[] arr8;

	private int arrIndex1;
	private int arrIndex2;
	private int arrIndex3;
	private int arrIndex4;
	private int arrIndex5;
	private int arrIndex6;
	private int arrIndex7;
	private int arrIndex8;

	/// <summary>
	/// Selects both the visible entry in points and which kill threshold Update tests. It is
	/// static, so every instance and other scripts share one value, and Start reads it to pick the
	/// first point.
	/// </summary>
	public static int index = 0;

	/// <summary>
	/// Stops Invoke from being scheduled again on every frame while noOfDeath stays equal to a
	/// threshold. Update clears it when it schedules, and each waitForPositionN sets it back to arm
	/// the next point.
	/// </summary>
	bool flag = true;

	void Start ()
	{
		// Start assumes points holds at least index + 1 entries.
		points [index].SetActive (true);
	}

	void waitForZombieActivation ()
	{
	}

	void Update ()
	{
		// When the current zombie of a wave is gone, the next one of that wave is spawned
		SpawnWaveOfZombies (arr1, ref arrIndex1);



		SpawnWaveOfZombies (arr2, ref arrIndex2);



		SpawnWaveOfZombies (arr3, ref arrIndex3);



		SpawnWaveOfZombies (arr4, ref arrIndex4);




		SpawnWaveOfZombies (arr5, ref arrIndex5);

		SpawnWaveOfZombies (arr6, ref arrIndex6);

		// Same rule as SpawnWaveOfZombies, written out inline for arr7 and arr8.
		if (arr7.Length != 0 && !arr7 [arrIndex7].activeSelf && arrIndex7 != arr7.Length - 1) {
			arrIndex7++;
			arr7 [arrIndex7].SetActive (true);
		}

		if (arr8.Length != 0 && !arr8 [arrIndex8].activeSelf && arrIndex8 != arr8.Length - 1) {
			arrIndex8++;
			arr8 [arrIndex8].SetActive (true);
		}
		// End of zombie spawning

		// When the kill count of the current point is reached, move on to the next point
		if (ZombiCtrlScript.noOfDeath == 9 && index == 0) {
			// Example: at 9 kills on index 0, waitForPosition1 runs after 4 s and hides points[0],
			// setting index to 1. waitForDisableIsMove follows at 5 s, and points[1] is shown at
			// 6.5 s.
			if (flag) {
				Invoke ("waitForPosition1", 4.0f);
				Invoke ("setPointActivate", 6.5f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 21 && index == 1) {
			if (flag) {
				Invoke ("waitForPosition2", 4.0f);
				Invoke ("setPointActivate", 7.5f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 30 && index == 2) {
			if (flag) {
				Invoke ("waitForPosition3", 4.0f);
				Invoke ("setPointActivate", 6.0f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 34 && index == 3) {
			if (flag) {
				Invoke ("waitForPosition4", 4.0f);
				Invoke ("setPointActivate", 7.0f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 49 && index == 4) {
			if (flag) {
				Invoke ("waitForPosition5", 4.0f);
				Invoke ("setPointActivate", 7.5f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 55 && index == 5) {
			if (flag) {
				Invoke ("waitForPosition6", 4.0f);
				Invoke ("setPointActivate", 6.5f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 60 && index == 6) {
			if (flag) {
				Invoke ("waitForPosition7", 4.0f);
				Invoke ("setPointActivate", 6.5f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 66 && index == 7) {
			if (flag) {
				Invoke ("waitForPosition8", 4.0f);
				Invoke ("setPointActivate", 18.6f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 81 && index == 8) {
			if (flag) {
				Invoke ("waitForPosition9", 4.0f);
				Invoke ("setPointActivate", 7.0f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 92 && index == 9) {
			if (flag) {
				Invoke ("waitForPosition10", 4.0f);
				Invoke ("setPointActivate", 9.5f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 104 && index == 10) {
			if (flag) {
				Invoke ("waitForPosition11", 4.0f);
				Invoke ("setPointActivate", 7.0f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 119 && index == 11) {
			if (flag) {
				Invoke ("waitForPosition12", 4.0f);
				Invoke ("setPointActivate", 6.0f);
				flag = false;
			}
		} else if (ZombiCtrlScript.noOfDeath == 159 && index == 12 && flag) {
			Invoke ("waitForCompleteLevel", 4.0f);
			flag = false;
		}
	}

    /// <summary>
    /// Element 0 is never activated here, so it must already be active. An empty array is skipped,
    /// and the index stops at the last element. Example with three zombies: when arr[0] goes
    /// inactive, arrIndex becomes 1 and arr[1] is shown; later it becomes 2 and stays there.
    /// </summary>
    void SpawnWaveOfZombies(GameObject[] arr, ref int arrIndex ){
        if (arr.Length != 0 && (!arr [arrIndex].activeSelf && arrIndex != arr.Length - 1) ) {
            arrIndex++;
            arr [arrIndex].SetActive (true);
        }
    }

	/// <summary>
	/// The current point is hidden before index is incremented. The next threshold check therefore
	/// needs the new index, and flag being true again lets it schedule.
	/// </summary>
	void waitForPosition1 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point1 = true;
		flag = true;
	}

	void waitForPosition2 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point2 = true;
		flag = true;
	}

	void waitForPosition3 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point3 = true;
		flag = true;
	}

	void waitForPosition4 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point4 = true;
		flag = true;
	}

	void waitForPosition5 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point5 = true;
		flag = true;
	}

	void waitForPosition6 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point6 = true;
		flag = true;
	}

	void waitForPosition7 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point7 = true;
		flag = true;
	}

	void waitForPosition8 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point8 = true;
		flag = true;
	}

	void waitForPosition9 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point9 = true;
		flag = true;
	}

	void waitForPosition10 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point10 = true;
		flag = true;
	}

	void waitForPosition11 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point11 = true;
		flag = true;
	}

	void waitForPosition12 ()
	{
		points [index].SetActive (false);
		index++;
		Invoke ("waitForDisableIsMove", 1.0f);
		FPSrotateScript.point12 = true;
		flag = true;
	}

	/// <summary>
	/// Swaps the play canvas for the mission-complete object.
	/// </summary>
	void waitForCompleteLevel ()
	{
		print ("Level Complete");
		missionComplete.SetActive (true);
		playCanvas.SetActive (false);
	}

	/// <summary>
	/// Runs 1 s after each waitForPositionN, so positionNo advances once per point.
	/// </summary>
	void waitForDisableIsMove ()
	{

		FPSrotateScript.isMoveable = false;
		FPSrotateScript.positionNo++;
    }

	/// <summary>
	/// Relies on waitForPositionN having already incremented index. Every delay scheduled with it
	/// (6 to 18.6 s) is later than that 4 s call.
	/// </summary>
	void setPointActivate ()
	{
        points[index].SetActive (true);
    }

	public void enableFPSmoveRotateScript ()
	{
	}
}
