using UnityEngine;

/// <summary>
/// Matches the pressed on-screen button by its GameObject name.
/// </summary>
public class ButtonControlScript : MonoBehaviour {

	public static int index = 0;
	public GameObject buttonClick;

	void Start () {
	
	}

    /// <summary>
    /// Compares exact names; renaming a button breaks matching.
    /// </summary>
    void OnClick()
    {
		if(buttonClick.name == "switch") {
		
		}
		
		if(buttonClick.name == "reload") {
		
		}
		
		if(buttonClick.name == "fire") {
		
		}

    }

    void waitForDisableIsMove() {
        FPSrotateScript.isMoveable = false;
    }

}
