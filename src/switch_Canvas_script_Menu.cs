using UnityEngine;

/// <summary>
/// Shows the mission list or the menu, as the Play and Back buttons ask.
/// </summary>
public class switch_Canvas_script_Menu : MonoBehaviour {

	public static bool returnFromGame;
	public GameObject menuCanvas, missionCanvas;

	void Update () {
		if (Canvas_btn_ctrl_script.isPlayBtnClicked) {
			missionCanvas.SetActive (true);
			menuCanvas.SetActive (false);
		} else if (Canvas_btn_ctrl_script.isBackBtnClicked) {
			menuCanvas.SetActive (true);
			missionCanvas.SetActive (false);
		}
	}
}
