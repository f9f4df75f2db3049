/*
 * Makes this object a port. Start places a black cube above it at height 150. While the player is
 * within 10 units on both x and z, the port sets Globals.ClosePort and heals 2 HP per second with
 * particles, and a held click sets Globals.Buy. Leaving that square clears ClosePort and stops the
 * particles.
 */
using UnityEngine;
using GlobalsU;

public class Port : MonoBehaviour {
		
	public Transform Player;
	public GameObject ParticleRegen;
	
	/// <summary>
	/// True only between OnMouseDown and OnMouseUp on this port.
	/// </summary>
	private bool Pick;
	
	/// <summary>
	/// Earliest time of the next heal tick; starting at 0 lets the first tick run at once.
	/// </summary>
	private float RegenTime = 0;
	private GameObject Marker;

	// Use this for initialization
	void Start () {
		Marker = GameObject.CreatePrimitive(PrimitiveType.Cube);
		Marker.layer = 8;
		Marker.transform.localScale = new Vector3(15,15,15);
		Marker.renderer.material.color = Color.black;
		Marker.transform.position = new Vector3(transform.position.x,150,transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		if (Player.transform.position.x <= this.transform.position.x + 10) {
			if (Player.transform.position.x >= this.transform.position.x - 10) {
				if (Player.transform.position.z <= this.transform.position.z + 10) {
					if (Player.transform.position.z >= this.transform.position.z - 10) {
						if (Pick == true){
						// Buy stays true after the click ends, until the shop's Return button
						// clears it.
						Globals.Buy = true;
						}
					}
				}
			}
		}
		
		if (Player.transform.position.x <= this.transform.position.x + 10) {
			if (Player.transform.position.x >= this.transform.position.x - 10) {
				if (Player.transform.position.z <= this.transform.position.z + 10) {
					if (Player.transform.position.z >= this.transform.position.z - 10) {
						Globals.ClosePort = true;
						
						if (RegenTime <= Time.time){
							if (Globals.CurrHP < Globals.HPTotal){
								ParticleRegen.particleEmitter.emit = true;
								Globals.CurrHP += 2;
							}else{
								ParticleRegen.particleEmitter.emit = false;
							}
							
							// Steps of 2 can overshoot: 99 of 100 becomes 101, then is clamped to
							// 100.
							if (Globals.CurrHP > Globals.HPTotal){
								Globals.CurrHP = Globals.HPTotal;
							}
							RegenTime = Time.time + 1;
						}
							
					}else{
						Globals.ClosePort = false;
						ParticleRegen.particleEmitter.emit = false;
					}
				}else{
					Globals.ClosePort = false;
						ParticleRegen.particleEmitter.emit = false;
				}
			}else{
				Globals.ClosePort = false;
						ParticleRegen.particleEmitter.emit = false;
			}				
		}else{
			Globals.ClosePort = false;
						ParticleRegen.particleEmitter.emit = false;
		}
		
	}
	
	void OnMouseDown (){

		Pick = true;
		Globals.port = true;	
	}

	void OnMouseOver () {
		Globals.Pointer = 4;
	}
	
	void OnMouseUp (){
		Pick = false;
			
	}


}
