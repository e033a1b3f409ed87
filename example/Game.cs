#:project ../src/JaketProtector.csproj
// Does BepInEx's and the game's part: loads the plugin, throws coins, runs frames.
using System.Reflection;
using UnityEngine;

var plugin = new JaketProtector.JaketProtector();
plugin.Awake();
var update = typeof(JaketProtector.JaketProtector).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);
foreach (var count in args)
{
    for (int i = 0; i < int.Parse(count); i++)
    {
        new GameObject { tag = "Coin" };
    }
    update!.Invoke(plugin, null);
    Console.WriteLine("Coins left: " + GameObject.FindGameObjectsWithTag("Coin").Length);
}
