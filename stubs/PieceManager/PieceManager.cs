// Replacement of the PieceManager helper library: build pieces in the build hammer with their
// category, station and costs (BuildPiece), prefabs made known to the game (PiecePrefabManager),
// and the game's shaders put on the materials of registered prefabs (MaterialReplacer). Only the
// members the mod calls; written from the calls in WarfarePlugin.Awake.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace PieceManager
{
    /// <summary>The vanilla build tabs.</summary>
    public enum BuildPieceCategory
    {
        Crafting
    }

    /// <summary>The vanilla crafting stations, each named after its prefab in the game.</summary>
    public enum CraftingTable
    {
        Workbench,
        BlackForge
    }

    public static class PiecePrefabManager
    {
        /// <summary>Loads the prefab from the mod's bundle; the game's prefab list gets it at start.</summary>
        public static GameObject RegisterPrefab(string assetBundleFileName, string prefabName, string folderName = "assets") =>
            ItemManager.PrefabManager.RegisterPrefab(ItemManager.PrefabManager.RegisterAssetBundle(assetBundleFileName, folderName), prefabName);
    }

    public class PieceCategory
    {
        internal string Label;
        internal Piece.PieceCategory Vanilla = Piece.PieceCategory.Misc;

        /// <summary>The piece goes in its own build tab of this name.</summary>
        public void Set(string customCategory) => Label = customCategory;

        public void Set(BuildPieceCategory category)
        {
            Label = null;
            Vanilla = category switch
            {
                BuildPieceCategory.Crafting => Piece.PieceCategory.Crafting,
                _ => Piece.PieceCategory.Misc
            };
        }
    }

    public class PieceStation
    {
        internal string StationPrefab;

        public void Set(CraftingTable table) =>
            StationPrefab = ItemManager.Item.StationPrefabName(System.Enum.Parse<ItemManager.CraftingTable>(table.ToString()));

        /// <summary>The piece is built near the station of this prefab name.</summary>
        public void Set(string stationPrefabName) => StationPrefab = stationPrefabName;
    }

    public class RequiredPieceItems
    {
        internal readonly List<(string Name, int Amount, bool Recover)> Requirements = new();
        public void Add(string itemName, int amount, bool recover) => Requirements.Add((itemName, amount, recover));
    }

    public class BuildPiece
    {
        private static readonly ManualLogSource Log = new("PieceManager");
        private static readonly List<BuildPiece> Pieces = new();

        public readonly GameObject Prefab;
        public readonly PieceCategory Category = new();
        public readonly PieceStation Crafting = new();
        public readonly RequiredPieceItems RequiredItems = new();

        public BuildPiece(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            Prefab = PiecePrefabManager.RegisterPrefab(assetBundleFileName, prefabName, folderName);
            Pieces.Add(this);
        }

        /// <summary>
        /// Each piece in the build hammer's piece table once, with its category, station and costs.
        /// Runs after the mod's items are in the database, as some costs are the mod's items.
        /// </summary>
        [HarmonyPatch]
        private static class ObjectDB_Patch
        {
            private static IEnumerable<MethodBase> TargetMethods() =>
                new[] { AccessTools.Method(typeof(ObjectDB), nameof(ObjectDB.Awake)), AccessTools.Method(typeof(ObjectDB), nameof(ObjectDB.CopyOtherDB)) };

            [HarmonyPriority(Priority.Last)]
            private static void Postfix(ObjectDB __instance)
            {
                var table = __instance.GetItemPrefab("Hammer")?.GetComponent<ItemDrop>()?.m_itemData.m_shared.m_buildPieces;
                if (!table)
                {
                    Log.LogWarning("The game has no build hammer with a piece table: no piece added");
                    return;
                }
                var reported = new HashSet<string>();
                foreach (var buildPiece in Pieces)
                {
                    var piece = buildPiece.Prefab ? buildPiece.Prefab.GetComponent<Piece>() : null;
                    if (!piece) continue;
                    if (!table.m_pieces.Contains(buildPiece.Prefab)) table.m_pieces.Add(buildPiece.Prefab);
                    piece.m_category = buildPiece.Category.Vanilla;
                    if (buildPiece.Category.Label != null)
                    {
                        if (!table.m_categoryLabels.Contains(buildPiece.Category.Label)) table.m_categoryLabels.Add(buildPiece.Category.Label);
                        piece.m_category = (Piece.PieceCategory)table.m_categoryLabels.IndexOf(buildPiece.Category.Label);
                    }
                    string station = buildPiece.Crafting.StationPrefab;
                    piece.m_craftingStation = station != null && ZNetScene.instance ? ZNetScene.instance.GetPrefab(station)?.GetComponent<CraftingStation>() : null;
                    if (station != null && !piece.m_craftingStation && reported.Add(station))
                        Log.LogWarning($"The game has no crafting station {station}: {buildPiece.Prefab.name} needs none");
                    var resources = new List<Piece.Requirement>();
                    foreach (var (name, amount, recover) in buildPiece.RequiredItems.Requirements)
                    {
                        var itemDrop = __instance.GetItemPrefab(name)?.GetComponent<ItemDrop>();
                        if (itemDrop)
                            resources.Add(new Piece.Requirement { m_resItem = itemDrop, m_amount = amount, m_amountPerLevel = 0, m_recover = recover });
                        else if (reported.Add(name))
                            Log.LogWarning($"The game has no item {name}: left out of the costs of {buildPiece.Prefab.name}");
                    }
                    piece.m_resources = resources.ToArray();
                }
            }
        }
    }

    public static class MaterialReplacer
    {
        public enum ShaderType
        {
            CustomCreature
        }

        private static readonly List<(GameObject Prefab, ShaderType Type)> Registered = new();

        /// <summary>At the game's start, every material of the object's renderers gets the game's shader of that type.</summary>
        public static void RegisterGameObjectForShaderSwap(GameObject go, ShaderType type) => Registered.Add((go, type));

        private static string ShaderName(ShaderType type) => type switch
        {
            ShaderType.CustomCreature => "Custom/Creature",
            _ => null
        };

        [HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
        private static class ZNetScene_Awake_Patch
        {
            private static void Postfix()
            {
                foreach (var (prefab, type) in Registered.Where(r => r.Prefab))
                {
                    var shader = Shader.Find(ShaderName(type));
                    foreach (var renderer in prefab.GetComponentsInChildren<Renderer>(true))
                        foreach (var material in renderer.sharedMaterials)
                            if (material) material.shader = shader;
                }
            }
        }
    }
}
