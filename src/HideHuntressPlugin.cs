/*
 * At startup, adds a component to the Huntress body prefab so every Huntress body spawned from it
 * carries one. The component fills in any missing references to its body, inventory and
 * HuntressTracker. It then watches inventory changes and turns the tracker off while both the
 * lunar primary and lunar secondary replacement items are held.
 */
using UnityEngine;
using R2API;
using R2API.Utils;
using RoR2;
using BepInEx;

namespace HideHuntressTracker
{
    [BepInDependency("com.bepis.r2api", "3.0.71")]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.DifferentModVersionsAreOk)]
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    public class HideHuntressPlugin : BaseUnityPlugin
    {
        public const string PluginGUID = "com.TelroTro.HideHuntressTracker";
        public const string PluginName = "HideHuntressTracker";
        public const string PluginVersion = "1.0.1";

        public void Start()
        {
            GameObject huntressBodyPrefab = RoR2.RoR2Content.Survivors.Huntress.bodyPrefab;
            // References set here are only defaults; the component's Start looks up any that are
            // missing.
            HideHuntressTrackerComp hideHuntressTrackerComp = huntressBodyPrefab.AddComponent<HideHuntressTrackerComp>();
            hideHuntressTrackerComp.characterBody = huntressBodyPrefab.GetComponent<CharacterBody>();
            hideHuntressTrackerComp.inventory = huntressBodyPrefab.GetComponent<CharacterBody>().inventory;
            hideHuntressTrackerComp.huntressTracker = huntressBodyPrefab.GetComponent<HuntressTracker>();
        }

        public class HideHuntressTrackerComp : MonoBehaviour
        {
            public CharacterBody characterBody;
            public Inventory inventory;
            public HuntressTracker huntressTracker;

            public void Start()
            {
                if (!characterBody)
                {
                    characterBody = gameObject.GetComponent<CharacterBody>();
                }
                if (!inventory)
                {
                    // Requires characterBody to have been found; otherwise this line throws.
                    inventory = characterBody.inventory;
                }
                if (!huntressTracker)
                {
                    huntressTracker = gameObject.GetComponent<HuntressTracker>();
                }
                // Paired with the unsubscribe in OnDestroy so a destroyed body leaves no handler
                // on the inventory.
                inventory.onInventoryChanged += Inventory_onInventoryChanged;
                // Applies the rule at once, so items held before subscribing take effect.
                Inventory_onInventoryChanged();
            }

            private void OnDestroy()
            {
                inventory.onInventoryChanged -= Inventory_onInventoryChanged;
            }

            private void Inventory_onInventoryChanged()
            {
                int lunarPrimary = inventory.GetItemCount(RoR2.RoR2Content.Items.LunarPrimaryReplacement);
                int lunarSecondary = inventory.GetItemCount(RoR2.RoR2Content.Items.LunarSecondaryReplacement);
                if (huntressTracker)
                {
                    // Counts of 1 and 0 leave the tracker enabled; counts of 1 and 2 disable it.
                    huntressTracker.enabled = !(lunarPrimary > 0 && lunarSecondary > 0);
                }
            }
        }
    }
}
