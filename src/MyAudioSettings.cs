using UnityEngine;

/// <summary>
/// Turns sound effects and music on and off when their buttons are pressed. Sound effects are
/// saved as "DeathSoundEffect"; 1 is on and 0 is off.
/// </summary>
public class MyAudioSettings : MonoBehaviour {

	public static int soundEffects = 1;
	public static int music = 1;

	void Update () {
		if (Canvas_btn_ctrl_script.isSoundBtnClicked) {
			soundEffects = soundEffects == 1 ? 0 : 1;
			PlayerPrefs.SetInt ("DeathSoundEffect", soundEffects);
			Canvas_btn_ctrl_script.isSoundBtnClicked = false;
		}
		if (Canvas_btn_ctrl_script.isMusicBtnClicked) {
			music = music == 1 ? 0 : 1;
			PlaySound.BgMusicCheck ();
			Canvas_btn_ctrl_script.isMusicBtnClicked = false;
		}
	}
}
