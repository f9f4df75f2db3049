/*
 * Gold pickup collected by clicking it, which sets the shared Globals.pick flag, while the player
 * stands within 5 units on both x and z. Collecting adds GoldValue to Globals.Gold, records
 * PickedGold and PickedObject, and plays the sound.
 */
using UnityEngine;
using GlobalsU;

public class ObjectScript : MonoBehaviour {
	
	public Transform Player;
	public int GoldValue = 0;
	
	public AudioSource sound;
	
	// Use this for initialization
	void Start () {
		animation["Stand"].speed = 0.2f;
	
	}
	
	// Update is called once per frame
	void Update () {
			
		if (transform.position.y <= -40){
			Destroy(this.gameObject);
		}
		
		// A zero GoldValue marks the object as spent, so it sinks 1.5 units per second until the
		// check above destroys it.
		if (GoldValue == 0){
			transform.Translate(Vector3.down * Time.deltaTime*1.5f);
		}
		
		if (Player.transform.position.x <= this.transform.position.x + 5) {
			if (Player.transform.position.x >= this.transform.position.x - 5) {
				if (Player.transform.position.z <= this.transform.position.z + 5) {
					if (Player.transform.position.z >= this.transform.position.z - 5) {
						if (Globals.pick && GoldValue != 0) {
							Globals.PickedGold = GoldValue;
							Globals.Gold += GoldValue;
							Globals.PickedObject = true;
							GoldValue = 0;
							sound.Play();
						}
					}
				}
			}
		}
	}
	
	void OnMouseOver () {
		Globals.Pointer = 3;
	}
	
	void OnMouseDown () {
		Globals.pick = true;	
		Globals.port = false;
	}
}
