using UnityEngine;
using UnityEngine.UI;

public class GUIScript : MonoBehaviour
{
    public Texture injuredImage;
    public static bool isAttack; // ZombiCtrlScript

    public FPSPlayer fpsPlayerScript; //For HUD
    public Slider health; // For HUD

    /// <summary>
    /// Static so other scripts can lower health; Update copies it into the player every frame.
    /// </summary>
    public static float tempHitPoint = 1; // Dead screen related

    public static int remainBullet; // Bullet Counter Element
    public static int totalBullet; // Bullet Counter Element

    public GameObject katanaActivateText; // Text active when Katana is equip
    public GameObject reloadBtnDisableForKatana; // It will disable reload btn when katana are equipped

    public Text text_Killed; // # of killed , It will show on Text Component (Don't use untity_gui) for scalable
    public Text text_bullet; // # of Bullet , It will show on Text Component (Don't use untity_gui) for scalable
    public Text text_cash; // # of cash ,It will show on Text Component (Don't use untity_gui) for scalable

    public FPSPlayer fpsPlayer; //For Pull level to zero when player reagain level or restart

    public GameObject noCashText; // It will Reset Screen if level Reset

    void Start()
    {
        // Start forces 200 hit points, then seeds tempHitPoint with it so Update does not
        // overwrite with a stale value.
        fpsPlayerScript.hitPoints = 200.0f;
        isAttack = false;

        tempHitPoint = fpsPlayerScript.hitPoints;
        // Dead screen related
    }

    void Update()
    {
        // tempHitPoint is the source of truth; any direct change to hitPoints is lost on the next
        // frame.
        fpsPlayerScript.hitPoints = tempHitPoint; // Dead screen related
        // It will also help us in HUD Management but don't touch, decrement of hitpoint are down in Slash Script
        float calc_Health = 0; // For HUD
        // Negative hit points show as an empty bar instead of a negative slider value.
        if (fpsPlayerScript.hitPoints >= 0)	// For HUD
            calc_Health = fpsPlayerScript.hitPoints;
        else								// For HUD
            calc_Health = 0;

        // Slider expects 0..1; with 200 max and 150 hit points the bar shows 0.75.
        health.value = calc_Health / fpsPlayerScript.maximumHitPoints;//For HUD
    }

    void OnGUI()
    {
        // The injured overlay is hidden while paused even if isAttack stays true.
        if (isAttack && !Canvas_btn_ctrl_script.isPaused) // It will check by Zombie and it will enable injured image
            GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height * 0.4f, Screen.height * 0.7f, Screen.height * 0.4f), injuredImage);

        // It will calculate # of death by zombie
        text_Killed.text = "" + ZombiCtrlScript.noOfDeath;

        // It will calculate cash value
        // Change of cash are manage by ZombiCtrlScript
        text_cash.text = "$ " + ZombiCtrlScript.noOfCash;

        // It calculate remaining bullets and total bullet
        if (!katanaActivateText.activeSelf)
        {
            // Shows remaining over total, such as 12/60, and keeps the reload button usable.
            text_bullet.text = "" + remainBullet + "/" + totalBullet;
            reloadBtnDisableForKatana.SetActive(true);
        }
        else
        {
            // The melee weapon has no ammo, so a fixed 1 / 1 is shown and reload is hidden.
            text_bullet.text = "1 / 1";
            reloadBtnDisableForKatana.SetActive(false);
        }
    }
}
