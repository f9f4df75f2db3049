using UnityEngine;

public class Menu : MonoBehaviour {
	public GUISkin skin;
	
	void OnGUI() {
		GUI.skin = skin;
		
			if (GUI.Button (new Rect(Screen.width/2-100, Screen.height/2-100, 200, 70), "START GAME")) 
				Application.LoadLevel("admobscene");
		
			if (GUI.Button (new Rect(Screen.width/2-100, Screen.height/2, 200, 70), "EXIT GAME")) 
				Application.Quit();
		
	}
	
	// Use this for initialization
	void Start () {
		// Resets the flag set by MasterKey when the menu opens again.
		DontDestroyVehicle.bandera = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
