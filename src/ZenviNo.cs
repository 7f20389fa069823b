/*
 * Declares a BepInEx plugin that needs Jotunn loaded first and applies its Harmony patches at
 * startup.
 */
using BepInEx;
using HarmonyLib;
using JetBrains.Annotations;
using System.Reflection;
using UnityEngine;

namespace ZenviNo
{
    [BepInDependency("com.jotunn.jotunn", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    public class ZenviNo : BaseUnityPlugin
    {
        public const string PluginGUID = "dalmelor.ZenviNo";
        public const string PluginName = "ZenviNo";
        public const string PluginVersion = "0.0.1";
        private Harmony _harmony;

        [UsedImplicitly]
        private void Awake()
        {
            // Patches every Harmony-annotated class in this assembly, using the plugin GUID as the
            // Harmony id.
            this._harmony = Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), PluginGUID);
        }
    }
}
