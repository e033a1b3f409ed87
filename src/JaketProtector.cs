/*
 * A BepInEx plugin that checks every frame, while a Configgy toggle is on, how many objects are
 * tagged "Coin", logs that count, and destroys all of them once it exceeds a configurable limit.
 * Awake builds the config that exposes the toggle and limit fields read by Update.
 */
using System.Collections.Generic;
using BepInEx;
using Configgy;
using UnityEngine;

namespace JaketProtector
{
    [BepInPlugin("Normerex.JaketProtector", "JaketProtector", "1.1.0")]
    [BepInDependency("Hydraxous.ULTRAKILL.Configgy", BepInDependency.DependencyFlags.HardDependency)]
    public class JaketProtector : BaseUnityPlugin
    {
        private List<GameObject> Coins = new List<GameObject>();
        public static ConfigBuilder ConfigBuilder { get; private set; }

        public void Awake()
        {
            // The ID and name match the BepInPlugin attribute above.
            ConfigBuilder = new ConfigBuilder("Normerex.JaketProtector", "JaketProtector");
            ConfigBuilder.Build();
        }

        private void Update()
        {
            if (PreventUltracoinUsers.Value)
            {
                GameObject[] CoinGameObjects = GameObject.FindGameObjectsWithTag("Coin");
                Logger.LogInfo(CoinGameObjects.Length);
                // Comparison is against a float limit, so a fractional limit such as 49.5 triggers
                // at 50 coins; a limit below 0 clears coins every frame, even when none
                // exist.
                if (CoinGameObjects.Length > CoinsLimit.Value)
                {
                    // Every coin is removed, not only the excess: with a limit of 50, a 51st coin
                    // clears all 51.
                    foreach (var gameObject in CoinGameObjects)
                    {
                        Destroy(gameObject);
                        // The array is a snapshot, so this logs the same length each iteration.
                        Logger.LogInfo(CoinGameObjects.Length);
                    }
                }
            }
        }

        [Configgable("","PreventUltracoinUsers",0,"Turns on Jaket Protector")]
        private static ConfigToggle PreventUltracoinUsers = new ConfigToggle(true);
        
        [Configgable("","CoinsLimit",0,"Max amount of coins allowed at 1 time")]
        private static ConfigInputField<float> CoinsLimit = new ConfigInputField<float>(50);
        
    }
}
