using UnityEngine;

/// <summary>
/// Returns to scene index 1 from anywhere, using Escape or an on-screen button.
/// </summary>
public class MasterKey : MonoBehaviour {
	public GUISkin skin;
	float time;
	
	void Start () {
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)) // exit with ESC
		{
			// The flag is set before loading so the next scene can read it.
			DontDestroyVehicle.bandera =1;
			Application.LoadLevel(1);
		}
	}
	
	void OnGUI () {
		GUI.skin = skin;

		if(GUI.Button( new Rect( (Screen.width-120) , 100 , 120 , 40 ) , "Exit"))//con esto se sale da el juego sin importar nada
		{
			DontDestroyVehicle.bandera =1;
			Application.LoadLevel(1);
		}
	}
}
