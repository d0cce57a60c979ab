using UnityEngine;

/**
 * This Script is used for Rotation of player at the start of mission
 */

public class Mission_Start_Rotation : MonoBehaviour
{
    public Transform[] look;
    public SmoothMouseLook sml;
    bool flag = true;

    void Start()
    {
        sml.enabled = false;
        // Mouse look stays off for 2 seconds so the turn in FixedUpdate is not fought by player
        // input.
        Invoke("enableSML", 2.0f);
    }

    void FixedUpdate()
    {
        if (sml.enabled == false && flag)
        {
            // look is indexed by the mission start number, so it needs one target per mission.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(look[Canvas_btn_ctrl_script.noOfMissionStart].position - transform.position), Time.deltaTime * 10.0f);
            // Pitch and roll are zeroed so the player only turns sideways and never looks up or
            // down.
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            // eulerAngle ko common water diya jisse ki ye upar aur niche nhi dekhega sirf side banhega
            // eulaar to quaternion ko transform krta hai
        }
    }

    void enableSML()
    {
        sml.enabled = true;
        // when we call SML again it is not flash the value but we want, so we set all value as 0
        SmoothMouseLook.rotationX = 0;
        SmoothMouseLook.rotationY = 0;
        SmoothMouseLook.newValue = true;
        // Stops the auto turn for good, even if mouse look is later disabled.
        flag = false;
    }
}
