/*
 * Makes items with the Indestructible magic effect ignore durability as they are added to an
 * inventory. A Harmony prefix on one Inventory.AddItem overload passes each item to
 * MakeItemIndestructible, which gives the item its own shallow copy of its shared data and turns
 * durability off on that copy.
 */
using EpicLoot;
using HarmonyLib;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using JetBrains.Annotations;

namespace EpicLoot
{
    [HarmonyPatch(typeof(Indestructible))]
    public static class Indestructible
    {
        // Clone the sharedData
        private static ItemDrop.ItemData.SharedData Clone(this ItemDrop.ItemData.SharedData sharedData) => (ItemDrop.ItemData.SharedData) memberwiseCloner.Invoke(sharedData, new object[0]);
        /// <summary>
        /// MemberwiseClone is protected on object, so it is called through reflection; the copy is
        /// shallow, so its reference fields still point at the original's objects.
        /// </summary>
        private static readonly MethodInfo memberwiseCloner = AccessTools.DeclaredMethod(typeof(object), "MemberwiseClone");

        [HarmonyPatch(typeof(Inventory), nameof(Inventory.AddItem), new[] { typeof(ItemDrop.ItemData), typeof(int), typeof(int), typeof(int) })]
        public static class Indestructible_Inventory_AddItem_Patch
        {
            [UsedImplicitly]
            public static void Prefix(Inventory __instance, ref ItemDrop.ItemData item)
            {
                // Runs before every call of the four-argument AddItem overload; only the item's
                // fields change, not the reference.
                MakeItemIndestructible(item);
            }
        }

        public static bool MakeItemIndestructible(ItemDrop.ItemData item)
        {
            if (item.HasMagicEffect(MagicEffectType.Indestructible))
            {
                List<MagicItemEffect> indestructibleEffects = new () {};
                
                // Copying first keeps the durability change off the shared object the item pointed
                // at before, which other items may also use.
                item.m_shared = Clone(item.m_shared);
                item.m_shared.m_useDurability = false;
                indestructibleEffects.Remove(new (MagicEffectType.Indestructible, 0));
                return true;
            }
            return false;
        } 
    }
}
