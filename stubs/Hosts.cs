// Plain stand-ins for the Unity engine, the game's RoR2 classes, BepInEx and R2API, which can't be had here.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;
        /// <summary>
        /// This is a plain field here. In Unity, enabled is a property, and changing it calls
        /// OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;

        public static implicit operator bool(MonoBehaviour component)
        {
            // This only checks for null. Unity's bool conversion also gives false for a destroyed
            // object.
            return !(component is null);
        }
    }

    public class GameObject
    {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            // Unlike Unity, this AddComponent runs none of the component's Awake, OnEnable or
            // Start.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return components.Find(component => component is T) as T;
        }
    }
}

namespace RoR2
{
    public class ItemDef
    {
    }

    public class SurvivorDef
    {
        public GameObject bodyPrefab;
    }

    public class CharacterBody : MonoBehaviour
    {
        public Inventory inventory;
    }

    public class HuntressTracker : MonoBehaviour
    {
    }

    public class Inventory : MonoBehaviour
    {
        private readonly Dictionary<ItemDef, int> itemCounts = new Dictionary<ItemDef, int>();

        public event Action onInventoryChanged;

        public int GetItemCount(ItemDef itemDef)
        {
            itemCounts.TryGetValue(itemDef, out int count);
            return count;
        }

        public void GiveItem(ItemDef itemDef, int count = 1)
        {
            itemCounts[itemDef] = Math.Max(0, GetItemCount(itemDef) + count);
            onInventoryChanged?.Invoke();
        }

        public void RemoveItem(ItemDef itemDef)
        {
            GiveItem(itemDef, -1);
        }
    }

    public static class RoR2Content
    {
        public static class Items
        {
            public static ItemDef LunarPrimaryReplacement = new ItemDef();
            public static ItemDef LunarSecondaryReplacement = new ItemDef();
        }

        public static class Survivors
        {
            public static SurvivorDef Huntress = new SurvivorDef { bodyPrefab = new GameObject() };

            static Survivors()
            {
                Huntress.bodyPrefab.AddComponent<CharacterBody>();
                Huntress.bodyPrefab.AddComponent<HuntressTracker>();
            }
        }
    }
}

namespace BepInEx
{
    public class BaseUnityPlugin : MonoBehaviour
    {
    }

    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BepInDependency : Attribute
    {
        public BepInDependency(string guid, string minimumVersion)
        {
        }
    }
}

namespace R2API.Utils
{
    public enum CompatibilityLevel
    {
        EveryoneMustHaveMod
    }

    public enum VersionStrictness
    {
        DifferentModVersionsAreOk
    }

    public class NetworkCompatibility : Attribute
    {
        public NetworkCompatibility(CompatibilityLevel compatibility, VersionStrictness versionStrictness)
        {
        }
    }
}
