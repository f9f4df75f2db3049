using UnityEngine;
using GlobalsU;

public class TerrainScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
		void OnMouseOver () {
		Globals.Pointer = 2;
	}
	
	/// <summary>
	/// Controls are off while the cursor is over land and restored on leaving.
	/// </summary>
	void OnMouseEnter () {
			Globals.ActControls = false;   
	}

	void OnMouseExit () {
			Globals.ActControls = true;   
	}	
	
}
