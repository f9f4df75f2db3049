using UnityEngine;
using GlobalsU;

public class WaterScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	void OnMouseOver () {
		Globals.Pointer = 1;
	}
	
	/// <summary>
	/// A click on water cancels attack, pick and port intent together.
	/// </summary>
	void OnMouseDown () {
			Globals.AtackOn = false;  
			Globals.pick = false;	
			Globals.port = false;
	}	
}
