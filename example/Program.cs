/*
 * Starts the plugin, gives the static Huntress body prefab an Inventory linked to its
 * CharacterBody, and starts the hiding component. Then it applies each argument as an item change
 * and prints whether the HuntressTracker is enabled.
 */
#:project ../src/HideHuntressTracker.csproj
// Plays the host's part: it loads the plugin, spawns the Huntress and gives or takes items.
using HideHuntressTracker;
using RoR2;
using UnityEngine;

new GameObject().AddComponent<HideHuntressPlugin>().Start();
GameObject huntress = RoR2Content.Survivors.Huntress.bodyPrefab;
Inventory inventory = huntress.AddComponent<Inventory>();
huntress.GetComponent<CharacterBody>().inventory = inventory;
huntress.GetComponent<HideHuntressPlugin.HideHuntressTrackerComp>().Start();
foreach (string argument in args)
{
    // The argument, without its leading '-', names a static field of RoR2Content.Items. For
    // example, "-LunarPrimaryReplacement" removes one of that item. An unknown name gives a
    // NullReferenceException.
    ItemDef item = (ItemDef)typeof(RoR2Content.Items).GetField(argument.TrimStart('-'))!.GetValue(null)!;
    if (argument.StartsWith("-"))
    {
        inventory.RemoveItem(item);
    }
    else
    {
        inventory.GiveItem(item);
    }
    System.Console.WriteLine(argument + ": " + (huntress.GetComponent<HuntressTracker>().enabled ? "shown" : "hidden"));
}
