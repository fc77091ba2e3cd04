// Replacement of the ItemManager helper library: asset bundles and prefabs made known to the game
// (PrefabManager), and items with their recipes, upgrade costs and creature drops (Item), with the
// recipe configurable in the plug-in's config file. Only the members the mod calls; written from
// the calls in WarfarePlugin.Awake.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace ItemManager
{
    /// <summary>The vanilla crafting stations, each named after its prefab in the game.</summary>
    public enum CraftingTable
    {
        Workbench,
        Forge,
        BlackForge,
        Cauldron,
        MageTable,
        MeadCauldron
    }

    [Flags]
    public enum Configurability
    {
        Disabled = 0,
        Recipe = 1
    }

    public static class PrefabManager
    {
        internal static readonly ManualLogSource Log = new("ItemManager");
        private static readonly Dictionary<string, AssetBundle> Bundles = new();
        private static readonly List<GameObject> ScenePrefabs = new();
        private static readonly List<GameObject> ObjectDbPrefabs = new();

        /// <summary>Loads, once per name, the embedded resource ".folderName.assetBundleFileName" of the mod.</summary>
        public static AssetBundle RegisterAssetBundle(string assetBundleFileName, string folderName = "assets")
        {
            string suffix = "." + folderName + "." + assetBundleFileName;
            if (Bundles.TryGetValue(suffix, out var bundle)) return bundle;
            var assembly = typeof(PrefabManager).Assembly;
            string resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(suffix))
                ?? throw new InvalidOperationException($"The mod embeds no asset bundle named {suffix}");
            using var stream = assembly.GetManifestResourceStream(resource);
            return Bundles[suffix] = AssetBundle.LoadFromStream(stream);
        }

        public static GameObject RegisterPrefab(string assetBundleFileName, string prefabName, bool addToObjectDb = false) =>
            RegisterPrefab(RegisterAssetBundle(assetBundleFileName), prefabName, addToObjectDb);

        /// <summary>Loads the prefab; the game's prefab list (and item database when asked) gets it at start.</summary>
        public static GameObject RegisterPrefab(AssetBundle assets, string prefabName, bool addToObjectDb = false)
        {
            var prefab = assets.LoadAsset<GameObject>(prefabName);
            if (!prefab)
            {
                Log.LogError($"The asset bundle has no prefab {prefabName}");
                return null;
            }
            if (!ScenePrefabs.Contains(prefab)) ScenePrefabs.Add(prefab);
            if (addToObjectDb && !ObjectDbPrefabs.Contains(prefab)) ObjectDbPrefabs.Add(prefab);
            return prefab;
        }

        [HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
        private static class ZNetScene_Awake_Patch
        {
            private static void Prefix(ZNetScene __instance)
            {
                foreach (var prefab in ScenePrefabs)
                    if (!__instance.m_prefabs.Contains(prefab)) __instance.m_prefabs.Add(prefab);
            }
        }

        // Runs before the other patches of the item database, so the mod's items are there when
        // recipes and build pieces look up their ingredients.
        [HarmonyPatch]
        private static class ObjectDB_Patch
        {
            private static IEnumerable<MethodBase> TargetMethods() =>
                new[] { AccessTools.Method(typeof(ObjectDB), nameof(ObjectDB.Awake)), AccessTools.Method(typeof(ObjectDB), nameof(ObjectDB.CopyOtherDB)) };

            [HarmonyPriority(Priority.First)]
            private static void Postfix(ObjectDB __instance)
            {
                foreach (var prefab in ObjectDbPrefabs)
                    if (!__instance.m_items.Contains(prefab)) __instance.m_items.Add(prefab);
                Item.UpdateRecipes(__instance);
            }
        }
    }

    /// <summary>An ingredient list of an item: names and amounts, in the order given.</summary>
    public class RequiredResourceList
    {
        internal readonly List<(string Name, int Amount)> Requirements = new();
        public void Add(string itemName, int amount = 1) => Requirements.Add((itemName, amount));
        internal string Serialize() => string.Join(",", Requirements.Select(r => $"{r.Name}:{r.Amount}"));
    }

    /// <summary>
    /// The upgrade costs: amount is the cost per upgrade level, craftAmount what the first craft
    /// needs of an item that is not in the crafting costs (an upgrader: 0), recover whether it
    /// is given back.
    /// </summary>
    public class RequiredUpgradeResourceList
    {
        internal readonly List<(string Name, int Amount, int CraftAmount, bool Recover)> Requirements = new();

        public void Add(string itemName, int amount = 1, int craftAmount = 0, bool recover = false) =>
            Requirements.Add((itemName, amount, craftAmount, recover));

        /// <summary>"Name:amount", with ":craftAmount:recover" where those differ from 0 and false.</summary>
        internal string Serialize() => string.Join(",", Requirements.Select(r =>
            r.CraftAmount == 0 && !r.Recover ? $"{r.Name}:{r.Amount}" : $"{r.Name}:{r.Amount}:{r.CraftAmount}:{r.Recover}"));
    }

    public class CraftingStationList
    {
        internal string StationName = "";
        internal int MinStationLevel = 1;

        /// <summary>The item is made at this vanilla station, from the given station level on.</summary>
        public void Add(CraftingTable table, int level) => Add(table.ToString(), level);

        /// <summary>The item is made at the station of this prefab name, from the given station level on.</summary>
        public void Add(string stationPrefabName, int level)
        {
            StationName = stationPrefabName;
            MinStationLevel = level;
        }
    }

    public class DropList
    {
        internal readonly List<(string Creature, float Chance, int Min, int Max)> Drops = new();
        public void Add(string creatureName, float chance, int min = 1, int max = 1) => Drops.Add((creatureName, chance, min, max));
    }

    public class Item
    {
        private static readonly List<Item> Items = new();
        private static ConfigFile BoundConfig;

        public readonly GameObject Prefab;
        public readonly CraftingStationList Crafting = new();
        public readonly RequiredResourceList RequiredItems = new();
        public readonly RequiredUpgradeResourceList RequiredUpgradeItems = new();
        public readonly DropList DropsFrom = new();
        public int CraftAmount = 1;
        public float QualityResultAmountMultiplier = 1f;
        public Configurability Configurable = Configurability.Disabled;

        private ConfigEntry<string> m_stationEntry;
        private ConfigEntry<int> m_levelEntry;
        private ConfigEntry<string> m_costsEntry;
        private ConfigEntry<string> m_upgradeCostsEntry;

        public Item(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            Prefab = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(assetBundleFileName, folderName), prefabName, true);
            Items.Add(this);
        }

        private string StationName => m_stationEntry?.Value ?? Crafting.StationName;
        private int MinStationLevel => m_levelEntry?.Value ?? Crafting.MinStationLevel;
        private string Costs => m_costsEntry?.Value ?? RequiredItems.Serialize();
        private string UpgradeCosts => m_upgradeCostsEntry?.Value ?? RequiredUpgradeItems.Serialize();

        /// <summary>Each item's recipe in the database; the recipe entries are bound to the config file first.</summary>
        internal static void UpdateRecipes(ObjectDB db)
        {
            BindConfig();
            var reported = new HashSet<string>();
            foreach (var item in Items) item.UpdateRecipe(db, reported);
        }

        /// <summary>
        /// Per item with Configurability.Recipe, a section named after the prefab with its station,
        /// station level, crafting costs and upgrade costs, their defaults from the code. A change
        /// of an entry rebuilds the item's recipe.
        /// </summary>
        private static void BindConfig()
        {
            var config = Chainloader.PluginInfos.Values.FirstOrDefault(p => p.Instance && p.Instance.GetType().Assembly == typeof(Item).Assembly)?.Instance.Config;
            if (config == null || config == BoundConfig) return;
            BoundConfig = config;
            bool saveOnConfigSet = config.SaveOnConfigSet;
            config.SaveOnConfigSet = false;
            foreach (var item in Items.Where(i => i.Prefab && (i.Configurable & Configurability.Recipe) != 0))
            {
                string section = item.Prefab.name;
                item.m_stationEntry = config.Bind(section, "Crafting Station", item.Crafting.StationName,
                    new ConfigDescription("Station the item is made at: " + string.Join(", ", Enum.GetNames<CraftingTable>()) + ", or a station's prefab name. Empty: no recipe."));
                item.m_levelEntry = config.Bind(section, "Crafting Station Level", item.Crafting.MinStationLevel,
                    new ConfigDescription("Minimum level of the station."));
                item.m_costsEntry = config.Bind(section, "Crafting Costs", item.RequiredItems.Serialize(),
                    new ConfigDescription("Item:amount, separated by commas."));
                item.m_upgradeCostsEntry = config.Bind(section, "Upgrading Costs", item.RequiredUpgradeItems.Serialize(),
                    new ConfigDescription("Item:amount per level, separated by commas; Item:amount:craftAmount:recover for an item also needed for the first craft (craftAmount) or given back (recover)."));
                EventHandler changed = (_, _) =>
                {
                    if (ObjectDB.instance) item.UpdateRecipe(ObjectDB.instance, new HashSet<string>());
                };
                item.m_stationEntry.SettingChanged += changed;
                item.m_levelEntry.SettingChanged += changed;
                item.m_costsEntry.SettingChanged += changed;
                item.m_upgradeCostsEntry.SettingChanged += changed;
            }
            config.Save();
            config.SaveOnConfigSet = saveOnConfigSet;
        }

        /// <summary>Puts the item's recipe in the database, in place of its earlier one.</summary>
        private void UpdateRecipe(ObjectDB db, HashSet<string> reported)
        {
            if (!Prefab) return;
            string recipeName = "Recipe_" + Prefab.name;
            db.m_recipes.RemoveAll(r => r && r.name == recipeName);
            string stationName = StationName.Trim();
            if (stationName.Length == 0) return;
            string stationPrefab = Enum.TryParse<CraftingTable>(stationName, out var table) ? StationPrefabName(table) : stationName;
            var station = ZNetScene.instance ? ZNetScene.instance.GetPrefab(stationPrefab)?.GetComponent<CraftingStation>() : null;
            if (!station)
            {
                Report(reported, stationPrefab, $"No crafting station {stationPrefab}: {Prefab.name} gets no recipe");
                return;
            }
            var recipe = ScriptableObject.CreateInstance<Recipe>();
            recipe.name = recipeName;
            recipe.m_item = Prefab.GetComponent<ItemDrop>();
            recipe.m_amount = CraftAmount;
            recipe.m_qualityResultAmountMultiplier = QualityResultAmountMultiplier;
            recipe.m_craftingStation = station;
            recipe.m_minStationLevel = MinStationLevel;
            recipe.m_resources = Requirements(db, reported);
            db.m_recipes.Add(recipe);
        }

        /// <summary>
        /// One requirement per name: m_amount from the crafting costs (else the upgrade entry's
        /// craftAmount), m_amountPerLevel from the upgrade costs. Crafting costs are given back.
        /// </summary>
        private Piece.Requirement[] Requirements(ObjectDB db, HashSet<string> reported)
        {
            var byName = new Dictionary<string, Piece.Requirement>();
            var names = new List<string>();
            foreach (var parts in Parse(Costs, reported))
            {
                if (!byName.TryGetValue(parts[0], out var r))
                {
                    names.Add(parts[0]);
                    byName[parts[0]] = r = new Piece.Requirement { m_amount = 0, m_amountPerLevel = 0, m_recover = true };
                }
                r.m_amount += Amount(parts, 1, 1);
            }
            foreach (var parts in Parse(UpgradeCosts, reported))
            {
                if (!byName.TryGetValue(parts[0], out var r))
                {
                    names.Add(parts[0]);
                    byName[parts[0]] = r = new Piece.Requirement { m_amount = Amount(parts, 2, 0), m_amountPerLevel = 0, m_recover = parts.Length > 3 && bool.TryParse(parts[3], out bool recover) && recover };
                }
                r.m_amountPerLevel += Amount(parts, 1, 1);
            }
            var resources = new List<Piece.Requirement>();
            foreach (string name in names)
            {
                var itemDrop = db.GetItemPrefab(name)?.GetComponent<ItemDrop>();
                if (!itemDrop)
                {
                    Report(reported, name, $"The game has no item {name}: left out of the recipe of {Prefab.name}");
                    continue;
                }
                byName[name].m_resItem = itemDrop;
                resources.Add(byName[name]);
            }
            return resources.ToArray();
        }

        /// <summary>"Name:a:b:c,Name:a" split into the parts of each entry.</summary>
        private static IEnumerable<string[]> Parse(string list, HashSet<string> reported)
        {
            foreach (string entry in list.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var parts = entry.Split(':', StringSplitOptions.TrimEntries);
                if (parts.Skip(1).Take(2).Any(p => !int.TryParse(p, out _)))
                    Report(reported, entry, $"Cannot read the cost \"{entry}\"; left out");
                else
                    yield return parts;
            }
        }

        private static int Amount(string[] parts, int index, int fallback) => parts.Length > index ? int.Parse(parts[index]) : fallback;

        private static void Report(HashSet<string> reported, string name, string message)
        {
            if (reported.Add(name)) PrefabManager.Log.LogWarning(message);
        }

        internal static string StationPrefabName(CraftingTable table) => table switch
        {
            CraftingTable.Workbench => "piece_workbench",
            CraftingTable.Forge => "forge",
            CraftingTable.BlackForge => "blackforge",
            CraftingTable.Cauldron => "piece_cauldron",
            CraftingTable.MageTable => "piece_magetable",
            CraftingTable.MeadCauldron => "piece_MeadCauldron",
            _ => table.ToString()
        };

        /// <summary>Each drop entry on its creature's drop list, once.</summary>
        [HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
        private static class ZNetScene_Awake_Patch
        {
            private static void Postfix(ZNetScene __instance)
            {
                foreach (var item in Items.Where(i => i.Prefab))
                    foreach (var (creature, chance, min, max) in item.DropsFrom.Drops)
                    {
                        var characterDrop = __instance.GetPrefab(creature)?.GetComponent<CharacterDrop>();
                        if (!characterDrop)
                        {
                            PrefabManager.Log.LogWarning($"The game has no creature {creature} with drops: {item.Prefab.name} is not added to it");
                            continue;
                        }
                        if (characterDrop.m_drops.Any(d => d.m_prefab == item.Prefab)) continue;
                        characterDrop.m_drops.Add(new CharacterDrop.Drop { m_prefab = item.Prefab, m_chance = chance, m_amountMin = min, m_amountMax = max });
                    }
            }
        }
    }
}
