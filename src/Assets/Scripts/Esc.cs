using UnityEngine;

public class Esc : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Keeps this object alive across scene loads.
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame so the cursor stays locked and hidden even if something else
		// changes it.
		Cursor.lockState = CursorLockMode.Locked;
		Cursor.visible = false;

		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();			
		}

		if (Input.GetKeyDown (KeyCode.F)) {
			Screen.fullScreen = !Screen.fullScreen;
		}
	}
}
