/*
 * Draws the in-game HUD each GUI pass: health, gold, a rising "+gold" pickup label, an upgrade
 * menu that pauses the game, end-of-game screens and a custom mouse pointer. State is shared
 * through the static Globals class. Update reacts to Globals.Buy, while OnGUI reads and writes
 * Gold, the three stat levels, HPTotal, Pointer and the Buy, PickedObject, gameOver and Finish
 * flags. The private Stats flag and the StatsButton caption track whether the menu is open, and
 * Time.timeScale is set to 0 while it is open and back to 1 when it closes.
 */
using UnityEngine;
using GlobalsU;

public class MainCamera : MonoBehaviour {

	//Content of the HUD
	public Texture2D heart;
	public Texture2D goldGUI;
	public Texture2D pointerNormal;
	public Texture2D pointerDntNormal;
	public Texture2D pointerGrab;
	public Texture2D pointerBuy;
	public Texture2D pointerAtack;
	public Texture2D MenuUpgrade;
	public Texture2D statFirst;
	public Texture2D statMiddle;
	public Texture2D statEnd;
	public Texture2D background;
	public Texture2D MiniMap;
	public AudioSource buySound;
	public GameObject MiniMapCam;
	
	//Visual Time To smt
	private float heartTimeSize;
	private float heartTimeSizeTwo;
	
	//Styles
	public GUIStyle StyleOne;
	public GUIStyle StyleTwo;
	public GUIStyle StyleThree;

	//Condiciones
	private bool Stats = false;
	
	//Contadores
	private int counterOne = 225;
	
	//Precios
	private int PowerPrice = 400;
	/// <summary>
	/// These prices stay constant: no shown code changes them after an upgrade, so each level of a
	/// stat costs the same.
	/// </summary>
	private int AtkSpeedPrice = 200;
	private int SpeedPrice = 200;
	
	//Cordenadas
	private float heartX = 493f;
	private float heartY = 13f;
	private float heartSize = 28f;
	
	//Button Update
	private string StatsButton = "Your Boat";
	

	// Use this for initialization
	void Start () {
		heartTimeSizeTwo = Time.time + 0.5F;
		// The system cursor is hidden because OnGUI draws one of the pointer textures at the mouse
		// position instead.
		Screen.showCursor = false;
		camera.enabled = false;
		MiniMapCam.camera.enabled = false;
		camera.enabled = true;
		MiniMapCam.camera.enabled = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		//Buy Menu
		if (Globals.Buy == true)
		{
			// Once Globals.Buy is set the menu stays open until its Return button clears Stats and
			// Buy and restores Time.timeScale.
			Stats = true;
			// A timeScale of 0 freezes time-scaled gameplay while the menu is open. OnGUI still
			// runs, so the menu's buttons keep working.
			Time.timeScale = 0;
			Globals.Pointer = 1;
			StatsButton = "Return";
		}
	}
	
	void OnGUI(){
		
		
		
		//Percent Health Points
		GUI.DrawTexture(new Rect(heartX,heartY,heartSize,heartSize), heart);
		// The label rectangle starts above the screen edge (y = -26) and is 60 high, so its text
		// lines up beside the heart icon depending on StyleOne's alignment.
		GUI.Label (new Rect(510f, -26f, 100, 60), Globals.CurrHP + "/" + Globals.HPTotal, StyleOne);
		
	
		GUI.DrawTexture(new Rect(495,50,28,28), goldGUI);
		GUI.Label (new Rect(505f, 12f, 100, 60), ""+ Globals.Gold, StyleTwo);
		

		//Value Picked Object
		if(Globals.PickedObject){
			// counterOne is the label's y position. It drops by 1 on every OnGUI call, not every
			// frame, so the label rises independent of Time.timeScale. Starting at 225 it takes
			// 175 calls to reach 50, after which it resets for the next pickup.
			GUI.Label (new Rect(200f,counterOne, 150, 150), "+ "+Globals.PickedGold, StyleThree);
			counterOne -= 1;
			if(counterOne <= 50){
				counterOne = 225;
				Globals.PickedObject = false;
			}
		}
		
		
		//Open or close the upgrade menu
		if(GUI.Button (new Rect(0f, 410f, 100f, 40f), StatsButton)){
			// Opening the menu from here works like the Buy path in Update, except that
			// Globals.Buy stays false, so purchases need Globals.ClosePort.
			if(Stats == false){
				Stats = true;
				Time.timeScale = 0;
				StatsButton = "Return";
			}
			else{
				Stats = false;
				// Buy must be cleared when closing, otherwise Update would set Stats again on the
				// next frame and the menu would reopen at once.
				Globals.Buy = false;
				Time.timeScale = 1;
				StatsButton = "Your Boat";
			}
		}
		
		//Menu de Upgarde
		if(Stats == true){
			GUI.DrawTexture(new Rect(102,21,405,410), MenuUpgrade);
			// Setting Pointer on every GUI pass keeps the normal pointer while the menu is open,
			// whatever other code sets it to.
			Globals.Pointer = 1;
			
			//Buy upgrades if the boat is close to the Port!
			if(Globals.Buy == true || Globals.ClosePort == true){
				//UpgradePower
				if(Globals.AtkPow < 20){
					// GUI.Button is evaluated first, so the button is always drawn. A click with
					// too little gold is ignored without any message. Example: with Gold 450, one
					// click spends 400 and leaves 50, and the next click does nothing.
					if(GUI.Button (new Rect(310f, 209f, 180f, 25f), "Upgrade Power $"+PowerPrice) && Globals.Gold >= PowerPrice){
						buySound.Play();
						Globals.AtkPow += 1;
						// A power upgrade also raises maximum HP by 20. CurrHP is not changed
						// here, so the HUD shows, for example, 100/120 after one upgrade from
						// 100/100.
						Globals.HPTotal += 20;
						Globals.Gold -= PowerPrice;
					}
				}
				//Maximum Value Power
				else{
					GUI.Label(new Rect(310f, 209f, 180f, 25f), "Maximum Value!");
				}

				//UpgradeAtk Speed $
				if(Globals.AtkSpd < 20){
					if(GUI.Button (new Rect(310f, 296f, 180f, 25f), "Upgrade Atk Speed $"+AtkSpeedPrice) && Globals.Gold >= AtkSpeedPrice ){
						buySound.Play();
						Globals.AtkSpd += 1;
						Globals.Gold -= AtkSpeedPrice;
					}
				}
				//Maximum Value Atk Speed
				else{
					GUI.Label(new Rect(310f, 296f, 180f, 25f), "Maximum Value!");
				}
				
				//Upgrade Speed $
				if(Globals.Spd < 20){
					if(GUI.Button (new Rect(310f, 378f, 180f, 25f), "Upgrade Speed $"+SpeedPrice) && Globals.Gold >= SpeedPrice){
						buySound.Play();
						Globals.Spd += 1;
						Globals.Gold -= SpeedPrice;
					}
				}
				//Maximum Value Speed
				else{
					GUI.Label(new Rect(310f, 378f, 180f, 25f), "Maximum Value!");
				}
			}
			//Show the At Port symbols
			else{
				if(Globals.AtkPow < 20){
						// These buttons only fill the same slots as the purchase buttons. Their
						// return value is ignored, so clicking them does nothing.
						GUI.Button (new Rect(310f, 209f, 180f, 25f), "The Port isn't close.!");
					}
					else{
						GUI.Label(new Rect(310f, 209f, 180f, 25f), "Maximum Value!");
					}
					
					if(Globals.AtkSpd < 20){
						GUI.Button (new Rect(310f, 296f, 180f, 25f), "The Port isn't close.!");
					}
					else{
						GUI.Label(new Rect(310f, 296f, 180f, 25f), "Maximum Value!");
					}
					
					if(Globals.Spd < 20){
						GUI.Button (new Rect(310f, 378f, 180f, 25f), "The Port isn't close.!");
					}
					else{
						GUI.Label(new Rect(310f, 378f, 180f, 25f), "Maximum Value!");
					}
			}

			//Show the Power Value
			if(Globals.AtkPow > 0){
				GUI.DrawTexture(new Rect(124f,214f,10f,19f), statFirst);
				// Writing > 1 is the same test for an int as the >= 2 used in the other two bars.
				if(Globals.AtkPow >1){
					GUI.DrawTexture(new Rect(134.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 3){
					GUI.DrawTexture(new Rect(142.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 4){
					GUI.DrawTexture(new Rect(150.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 5){
					GUI.DrawTexture(new Rect(158.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 6){
					GUI.DrawTexture(new Rect(166.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 7){
					GUI.DrawTexture(new Rect(174.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 8){
					GUI.DrawTexture(new Rect(182.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 9){
					GUI.DrawTexture(new Rect(190.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 10){
					GUI.DrawTexture(new Rect(198.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 11){
					GUI.DrawTexture(new Rect(206.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 12){
					GUI.DrawTexture(new Rect(214.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 13){
					GUI.DrawTexture(new Rect(222.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 14){
					GUI.DrawTexture(new Rect(230.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 15){
					GUI.DrawTexture(new Rect(238.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 16){
					GUI.DrawTexture(new Rect(246.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 17){
					GUI.DrawTexture(new Rect(254.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 18){
					GUI.DrawTexture(new Rect(262.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 19){
					GUI.DrawTexture(new Rect(270.5f,214f,7f,19f), statMiddle);
				}
				if(Globals.AtkPow >= 20){
					GUI.DrawTexture(new Rect(278.5f,214f,10f,19f), statEnd);
				}
			}
			//Show the Atk Speed
			if(Globals.AtkSpd > 0){
				GUI.DrawTexture(new Rect(124f,299f,10f,19f), statFirst);
				if(Globals.AtkSpd >= 2){
					GUI.DrawTexture(new Rect(134.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 3){
					GUI.DrawTexture(new Rect(142.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 4){
					GUI.DrawTexture(new Rect(150.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 5){
					GUI.DrawTexture(new Rect(158.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 6){
					GUI.DrawTexture(new Rect(166.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 7){
					GUI.DrawTexture(new Rect(174.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 8){
					GUI.DrawTexture(new Rect(182.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 9){
					GUI.DrawTexture(new Rect(190.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 10){
					GUI.DrawTexture(new Rect(198.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 11){
					GUI.DrawTexture(new Rect(206.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 12){
					GUI.DrawTexture(new Rect(214.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 13){
					GUI.DrawTexture(new Rect(222.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 14){
					GUI.DrawTexture(new Rect(230.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 15){
					GUI.DrawTexture(new Rect(238.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 16){
					GUI.DrawTexture(new Rect(246.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 17){
					GUI.DrawTexture(new Rect(254.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 18){
					GUI.DrawTexture(new Rect(262.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 19){
					GUI.DrawTexture(new Rect(270.5f,299f,7f,19f), statMiddle);
				}
				if(Globals.AtkSpd >= 20){
					GUI.DrawTexture(new Rect(278.5f,299f,10f,19f), statEnd);
				}
			}
			//Show the Speed!
			if(Globals.Spd > 0){
				GUI.DrawTexture(new Rect(124f,383,10f,19f), statFirst);
				if(Globals.Spd >= 2){
					GUI.DrawTexture(new Rect(134.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 3){
					GUI.DrawTexture(new Rect(142.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 4){
					GUI.DrawTexture(new Rect(150.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 5){
					GUI.DrawTexture(new Rect(158.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 6){
					GUI.DrawTexture(new Rect(166.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 7){
					GUI.DrawTexture(new Rect(174.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 8){
					GUI.DrawTexture(new Rect(182.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 9){
					GUI.DrawTexture(new Rect(190.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 10){
					GUI.DrawTexture(new Rect(198.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 11){
					GUI.DrawTexture(new Rect(206.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 12){
					GUI.DrawTexture(new Rect(214.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 13){
					GUI.DrawTexture(new Rect(222.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 14){
					GUI.DrawTexture(new Rect(230.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 15){
					GUI.DrawTexture(new Rect(238.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 16){
					GUI.DrawTexture(new Rect(246.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 17){
					GUI.DrawTexture(new Rect(254.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 18){
					GUI.DrawTexture(new Rect(262.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 19){
					GUI.DrawTexture(new Rect(270.5f,383,7f,19f), statMiddle);
				}
				if(Globals.Spd >= 20){
					GUI.DrawTexture(new Rect(278.5f,383,10f,19f), statEnd);
				}
			}
		}
		
		
		//Game Over or you win!
		if(Globals.gameOver == false){
			if(Globals.Finish == false){}
			else{
			GUI.Label (new Rect(150f, 100f, 300f, 150f), "You Win!",StyleThree);
			if (GUI.Button (new Rect(240f, 250f, 50f, 20f), "Play Again!")) {
				Globals.Restart();
				}
			}
		}
		else{
			GUI.Label (new Rect(150f, 100f, 300f, 150f), "Game Over!",StyleThree);
			if (GUI.Button (new Rect(240f, 250f, 50f, 20f), "Retry")) {
				Globals.Restart();
			}
		}

		//POINTER

		if (Globals.Pointer == 1) {
			// Input.mousePosition counts y from the bottom of the screen and GUI counts from the
			// top, hence Screen.height minus y. The pointer is drawn last so it lies over the
			// other GUI drawn in this pass.
			GUI.DrawTexture(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 32, 32), pointerNormal);
		}
		
		// Pointer values 2 to 5 are hidden while the menu is open, but Pointer 1 is forced while
		// Stats is set anyway. Any value outside 1 to 5 draws no pointer at all, and since the
		// system cursor is hidden, no cursor is visible.
		if (Globals.Pointer == 2 && !Stats) {
			GUI.DrawTexture(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 32, 32), pointerDntNormal);
		}

		if (Globals.Pointer == 3 && !Stats) {
			GUI.DrawTexture(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 32, 32), pointerGrab);
		}
		
		if (Globals.Pointer == 4 && !Stats) {
			GUI.DrawTexture(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 32, 32), pointerBuy);
		}
		
		if (Globals.Pointer == 5 && !Stats) {
			GUI.DrawTexture(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 32, 32), pointerAtack);
		}
		
		//POINTER
		
	}
}
