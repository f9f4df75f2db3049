/*
 * Holds game state as static fields shared by the player boat, the enemies and other scripts:
 * upgrades, gold, health, kill count, input flags and the selected enemy. Restart puts most of it
 * back and reloads level 0.
 */
using UnityEngine;

namespace GlobalsU
{
    public class Globals : MonoBehaviour
    {
        /// <summary>
        /// Static initializers run in textual order, so CurrHP starts at HPTotal's 30.
        /// </summary>
        public static int
            HPTotal = 30, CurrHP = HPTotal,
            AtkPow = 1, AtkSpd = 1, Spd = 1, Gold = 100,
            PickedGold, Pointer = 1, EnemyHP = 0, EnemiesDestroyed = 0;
        public static bool
            ActControls = true,
            PickedObject = false,
            Buy = false,
            ClosePort = false,
            AtackOn = false,
            gameOver = false,
            DamageParticle = false,
            Finish = false,
            pick = false,
            port = false;
        public static Transform enemy, player;
		public static string enemyName;

        void Start()
        {

        }

        void Update()
        {
        }
        /// <summary>
        /// Resets upgrades, gold, flags and the selected enemy to their starting values; CurrHP is
        /// set after HPTotal so it picks up the reset total.
        /// </summary>
        public static void Restart()
        {
            // DamageParticle, pick, port, PickedGold and Pointer keep their current values.
            Globals.HPTotal = 30;
            Globals.AtkPow = 1;
            Globals.AtkSpd = 1;
            Globals.Spd = 1;
            Globals.Gold = 100;
            Globals.ActControls = true;
            Globals.PickedObject = false;
            Globals.Buy = false;
            Globals.ClosePort = false;
            Globals.AtackOn = false;
            Globals.gameOver = false;
            Globals.Finish = false;
            Globals.CurrHP = Globals.HPTotal;
            Globals.EnemiesDestroyed = 0;
            Globals.EnemyHP = 0;
            Globals.enemyName = null;
            // Static fields survive the scene load, so the reloaded scene sees these values.
            Application.LoadLevel(0);
        }
    }
}
