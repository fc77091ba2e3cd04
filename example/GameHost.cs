// The host's part of the start, as the loader and the game do it around the mod: the loader's
// folders and the plug-in on a GameObject of its own, then the game's start with its vanilla
// prefabs and a local player. Nothing here is the mod's work. The example and the tests both
// start the mod through this class, so there is one way to start it.
using System;
using System.IO;
using BepInEx;
using UnityEngine;
using Warfare;

public static class GameHost
{
    /// <summary>The vanilla items the mod's recipes name, and Amber, which the mod waits for.</summary>
    public static readonly string[] VanillaItems =
    {
        "Amber", "AncientSeed", "AskHide", "Barley", "BlackCore", "BlackMarble", "BlackMetal", "Blackwood",
        "Bloodbag", "Blueberries", "BoneFragments", "BonemawSerpentTooth", "Bronze", "BronzeNails",
        "Carapace", "CharredBone", "Chitin", "Cloudberry", "Coal", "Copper", "Crystal", "DeerHide", "Eitr",
        "ElderBark", "FaderDrop", "Feathers", "FineWood", "FlametalNew", "Flax", "Flint", "FreezeGland",
        "GoblinTotem", "Grausten", "GreydwarfEye", "Guck", "HardAntler", "Honey", "Iron", "IronNails",
        "JuteBlue", "JuteRed", "LeatherScraps", "LinenThread", "MeadTasty", "MushroomYellow", "Needle",
        "Obsidian", "Ooze", "Resin", "Root", "RoundLog", "Silver", "SilverOre", "Softtissue", "Stone",
        "SurtlingCore", "Tar", "Tin", "TrollHide", "TrophyAbomination", "TrophyAsksvin", "TrophyBlob",
        "TrophyBonemass", "TrophyBonemawSerpent", "TrophyCharredMage", "TrophyCharredMelee", "TrophyCultist",
        "TrophyDeathsquito", "TrophyDeer", "TrophyDragonQueen", "TrophyDraugr", "TrophyDraugrElite",
        "TrophyDvergr", "TrophyEikthyr", "TrophyFallenValkyrie", "TrophyFenring", "TrophyFrostTroll",
        "TrophyGjall", "TrophyGoblin", "TrophyGoblinBrute", "TrophyGoblinKing", "TrophyGoblinShaman",
        "TrophyGreydwarf", "TrophyGreydwarfBrute", "TrophyGreydwarfShaman", "TrophyLeech", "TrophyLox",
        "TrophyMorgen", "TrophySGolem", "TrophySeeker", "TrophySeekerBrute", "TrophySeekerQueen",
        "TrophySkeleton", "TrophyTheElder", "TrophyTick", "TrophyUlv", "TrophyWolf", "TrophyWraith",
        "WitheredBone", "WolfClaw", "WolfFang", "WolfHairBundle", "WolfPelt", "Wood", "YagluthDrop",
        "YggdrasilWood", "YmirRemains"
    };

    /// <summary>The vanilla crafting stations.</summary>
    public static readonly string[] Stations =
    {
        "piece_workbench", "forge", "blackforge", "piece_cauldron", "piece_magetable", "piece_MeadCauldron"
    };

    /// <summary>The creatures the mod's drops name.</summary>
    public static readonly string[] Creatures =
    {
        "Abomination", "Bonemass", "Dragon", "Draugr", "Draugr_Elite", "Draugr_Ranged", "Dverger",
        "DvergerMage", "Eikthyr", "Fenring_Cultist", "Gjall", "GoblinBrute", "GoblinKing", "GoblinShaman",
        "Lox", "Seeker", "SeekerBrute", "SeekerQueen", "StoneGolem", "Tick", "Troll", "gd_king"
    };

    public static WarfarePlugin Plugin { get; private set; }
    public static Player Player { get; private set; }

    /// <summary>Starts the loader, then the game, once per process; a later call does nothing.</summary>
    public static void Start(string workFolder)
    {
        if (Plugin) return;

        // The loader: its folders, then a GameObject with the plug-in (its Awake runs).
        Paths.ConfigPath = Path.Combine(workFolder, "config");
        Paths.PluginPath = Path.Combine(workFolder, "plugins");
        Directory.CreateDirectory(Paths.ConfigPath);
        Directory.CreateDirectory(Paths.PluginPath);
        Plugin = new GameObject("BepInEx_Manager").AddComponent<WarfarePlugin>();

        // The game: the network, the sound, the prefabs and the item database wake up in this order.
        var main = new GameObject("_GameMain");
        main.SetActive(false);
        main.AddComponent<ZNet>();
        main.AddComponent<AudioMan>();
        var scene = main.AddComponent<ZNetScene>();
        var db = main.AddComponent<ObjectDB>();
        foreach (var name in VanillaItems)
            db.m_items.Add(Prefab(name, typeof(ItemDrop)));
        var hammer = Prefab("Hammer", typeof(ItemDrop), typeof(PieceTable));
        hammer.GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces = hammer.GetComponent<PieceTable>();
        db.m_items.Add(hammer);
        scene.m_prefabs.AddRange(db.m_items);
        foreach (var name in Stations)
        {
            var station = Prefab(name, typeof(CraftingStation));
            station.GetComponent<CraftingStation>().m_name = "$" + name;
            scene.m_prefabs.Add(station);
        }
        foreach (var name in Creatures)
            scene.m_prefabs.Add(Prefab(name, typeof(ZNetView), typeof(Character), typeof(CharacterDrop)));
        scene.m_prefabs.Add(Prefab("fermenter", typeof(Fermenter)));
        main.SetActive(true);

        // The local player, with the animator the game gives it.
        var playerObject = new GameObject("Player");
        playerObject.SetActive(false);
        var visual = new GameObject("Visual");
        visual.transform.SetParent(playerObject.transform);
        visual.AddComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { name = "player" };
        Player = playerObject.AddComponent<Player>();
        playerObject.SetActive(true);
        Player.SetLocalPlayer();
    }

    /// <summary>A copy of the named creature, placed in the world.</summary>
    public static Character Spawn(string creature) =>
        UnityEngine.Object.Instantiate(ZNetScene.instance.GetPrefab(creature)).GetComponent<Character>();

    /// <summary>The named item, a stack of the given size, in the local player's hand.</summary>
    public static ItemDrop.ItemData Equip(string item, int stack = 1)
    {
        var data = ObjectDB.instance.GetItemPrefab(item).GetComponent<ItemDrop>().m_itemData.Clone();
        data.m_stack = stack;
        Player.EquipItem(data);
        return data;
    }

    private static GameObject Prefab(string name, params Type[] components)
    {
        var prefab = new GameObject(name);
        foreach (var component in components) prefab.AddComponent(component);
        return prefab;
    }
}
