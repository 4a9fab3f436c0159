/*
 * Checks that the Huntress tracker is disabled when both lunar replacements are held as the
 * component starts, and enabled again after one of them is removed.
 */
using HideHuntressTracker;
using RoR2;
using UnityEngine;
using Xunit;

public class HideHuntressPluginTests
{
    [Fact]
    public void TrackerIsHiddenOnlyWhileBothReplacementsAreHeld()
    {
        new GameObject().AddComponent<HideHuntressPlugin>().Start();
        GameObject huntress = RoR2Content.Survivors.Huntress.bodyPrefab;
        Inventory inventory = huntress.AddComponent<Inventory>();
        huntress.GetComponent<CharacterBody>().inventory = inventory;
        HuntressTracker tracker = huntress.GetComponent<HuntressTracker>();
        inventory.GiveItem(RoR2Content.Items.LunarPrimaryReplacement);
        inventory.GiveItem(RoR2Content.Items.LunarSecondaryReplacement);
        // Both items are given before Start, so the hidden state depends on what Start sees in the
        // inventory.
        huntress.GetComponent<HideHuntressPlugin.HideHuntressTrackerComp>().Start();
        Assert.False(tracker.enabled);
        // The count drops to zero here, and onInventoryChanged fires.
        inventory.RemoveItem(RoR2Content.Items.LunarPrimaryReplacement);
        Assert.True(tracker.enabled);
    }
}
