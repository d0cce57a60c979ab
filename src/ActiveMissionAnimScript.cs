/*
 * Shows unlocked missions with active sprites, turns on its animator once its own image has an
 * unlock sprite, and makes Escape on the mission canvas a back action.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveMissionAnimScript : MonoBehaviour {

	public static int unlockPoint=1;
	public Animator anim;
	public Image[] img;
	public Sprite[] activeImg;
	public GameObject missionCanvas , menuCanvas ;
	private bool quitCanvasShow=false;


	// Use this for initialization
	void Start () {
		// A stored zero counts as no save, so the static default of 1 keeps the first mission
		// active.
		if ((PlayerPrefs.GetInt ("unlockPoint")) != 0) {
			unlockPoint=PlayerPrefs.GetInt ("unlockPoint");
		}
		if (img.Length != 0) {
			for(int i=0;i<img.Length;i++)
			if (unlockPoint > i) {

				img [i].sprite = activeImg [i];

			} else {
					break;
			}


		}
	}
	
	// Update is called once per frame
	void Update () {


		if(Input.GetKeyDown(KeyCode.Escape)&& missionCanvas!=null     && missionCanvas.activeSelf)
		{


			PlayerPrefs.SetInt("MenuAnim", 1);
			Canvas_btn_ctrl_script.isBackBtnClicked=true;
			Canvas_btn_ctrl_script.isPlayBtnClicked=false;

			
		}

	}

	void FixedUpdate()
	{
		if (GetComponent<Image> ().sprite.name.Contains("unlock")) {
			
			anim.enabled=true;
		}
	}
}
