/*
 * Chooses the active floor from Canvas_btn_ctrl_script.noOfMissionStart and, for numbers above 0,
 * moves the rigidbody to that mission's marker.
 */
using UnityEngine;

public class All_Missions_Value : MonoBehaviour
{
    public Transform[] mission;
    public Canvas_btn_ctrl_script canvas;
    public GameObject floorA, floorB;
    void Start()
    {

        if (Canvas_btn_ctrl_script.noOfMissionStart > 5)
        {
            floorA.SetActive(false);
            floorB.SetActive(true);
        }
        else
        {
            floorA.SetActive(true);
            floorB.SetActive(false);
        }
        if (Canvas_btn_ctrl_script.noOfMissionStart > 0)
        {
            // The mission number is used directly as the index, so mission needs more entries than
            // the highest number.
            rigidbody.position = mission[Canvas_btn_ctrl_script.noOfMissionStart].position;
        }
    }
}
