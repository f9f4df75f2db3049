/*
 * Drives one enemy boat from Update. It stays at its spawn point, chases the player inside a
 * 20-unit square around itself, and fires inside a 10-unit square, draining the shared
 * Globals.CurrHP. While it is the selected target, its currentHP is copied every frame from
 * Globals.EnemyHP, which the player's boat lowers; OnMouseDown makes it that target. At zero HP it
 * sinks, pays its gold once and destroys itself and its marker.
 */
using UnityEngine;

using GlobalsU;

public class EnemyIA : MonoBehaviour
{
    
    public int HP, Power, AtkSpeed, Speed, GoldValue;
    private int
        currentHP,
        Rotation,
        RotationGameOver;
    private bool Look;
    private float
            AtkSpeedTime,
            smokeTime,
            AtkPosTime;

    public Transform Player;
    public AudioSource shoot, sound;
    Vector3 OriginalPos;
    public GameObject MoveParticle, ShootParticle, smoke;

    public GUIStyle StyleOne;
    private bool ShowStats;
    public Texture2D backEnemy;

    private GameObject Marker;

    void Start()
    {
        animation["Stand"].speed = 0.2f;
        animation["Damage"].speed = 0.3f;
        currentHP = HP;
        OriginalPos = transform.position;

        // A red sphere on layer 8 is created for each enemy and kept at height 150 above it; it is
        // destroyed together with the enemy.
        Marker = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        Marker.layer = 8;
        Marker.transform.localScale = new Vector3(15f, 15f, 15f);
        Marker.renderer.material.color = Color.red;
    }

    void Update()
    {

        Marker.transform.position = new Vector3(transform.position.x, 150f, transform.position.z);

        if(!Globals.gameOver && currentHP>0){

            // Range tests are axis-aligned squares on x and z, not distances: a player 15 units
            // off on both axes still counts as inside 20.
            if (Player.position.x <= transform.position.x + 20 && Player.position.x >= transform.position.x - 20 && Player.position.z <= transform.position.z + 20 && Player.position.z >= transform.position.z - 20)
            {
                if (Player.position.x <= transform.position.x + 10 && Player.position.x >= transform.position.x - 10 && Player.position.z <= transform.position.z + 10 && Player.position.z >= transform.position.z - 10)
                {
                    // AtkPosTime is set 0.5 s ahead on every chasing frame, so attacking starts
                    // only 0.5 s after chasing stops.
                    if (AtkPosTime <= Time.time)
                    {
                        if (!Look)
                        {
                            transform.LookAt(Player);
                            Look = true;
                        }
                        // Rotation climbs 0, 3, …, 45, so the boat turns 5 degrees on 16 frames
                        // (80 degrees). Each of those frames pushes the first shot to 0.6 s after
                        // turning ends.
                        if (Rotation <= 45)
                        {
							transform.Rotate(0f,5f,0f);
							Rotation += 3;
							AtkSpeedTime = Time.time + .6f;
						}
						if (AtkSpeedTime <= Time.time) 
						{
							shoot.Play ();
							Globals.CurrHP -= Power;
							if (Globals.CurrHP <= 0) 
							{
								Globals.gameOver = true;
							}
							// The cooldown shrinks with AtkSpeed: AtkSpeed 5 gives 2 - 0.4 = 1.6 s
							// between shots.
							AtkSpeedTime = Time.time + (2 - AtkSpeed * 0.08f);
							ShootParticle.particleEmitter.emit = true;
							if(MoveParticle.particleEmitter.emit){
								MoveParticle.particleEmitter.emit=false;
							}
							Player.animation.Play("Damage");
							Globals.DamageParticle = true;
                        }
                        else if (AtkSpeedTime >= Time.time - 0.2)
                        {
                            Globals.DamageParticle = false;
                            ShootParticle.particleEmitter.emit = false;
                        }
                    }
                }
                else
                {
                    transform.LookAt(Player);
                    // Moves forward along its facing at Speed*0.5+1 units per second; Speed 4
                    // gives 3. Resetting Look and Rotation makes the next attack re-aim and turn
                    // again.
                    transform.Translate(Vector3.forward * (Time.deltaTime * (Speed * 0.5f + 1)), Space.Self);
                    Look = false;
                    Rotation = 0;
                    AtkPosTime = Time.time + 0.5f;
                    
                    if (!MoveParticle.particleEmitter.emit)
                    {
                        MoveParticle.particleEmitter.emit = true;
                    }
                }
            }
            else
            {
                // Walks home until it is within 0.5 units of the spawn point on both x and z.
                if (transform.position.x >= OriginalPos.x + 0.5f || transform.position.x <= OriginalPos.x - 0.5f || transform.position.z >= OriginalPos.z + 0.5f || transform.position.z <= OriginalPos.z - 0.5f)
                {
                    transform.LookAt(OriginalPos);
                    transform.Translate(Vector3.forward * (Time.deltaTime * (Speed * 0.5f + 1)), Space.Self);
                    if (!MoveParticle.particleEmitter.emit)
                    {
                        MoveParticle.particleEmitter.emit = true;
                    }
                }
                else
                {
                    if (MoveParticle.particleEmitter.emit)
                    {
                        MoveParticle.particleEmitter.emit = false;
                    }
                }
            }
        }
        if (currentHP <= 0)
        {
            // Sinks 2 units per second until below y = -32, then removes itself. Meanwhile it
            // tilts 1 degree per frame for 71 frames, while RotationGameOver goes from 0 down to
            // -71.
            if (transform.position.y >= -32)
            {
                transform.Translate(Vector3.down * (Time.deltaTime * 2), Space.World);
            }
            else
            {
                Destroy(Marker);
                Destroy(gameObject);
            }
            if (RotationGameOver >= -70)
            {
                transform.Rotate(-1f, 0f, 0f, Space.Self);
                RotationGameOver--;
            }
            // GoldValue is zeroed after payout, so the reward, kill count and end of the attack
            // apply once even though this block runs every frame while sinking.
            if (GoldValue != 0)
            {
                Globals.EnemiesDestroyed++;
                Globals.PickedGold = GoldValue;
                Globals.Gold += GoldValue;
                Globals.PickedObject = true;
                GoldValue = 0;
                sound.Play();
                Globals.AtackOn = false;
            }
            smoke.particleEmitter.emit = false;
            ShootParticle.particleEmitter.emit = false;
        }
        // Runs after the death check, so HP lowered to zero here is acted on in the next frame.
        if (gameObject.name == Globals.enemyName)
        {
            currentHP = Globals.EnemyHP;
        }

        if (smokeTime <= Time.time)
        {
            if (animation.IsPlaying("Damage"))
            {
                smoke.particleEmitter.emit = true;
                // Smoke bursts while the Damage animation plays, spaced by the player's shot
                // cooldown taken from Globals.AtkSpd.
                smokeTime = Time.time + (2 - Globals.AtkSpd * 0.08f);
            }
        }
        else
        {
            smoke.particleEmitter.emit = false;
        }
    }

    void OnMouseDown()
    {
        // Only a living enemy can be selected; its HP is handed to Globals.EnemyHP so the player's
        // shots lower it.
        if (currentHP > 0)
        {
            Globals.AtackOn = true;
            Globals.enemy = transform;
            Globals.EnemyHP = currentHP;
            Globals.enemyName = gameObject.name;
            Globals.port = false;
        }
    }
    void OnMouseOver()
    {
        Globals.Pointer = 5;
        ShowStats = true;
    }
    void OnMouseExit()
    {
        ShowStats = false;
    }
    void OnGUI()
    {
        if (ShowStats)
        {
            GUI.DrawTexture(new Rect(246f, 373f, 121f, 77f), backEnemy);
            GUI.Label(new Rect(270f, 350f, 100f, 80f), "Enemy", StyleOne);
            GUI.Label(new Rect(280f, 380f, 100f, 60f), currentHP + "/" + HP, StyleOne);
        }
    }
}
