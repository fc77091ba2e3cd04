// Awake names the status effects as StatusEffects.<Name>; a using of Warfare_StatusEffects does
// not bring in its nested namespace, so the alias does.
global using StatusEffects = Warfare_StatusEffects.StatusEffects;
using System;
using System.Collections.Generic;
using System.IO;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using ItemManager;
using SkillManager;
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
        /// In DateTime ticks: one second between config reloads.
        /// </summary>
        private const long RELOAD_DELAY = TimeSpan.TicksPerSecond;

        /// <summary>
        /// The name of the mod's asset bundle, an embedded resource of the mod.
        /// </summary>
        private const string packageName = "warfare";
        /// <summary>
        /// Meads per batch of a fermenters pair, and of a fermentersless pair.
        /// </summary>
        private const int FERMENTER_PRODUCED_ITEMS = 6;
        private const int FERMENTERLESS_PRODUCED_ITEMS = 3;
        /// <summary>
        /// Degrees per second a flying throwing axe turns about its axis.
        /// </summary>
        private const float PROJECTILE_SPIN_SPEED = 720f;

        private ManualLogSource WarfareLogger => Logger;
        private readonly Harmony _harmony = new(ModGUID);

        public static readonly ConfigSync ConfigSync = new(ModGUID);
        private static ConfigEntry<Toggle> _serverConfigLocked;
        private FileSystemWatcher _configWatcher;
        private readonly object _reloadLock = new();

        /// <summary>
        /// Base and mead prefabs, base first.
        /// </summary>
        public static readonly Dictionary<GameObject, GameObject> fermenters = new();
        public static readonly Dictionary<GameObject, GameObject> fermentersless = new();

        /// <summary>
        /// Throwing-axe projectile prefabs, by the local axis they spin about in flight.
        /// </summary>
        public static readonly List<GameObject> projectilePrefabsX = new();
        public static readonly List<GameObject> projectilePrefabsY = new();
        public static readonly List<GameObject> projectilePrefabsZ = new();

        public enum Toggle
        {
            On = 1,
            Off = 0
        }

        private ConfigEntry<T> config<T>(string group, string name, T value, string description, bool synchronizedSetting = true)
        {
            ConfigEntry<T> configEntry = Config.Bind(group, name, value, new ConfigDescription(description));
            SyncedConfigEntry<T> syncedConfigEntry = ConfigSync.AddConfigEntry(configEntry);
            syncedConfigEntry.SynchronizedConfig = synchronizedSetting;
            return configEntry;
        }

        private void Start()
        {
            _configWatcher = new FileSystemWatcher(Path.GetDirectoryName(Config.ConfigFilePath), Path.GetFileName(Config.ConfigFilePath));
            _configWatcher.Changed += ReadConfigValues;
            _configWatcher.Created += ReadConfigValues;
            _configWatcher.Renamed += ReadConfigValues;
            _configWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// The watcher raises its events on other threads, often several for one save; the lock
        /// and the delay keep it to one reload.
        /// </summary>
        private void ReadConfigValues(object sender, FileSystemEventArgs e)
        {
            lock (_reloadLock)
            {
                DateTime now = DateTime.Now;
                if (now.Ticks - _lastReloadTime.Ticks < RELOAD_DELAY) return;
                _lastReloadTime = now;
                WarfareLogger.LogInfo("Reloading the configuration file");
                Config.Reload();
            }
        }

        private static Item AddThrowingAxe(string bundle, string prefab)
        {
            Item item = new Item(bundle, prefab);
            // The axe is its own ammunition: each throw takes one from the stack.
            item.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_attack.m_consumeItem = true;
            return item;
        }

        private static void AttachWeaponToSkill(Item item, string skillName)
        {
            item.Prefab.GetComponent<ItemDrop>().m_itemData.m_shared.m_skillType = Skill.fromName(skillName);
        }

        [HarmonyPatch(typeof(Fermenter), nameof(Fermenter.Awake))]
        private static class Fermenter_Awake_Patch
        {
            private static void Postfix(Fermenter __instance)
            {
                AddConversions(__instance, fermenters, FERMENTER_PRODUCED_ITEMS);
                AddConversions(__instance, fermentersless, FERMENTERLESS_PRODUCED_ITEMS);
            }

            private static void AddConversions(Fermenter fermenter, Dictionary<GameObject, GameObject> pairs, int producedItems)
            {
                foreach (KeyValuePair<GameObject, GameObject> pair in pairs)
                {
                    if (fermenter.GetItemConversion(pair.Key.name) != null) continue;
                    fermenter.m_conversion.Add(new Fermenter.ItemConversion
                    {
                        m_from = pair.Key.GetComponent<ItemDrop>(),
                        m_to = pair.Value.GetComponent<ItemDrop>(),
                        m_producedItems = producedItems
                    });
                }
            }
        }

        [HarmonyPatch(typeof(Projectile), nameof(Projectile.FixedUpdate))]
        private static class Projectile_FixedUpdate_Patch
        {
            private static void Postfix(Projectile __instance)
            {
                if (__instance.m_didHit) return;
                // A spawned projectile is named after its prefab with "(Clone)" added.
                string prefabName = __instance.gameObject.name.Replace("(Clone)", "");
                float angle = PROJECTILE_SPIN_SPEED * Time.fixedDeltaTime;
                if (projectilePrefabsX.Exists(p => p.name == prefabName)) __instance.transform.Rotate(Vector3.right * angle);
                else if (projectilePrefabsY.Exists(p => p.name == prefabName)) __instance.transform.Rotate(Vector3.up * angle);
                else if (projectilePrefabsZ.Exists(p => p.name == prefabName)) __instance.transform.Rotate(Vector3.forward * angle);
            }
        }
    }
}
