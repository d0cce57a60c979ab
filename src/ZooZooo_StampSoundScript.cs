/*
 * Schedules delayed sounds as the canvases change: four zoozooo clips when the menu shows, a stamp
 * when the mission canvas follows, and three zoozooos after play is clicked, all silent unless
 * sound effects are on.
 */
using UnityEngine;

public class ZooZooo_StampSoundScript : MonoBehaviour {

    public static bool isDoneZooZooo = false;
    public GameObject menuCanvas, missionCanvas;
    public AudioClip zoozooo, stamp;
    private static bool isDoneBackZooZooo;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


        // The static flag limits the burst to once per menu showing, and the mission branch clears
        // it so the next menu return plays it again.
        if (menuCanvas.activeSelf && !isDoneZooZooo)
        {
            isDoneZooZooo = true;
            isDoneBackZooZooo = false;
            
            Invoke("playZooZooo", 0.5f);
            Invoke("playZooZooo", 0.9f);
            Invoke("playZooZooo", 1.3f);
            Invoke("playZooZooo", 1.7f);
        }
        else if (missionCanvas.activeSelf && isDoneZooZooo)
        {
            isDoneZooZooo = false;
            Invoke("playStamp", 0.35f);
            
        }

        // Only the menu branch resets this flag, so this burst plays at most once per menu visit.
        if (Canvas_btn_ctrl_script.isPlayBtnClicked && !isDoneBackZooZooo)
        {
            isDoneBackZooZooo = true;
            Invoke("playZooZooo", 0.45f);
            Invoke("playZooZooo", 0.85f);
            Invoke("playZooZooo", 1.2f);
        }


	}



    private void playZooZooo()
    {
        
        if (MyAudioSettings.soundEffects == 1)
        {
            audio.PlayOneShot(zoozooo, 0.5f);
        }

    }

    private void playStamp()
    {
        
        if (MyAudioSettings.soundEffects == 1)
        {
            audio.PlayOneShot(stamp, 1);
        }
    }
}
