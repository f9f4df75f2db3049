/*
 * Controls the player's boat. Each frame it moves toward the last clicked point. With a target
 * selected and in range, it instead stops, turns and fires at Globals.enemy by lowering
 * Globals.EnemyHP, which that enemy reads back. Input and movement run only when Time.timeScale is
 * 1 and the game is not over. The boat shows smoke and sinks in response to flags the enemies set,
 * and it sets Globals.Finish at 26 kills. The camMov transform and a yellow marker sphere track
 * its position.
 */
using UnityEngine;
using GlobalsU;

public class MainBoat : MonoBehaviour
{
    private int Rotation, RotationGameOver;
    private bool Look;
    public Camera MainCam;
    public Transform MouseClick;
    public Transform MoveParticles, camMov, smoke;
    public GameObject ShootParticle;
    public AudioSource shoot;

    private Vector3 mousePos;
    private float
        BoatPosZ,
        AtkSpeedTime;
    private Quaternion BoatRotation;

    private GameObject Marker;
    void Start()
    {
        animation["Stand"].speed = 0.2f;
        animation["Damage"].speed = 0.3f;
        MouseClick.animation["MainAnimation"].speed = 1.5f;
        mousePos = transform.position;

        Marker = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        Marker.layer = 8;
        Marker.transform.localScale = new Vector3(15f, 15f,15f);
        Marker.renderer.material.color = Color.yellow;
    }

    void Update()
    {
        Marker.transform.position = new Vector3(transform.position.x, 150f, transform.position.z);

        // Any time scale other than 1 freezes input, movement and the camera follow.
        if (Time.timeScale == 1 && !Globals.gameOver)
        {
            controls();
        }
        if (!Globals.AtackOn)
        {
            smoke.particleEmitter.emit = false;
            ShootParticle.particleEmitter.emit = false;
        }
        // The boat sinks 2 units per second with no lower limit, and EnemiesDestroyed is zeroed on
        // every frame while the game is over.
        if (Globals.gameOver)
        {
            smoke.particleEmitter.emit = false;
            ShootParticle.particleEmitter.emit = false;
            Globals.EnemiesDestroyed = 0;
            transform.Translate(Vector3.down * (Time.deltaTime * 2), Space.World);

            if (RotationGameOver >= -70)
            {
                transform.Rotate(-1f, 0f, 0f, Space.Self);
                RotationGameOver--;
            }
        }
        // This comes after the earlier smoke writes, so DamageParticle alone decides the smoke
        // state for the frame.
        if (Globals.DamageParticle)
        {
            smoke.particleEmitter.emit = true;
        }
        else
        {
            smoke.particleEmitter.emit = false;
        }
        // The test is exact equality, so Finish is set only while the count is 26.
        if (Globals.EnemiesDestroyed == 26)
        {
            Globals.Finish = true;
        }
    }
    void controls()
    {
        if (Globals.AtackOn)
        {
            if (Globals.enemy.transform.position.x <= transform.position.x + 10 && Globals.enemy.transform.position.x >= transform.position.x - 10 && Globals.enemy.transform.position.z <= transform.position.z + 10 && Globals.enemy.transform.position.z >= transform.position.z - 10)
            {
                // Setting the move target to the current position halts movement while the target
                // is in range.
                mousePos = transform.position;
                if (!Look)
                {
                    transform.LookAt(Globals.enemy);
                    Look = true;
                }
                // Same turn as the enemies: 16 frames of 5 degrees, each pushing the first shot to
                // 0.6 s after turning ends.
                if (Rotation <= 45)
                {
                    transform.Rotate(0f, 5f, 0f);
                    Rotation += 3;
                    AtkSpeedTime = Time.time + .6f;
                }
                if (AtkSpeedTime <= Time.time)
                {
                    shoot.Play();
                    AtkSpeedTime = Time.time + (2 - Globals.AtkSpd * 0.08f);
                    ShootParticle.particleEmitter.emit = true;
                    // The enemy whose name matches Globals.enemyName copies EnemyHP into its own
                    // HP in its next Update.
                    Globals.EnemyHP -= Globals.AtkPow;
                    Globals.enemy.animation.Play("Damage");

                }
                else
                {
                    ShootParticle.particleEmitter.emit = false;
                }
            }
            else
            {
				// Out of range, the boat does not steer toward the target by itself; it only
				// follows clicks. Clicks are ignored when ActControls is off or Pointer is 2.
				if(Globals.ActControls && Globals.Pointer!=2){
                // Only clicks inside the 600 by 450 pixel area from the bottom-left screen corner
                // count.
                if (Input.mousePosition.x >= 0 && Input.mousePosition.x <= 600 && Input.mousePosition.y >= 0 && Input.mousePosition.y <= 450)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
						// Screen y is flipped and the depth grows with cursor height; y = 400
						// gives a depth of 100.
						mousePos = MainCam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Screen.height-Input.mousePosition.y, Input.mousePosition.y * 0.25f));
                        BoatPosZ = mousePos.z;
                        MouseClick.transform.position = new Vector3(mousePos.x, -23f, BoatPosZ);

                        if (!MouseClick.animation.isPlaying)
                        {
                            MouseClick.animation.Play("MainAnimation");
                        }

                        transform.LookAt(MouseClick);
                        // Keeping only the y and w components drops the tilt that LookAt adds
                        // toward the low marker, so the boat stays level.
                        BoatRotation = new Quaternion(0f, transform.rotation.y, 0f, transform.rotation.w);
                        transform.rotation = BoatRotation;

                        Rotation = 0;
                        Look = false;
                    }
                }
				}
            }
        }
        else
        {
			// Same click handling as above, used when no target is selected.
			if(Globals.ActControls && Globals.Pointer!=2){
            if (Input.mousePosition.x >= 0 && Input.mousePosition.x <= 600 && Input.mousePosition.y >= 0 && Input.mousePosition.y <= 450)
            {
                if (Input.GetMouseButtonDown(0))
                {
					mousePos = MainCam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Screen.height-Input.mousePosition.y, Input.mousePosition.y * 0.25f));
                    BoatPosZ = mousePos.z;
                    MouseClick.transform.position = new Vector3(mousePos.x, -23f, BoatPosZ);

                    if (!MouseClick.animation.isPlaying)
                    {
                        MouseClick.animation.Play("MainAnimation");
                    }

                    transform.LookAt(MouseClick);
                    BoatRotation = new Quaternion(0f, transform.rotation.y, 0f, transform.rotation.w);
                    transform.rotation = BoatRotation;

                    Rotation = 0;
                    Look = false;
                }
            }
			}
        }
        // Once its animation ends, the click marker is hidden at y = -50 under the target point.
        if (!MouseClick.animation.isPlaying)
        {
            MouseClick.transform.position = new Vector3(mousePos.x, -50f, BoatPosZ);
        }
        camMov.transform.position = new Vector3(transform.position.x + 1.1f, 9.250671f, transform.position.z - 45f);
        // Drives forward along its facing, so it relies on the LookAt done at click time. At Spd 1
        // it moves 1.5 units per second until it is within 0.2 on both x and z.
        if (transform.position.x >= mousePos.x + 0.2 || transform.position.x <= mousePos.x - 0.2 || transform.position.z >= mousePos.z + 0.2 || transform.position.z <= mousePos.z - 0.2)
        {
            transform.Translate(Vector3.forward * (Time.deltaTime * (Globals.Spd * 0.5f + 1)));
            MoveParticles.particleEmitter.emit = true;
        }
        else
        {
            MoveParticles.particleEmitter.emit = false;
        }
        // Both flags together pin the move target to the current spot, which stops the boat.
        if (Globals.ClosePort && Globals.port)
        {
            mousePos = transform.position;
        }
    }
    void OnGUI()
    {

    }
}
