// Plain stand-ins for Unity, BepInEx, HarmonyX (on Lib.Harmony), Valheim and EpicLoot.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Minimal imitations of engine, loader, Harmony, game and loot types, with effects kept in a
    /// static per-item dictionary.
    /// </summary>
    public class MonoBehaviour { }
}

namespace BepInEx
{
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }

    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency = 1
        }

        public BepInDependency(string guid, DependencyFlags flags) { }
    }
}

namespace HarmonyLib
{
    public static class HarmonyX
    {
        extension(Harmony)
        {
            public static Harmony CreateAndPatchAll(Assembly assembly, string harmonyInstanceId)
            {
                Harmony harmony = new(harmonyInstanceId);
                harmony.PatchAll(assembly);
                return harmony;
            }
        }
    }
}

namespace EpicLoot
{
    public static class MagicEffectType
    {
        public const string Indestructible = "Indestructible";
    }

    public record MagicItemEffect(string EffectType, float Value);

    public static class ItemDataExtensions
    {
        public static readonly Dictionary<ItemDrop.ItemData, List<MagicItemEffect>> Effects = new();

        public static bool HasMagicEffect(this ItemDrop.ItemData item, string effectType) => Effects.TryGetValue(item, out List<MagicItemEffect> effects) && effects.Exists(effect => effect.EffectType == effectType);
    }
}

public class ItemDrop
{
    public class ItemData
    {
        public SharedData m_shared;

        public class SharedData
        {
            public bool m_useDurability;
        }
    }
}

public class Inventory
{
    /// <summary>
    /// Stores nothing and returns true, unlike Valheim, which places the item.
    /// </summary>
    public bool AddItem(ItemDrop.ItemData item, int amount, int x, int y)
    {
        return true;
    }
}
