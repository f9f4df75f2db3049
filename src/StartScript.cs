using UnityEngine;

public class StartScript : MonoBehaviour {
	
	public Texture2D title;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Left mouse button held on any frame loads scene index 1.
		if (Input.GetMouseButton(0)){
			Application.LoadLevel(1) ;
		}
	}
	
	void OnGUI () {
		// Fixed 600x450 rectangle, not scaled to the screen.
		GUI.DrawTexture (new Rect(0,0,600,450), title);
		
	}
}
