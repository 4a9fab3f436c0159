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
        huntress.GetComponent<HideHuntressPlugin.HideHuntressTrackerComp>().Start();
        HuntressTracker tracker = huntress.GetComponent<HuntressTracker>();
        inventory.GiveItem(RoR2Content.Items.LunarPrimaryReplacement);
        Assert.True(tracker.enabled);
        inventory.GiveItem(RoR2Content.Items.LunarSecondaryReplacement);
        Assert.False(tracker.enabled);
        inventory.RemoveItem(RoR2Content.Items.LunarPrimaryReplacement);
        Assert.True(tracker.enabled);
    }
}
