using System;
using BepInEx;
using UnityEngine;
using HarmonyLib;
using ServerSync;

namespace Warfare
{
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    [BepInDependency("org.bepinex.plugins.jewelcrafting", BepInDependency.DependencyFlags.SoftDependency)]
    public partial class WarfarePlugin : BaseUnityPlugin
    {
		internal const string ModName = "Warfare";
        internal const string ModVersion = "1.9.4";
        internal const string Author = "Tellarix";
        /// <summary>
        /// Changing the author or mod name changes this GUID and the plugin's identity.
        /// </summary>
        private const string ModGUID = Author + "." + ModName;

        public static CraftingStation FletcherStation;
        
        public Texture2D tex;
        private Sprite mySprite;
        private SpriteRenderer sr;
        private DateTime _lastReloadTime;
        /// <summary>
        /// In DateTime ticks of 100 ns, so 10,000,000 ticks is one second between config reloads.
        /// </summary>
        private const long RELOAD_DELAY = 10000000;
    }
}
