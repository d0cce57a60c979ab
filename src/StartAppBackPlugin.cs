using UnityEngine;
using StartAppSDK = StartApp;

public class StartAppBackPlugin : MonoBehaviour {


	// Use this for initialization
	void Start () {
		StartAppSDK.StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () {
		
	
		if (Input.GetKeyUp (KeyCode.Escape)) {



			// Quit only when onBackPressed returns false for this object's name.
			if (!StartAppSDK.StartAppWrapper.onBackPressed(gameObject.name))
			{
				exit();
			}

		}



	
	}


	private void exit() {
		Application.Quit();
	}
}
