// One test per job of the mod, through the game started as the program starts it, then the rules
// those jobs rest on.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using ItemManager;
using LocalizationManager;
using SkillManager;
using UnityEngine;
using Warfare;
using Warfare_StatusEffects;
using Xunit;

/// <summary>
/// Joining the "Game" collection gives every test the one GameFixture, so the game starts once per
/// process. The tests also run one after another, because GameFixture's assembly disables
/// parallelization, and they share and mutate the same live state.
/// </summary>
[Collection("Game")]
public class JobTests
{
    /// <summary>
    /// The fixture is taken only so xUnit builds it, and starts the game, before any test runs.
    /// </summary>
    public JobTests(GameFixture fixture) { }

    /// <summary>
    /// Works only for entries the plugin has bound under exactly this section and key.
    /// </summary>
    private static ConfigEntryBase Entry(string section, string key) => GameHost.Plugin.Config[new ConfigDefinition(section, key)];

    /// <summary>
    /// Single fails the test when no recipe or more than one makes the named item.
    /// </summary>
    private static Recipe RecipeOf(string item) => ObjectDB.instance.m_recipes.Single(r => r.m_item.name == item);

    /// <summary>
    /// Likewise fails unless exactly one cost uses the named item.
    /// </summary>
    private static Piece.Requirement Cost(Piece.Requirement[] resources, string item) => resources.Single(r => r.m_resItem.name == item);

    private static CraftingStation Station(string prefab) => ZNetScene.instance.GetPrefab(prefab).GetComponent<CraftingStation>();

    [Fact]
    public void Start_AwakeRunsToItsEndAndPatchesAreApplied()
    {
        // The skill is looked up by the id fromName derives from its name alone, so this finds the
        // definition SkillsAwakePatch added for the same name.
        Assert.NotNull(GameHost.Player.m_skills.GetSkillDef(Skill.fromName("Scythes")));
        var damage = Harmony.GetPatchInfo(AccessTools.Method(typeof(Character), nameof(Character.Damage)));
        // Checks ownership by Harmony id, so a Damage prefix from any other Harmony instance does
        // not satisfy it.
        Assert.Contains(damage.Prefixes, p => p.owner == "Tellarix.Warfare");
        // Counts the whole status-effect list of the database, so any added or removed effect
        // changes the expected 30.
        Assert.Equal(30, ObjectDB.instance.m_StatusEffects.Count);
    }

    [Fact]
    public void Configuration_LockIsInTheFileAndLocksSynchronizedEntriesOnAClient()
    {
        // Checks the text written to the config file, not just the in-memory value.
        Assert.Contains("Lock Configuration = On", File.ReadAllText(GameHost.Plugin.Config.ConfigFilePath));
        var locking = Entry("1 - General", "Lock Configuration");
        try
        {
            // Traced through the ServerSync stub: with m_isServer false the game is no longer the
            // source of truth. The accepted lock is still On, so the change to Off is undone and
            // On remains.
            ZNet.instance.m_isServer = false;
            locking.BoxedValue = WarfarePlugin.Toggle.Off;
            Assert.Equal(WarfarePlugin.Toggle.On, locking.BoxedValue);

            // As admin the change is accepted, so the accepted lock becomes Off and IsLocked turns
            // false. Turning it back On is then judged by that accepted Off and goes through even
            // without admin.
            ZNet.instance.m_isAdmin = true;
            locking.BoxedValue = WarfarePlugin.Toggle.Off;
            ZNet.instance.m_isAdmin = false;
            Assert.False(WarfarePlugin.ConfigSync.IsLocked);
            locking.BoxedValue = WarfarePlugin.Toggle.On;
            Assert.Equal(WarfarePlugin.Toggle.On, locking.BoxedValue);
        }
        finally
        {
            // Back as server, the game is the source of truth again, so this restore of On is
            // accepted for later tests.
            ZNet.instance.m_isServer = true;
            locking.BoxedValue = WarfarePlugin.Toggle.On;
        }
    }

    [Fact]
    public void Configuration_ChangedFileIsReadBackAtMostOncePerDelay()
    {
        var level = Entry("BoltWood_TW", "Crafting Station Level");
        string path = GameHost.Plugin.Config.ConfigFilePath;
        // Edits only the first "Crafting Station Level =" line after the [BoltWood_TW] header. The
        // write goes to a ".new" file that is then moved over the config, so the file is replaced
        // whole rather than written in place.
        void Write(int value)
        {
            var lines = File.ReadAllLines(path);
            int section = Array.IndexOf(lines, "[BoltWood_TW]");
            int line = Array.FindIndex(lines, section, l => l.StartsWith("Crafting Station Level ="));
            lines[line] = "Crafting Station Level = " + value;
            File.WriteAllLines(path + ".new", lines);
            File.Move(path + ".new", path, true);
        }
        try
        {
            // Pauses 1.1 s before the first write so it is not caught in the delay of an earlier
            // reload, as the test's rule of at most one read-back per delay expects.
            Thread.Sleep(1100);
            Write(3);
            // Polls up to 50 times at 100 ms, about 5 s, for the reload, then waits another 200 ms
            // before asserting.
            for (int i = 0; i < 50 && (int)level.BoxedValue != 3; i++) Thread.Sleep(100);
            Thread.Sleep(200);
            Assert.Equal(3, level.BoxedValue);
            // The recipe's minimum station level follows the reloaded entry, not just the entry
            // itself.
            Assert.Equal(3, RecipeOf("BoltWood_TW").m_minStationLevel);

            // A second write only 500 ms after the first reload must not be read back yet, so the
            // value stays 3.
            Write(4);
            Thread.Sleep(500);
            Assert.Equal(3, level.BoxedValue);
        }
        finally
        {
            // Waits past the delay again, then restores level 1 for the later tests that share
            // this game.
            Thread.Sleep(1100);
            level.BoxedValue = 1;
        }
    }

    [Fact]
    public void Translations_FileBesideThePluginIsLoaded()
    {
        // Load finds files named "<mod name>.<language>.yml" under the plugin folder. This file
        // therefore holds English words for a mod named Warfare, the part after "Warfare." being
        // the language.
        File.WriteAllText(Path.Combine(Paths.PluginPath, "Warfare.English.yml"), "warfare_test_word: Fletcher's table\n");
        Localizer.Load();
        // Localize replaces only the $ key and keeps the surrounding text: "a $warfare_test_word"
        // gives "a Fletcher's table".
        Assert.Equal("a Fletcher's table", Localization.instance.Localize("a $warfare_test_word"));
    }

    [Fact]
    public void BuildPieces_AreInTheHammerWithCategoryStationAndRecoverableCosts()
    {
        var table = ObjectDB.instance.GetItemPrefab("Hammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;
        var fletcher = ZNetScene.instance.GetPrefab("FletcherTable_TW");
        var extension = ZNetScene.instance.GetPrefab("FletcherTable_ext1_TW").GetComponent<Piece>();
        var blackForge = ZNetScene.instance.GetPrefab("BlackForge_ext4_TW").GetComponent<Piece>();
        // Counts the hammer's whole piece table. PieceManager adds each piece only if missing, so
        // repeated ObjectDB.Awake or CopyOtherDB runs keep the count at 7.
        Assert.Equal(7, table.m_pieces.Count);
        Assert.Contains(fletcher, table.m_pieces);
        var piece = fletcher.GetComponent<Piece>();
        // A custom tab is stored as the index of its label in m_categoryLabels, cast to the
        // category enum, so indexing the labels with it gives the tab's name.
        Assert.Equal("Warfare", table.m_categoryLabels[(int)piece.m_category]);
        Assert.Equal(Station("piece_workbench"), piece.m_craftingStation);
        Assert.Equal(6, Cost(piece.m_resources, "Bronze").m_amount);
        Assert.All(piece.m_resources, r => Assert.True(r.m_recover));
        // The fletcher table's own CraftingStation is exposed by the plugin, and the extension
        // below must point at that same station.
        Assert.Equal(fletcher.GetComponent<CraftingStation>(), WarfarePlugin.FletcherStation);
        Assert.Equal(WarfarePlugin.FletcherStation, extension.m_craftingStation);
        // A piece set to BuildPieceCategory.Crafting goes to the vanilla Crafting tab, and its
        // station is the black forge.
        Assert.Equal(Piece.PieceCategory.Crafting, blackForge.m_category);
        Assert.Equal(Station("blackforge"), blackForge.m_craftingStation);
    }

    [Fact]
    public void Crafting_RecipesHaveStationLevelCostsUpgradeCostsAndAmount()
    {
        var axe = RecipeOf("AxeSilver_TW");
        Assert.Equal(Station("forge"), axe.m_craftingStation);
        Assert.Equal(3, axe.m_minStationLevel);
        Assert.Equal(1, axe.m_amount);
        Assert.Equal(0f, axe.m_qualityResultAmountMultiplier);
        var silver = Cost(axe.m_resources, "Silver");
        // 25 silver for the first craft plus 12 per upgrade level; the wolf trophy costs 1 once,
        // with 0 per level.
        Assert.Equal((25, 12), (silver.m_amount, silver.m_amountPerLevel));
        Assert.Equal((1, 0), (Cost(axe.m_resources, "TrophyWolf").m_amount, Cost(axe.m_resources, "TrophyWolf").m_amountPerLevel));

        var arrows = RecipeOf("ArrowBone_TW");
        Assert.Equal(WarfarePlugin.FletcherStation, arrows.m_craftingStation);
        // One craft yields 20 arrows for 8 wood.
        Assert.Equal(20, arrows.m_amount);
        Assert.Equal(8, Cost(arrows.m_resources, "Wood").m_amount);
    }

    [Fact]
    public void Crafting_RecipeFollowsItsConfigEntries()
    {
        var costs = Entry("ArrowBone_TW", "Crafting Costs");
        var station = Entry("ArrowBone_TW", "Crafting Station");
        string before = (string)costs.BoxedValue;
        try
        {
            // Setting the entries changes the recipe at once, with no wait. Costs are read in
            // their written order, and "Forge" names the forge prefab's station.
            costs.BoxedValue = "Wood:5,Resin:2";
            station.BoxedValue = "Forge";
            var recipe = RecipeOf("ArrowBone_TW");
            Assert.Equal(new[] { ("Wood", 5), ("Resin", 2) }, recipe.m_resources.Select(r => (r.m_resItem.name, r.m_amount)));
            Assert.Equal(Station("forge"), recipe.m_craftingStation);
        }
        finally
        {
            costs.BoxedValue = before;
            // Restores the station entry to the fletcher table's prefab name.
            station.BoxedValue = "FletcherTable_TW";
        }
    }

    [Fact]
    public void Crafting_IngredientTheGameLacksIsLeftOut()
    {
        var costs = Entry("DyeBlack_TW", "Crafting Costs");
        string before = (string)costs.BoxedValue;
        try
        {
            // Upgrader3Weapon is absent from the game here, so the axe's costs must lack it.
            Assert.DoesNotContain(RecipeOf("AxeSilver_TW").m_resources, r => r.m_resItem.name == "Upgrader3Weapon");
            // The unknown NoSuchBerry is dropped and only Coal remains as a cost.
            costs.BoxedValue = "NoSuchBerry:2,Coal:2";
            Assert.Equal(new[] { "Coal" }, RecipeOf("DyeBlack_TW").m_resources.Select(r => r.m_resItem.name));
        }
        finally { costs.BoxedValue = before; }
    }

    [Fact]
    public void Drops_AreOnTheCreaturesDropLists()
    {
        // Troll: 85% chance of 1 to 2 bones. Tick: 8% chance of exactly 1 fang.
        var troll = ZNetScene.instance.GetPrefab("Troll").GetComponent<CharacterDrop>().m_drops.Single(d => d.m_prefab.name == "TrollBone_TW");
        Assert.Equal((0.85f, 1, 2), (troll.m_chance, troll.m_amountMin, troll.m_amountMax));
        var tick = ZNetScene.instance.GetPrefab("Tick").GetComponent<CharacterDrop>().m_drops.Single(d => d.m_prefab.name == "VenomousFang_TW");
        Assert.Equal((0.08f, 1, 1), (tick.m_chance, tick.m_amountMin, tick.m_amountMax));
    }

    [Fact]
    public void Meads_FermenterConvertsEachBaseToItsMead()
    {
        // Works on an instance of the fermenter rather than the prefab, looking up each conversion
        // by the name of its base.
        var fermenter = UnityEngine.Object.Instantiate(ZNetScene.instance.GetPrefab("fermenter")).GetComponent<Fermenter>();
        var lightning = fermenter.GetItemConversion("MeadBaseLightningResist_TW");
        var stamina = fermenter.GetItemConversion("MeadBaseLingeringStaminaMinor_TW");
        Assert.Equal("MeadLightningResist_TW", lightning.m_to.name);
        Assert.Equal("MeadStaminaLingeringMinor_TW", stamina.m_to.name);
        Assert.Equal("MeadStaminaLingeringMedium_TW", fermenter.GetItemConversion("MeadBaseLingeringStaminaMedium_TW").m_to.name);
        // The minor stamina mead yields fewer meads per batch than the lightning-resist mead.
        Assert.True(stamina.m_producedItems < lightning.m_producedItems);
    }

    [Fact]
    public void ThrowingAxes_ThrowThemselvesAndTheirProjectilesSpinAboutTheirAxis()
    {
        var axes = GameHost.Equip("ThrowAxeFlint_TW", 10);
        GameHost.Player.StartAttack(null, false);
        // One attack takes one axe from the stack of 10, while one craft yields 10.
        Assert.Equal(9, axes.m_stack);
        Assert.Equal(10, RecipeOf("ThrowAxeFlint_TW").m_amount);

        Vector3 Spin(string projectile)
        {
            // Each projectile is a fresh instance, so one FixedUpdate turns it from rest and the
            // angles show that single step.
            var copy = UnityEngine.Object.Instantiate(ZNetScene.instance.GetPrefab(projectile)).GetComponent<Projectile>();
            copy.FixedUpdate();
            return copy.transform.localEulerAngles;
        }
        var x = Spin("ThrowAxeIron_projectile_TW");
        var y = Spin("ThrowAxeFlint_projectile_TW");
        var z = Spin("ThrowAxeBronze_projectile_TW");
        // Each axe spins about one axis only: iron about x, flint about y, bronze about z.
        Assert.True(x.x > 0 && x.y == 0 && x.z == 0);
        Assert.True(y.y > 0 && y.x == 0 && y.z == 0);
        Assert.True(z.z > 0 && z.x == 0 && z.y == 0);
        // Compared as text, which Vector3.ToString rounds to two decimals, so the arrow passes
        // only if it shows no turn at that precision.
        Assert.Equal(Vector3.zero.ToString(), Spin("arrowbone_projectile_TW").ToString());
    }

    [Fact]
    public void Skills_ExistWithTranslatedNamesAndWeaponsTrainThem()
    {
        var throwing = Skill.fromName("Throwing");
        float before = GameHost.Player.m_skills.GetSkillLevel(throwing);
        GameHost.Equip("ThrowAxeDvergr_TW", 5);
        GameHost.Player.StartAttack(null, false);
        // A thrown dvergr axe raises the Throwing skill, and the skill's definition carries the
        // icon loaded from the embedded PNG.
        Assert.True(GameHost.Player.m_skills.GetSkillLevel(throwing) > before);
        Assert.True(GameHost.Player.m_skills.GetSkillDef(throwing).m_icon);
        try
        {
            // SetupLanguage runs SkillManager's postfix, which re-adds every skill name in the
            // newly selected language.
            Localization.instance.SetupLanguage("Italian");
            Assert.Equal("Da lancio", Localization.instance.Localize("$skill_" + (int)throwing));
            Assert.Equal("Falci", Localization.instance.Localize("$skill_" + (int)Skill.fromName("Scythes")));
        }
        finally { Localization.instance.SetupLanguage("English"); }
        // Back in English, the name comes from the English text or, without one, from the name the
        // skill was made with.
        Assert.Equal("Throwing", Localization.instance.Localize("$skill_" + (int)throwing));
    }

    [Fact]
    public void Animations_RegisteredClipsReachThePlayersAnimator()
    {
        // Clips are resolved by name, and each must be the very object loaded from the "warfare"
        // bundle.
        var controller = Assert.IsType<AnimatorOverrideController>(GameHost.Player.m_animator.runtimeAnimatorController);
        var bundle = PrefabManager.RegisterAssetBundle("warfare");
        Assert.Same(bundle.LoadAsset<AnimationClip>("DualBladeMain1"), controller["DualBladeMain1"]);
        Assert.Same(bundle.LoadAsset<AnimationClip>("ThrowAttackSecondary_TW"), controller["ThrowAttackSecondary_TW"]);
    }

    [Fact]
    public void AttackSpeed_FactorsForMainAndSecondaryAttacksAndNormalSpeedOtherwise()
    {
        var animator = GameHost.Player.m_animator;
        GameHost.Equip("ClaymoreBone_TW");
        GameHost.Player.StartAttack(null, false);
        // The claymore's main attack runs at 1.1 and its secondary at 1.15. The silver axe has no
        // factor, so speed returns to exactly 1.
        Assert.Equal(1.1f, animator.speed);
        GameHost.Player.StartAttack(null, true);
        Assert.Equal(1.15f, animator.speed);
        GameHost.Equip("AxeSilver_TW");
        GameHost.Player.StartAttack(null, false);
        Assert.Equal(1f, animator.speed);
    }

    [Fact]
    public void ShaderSwap_BlackmetalItemUsesTheGamesCreatureShader()
    {
        // MaterialReplacer puts "Custom/Creature" on every material of the prefab's renderers when
        // ZNetScene.Awake runs. Every shared material here must carry it.
        var renderer = ObjectDB.instance.GetItemPrefab("ThrowAxeBlackmetal_TW").GetComponent<Renderer>();
        Assert.All(renderer.sharedMaterials, m => Assert.Equal("Custom/Creature", m.shader.name));
    }

    [Fact]
    public void Icons_EffectIconIsTheLoadedSprite()
    {
        // Status effects are looked up by the stable hash of their name. The sprite checks cover
        // both the effect icon and a sprite loaded directly.
        var haste = ObjectDB.instance.GetStatusEffect("Warfare_Haste_Stacking".GetStableHashCode());
        Assert.Equal((64, 64), (haste.m_icon.texture.width, haste.m_icon.texture.height));
        Assert.Equal(64, Warfare.Util.Functions.loadSprite("Scythes.png").rect.width);
    }

    [Fact]
    public void Sound_ModSoundsPlayThroughTheGamesEffectsGroup()
    {
        // The prefab's source was routed at ZNetScene.Awake. The hand-built object tests
        // FixVfxAudioMixer, which must also reach a source on a child.
        var sfx = ZNetScene.instance.GetPrefab("sfx_axethrow_TW").GetComponent<AudioSource>();
        Assert.Same(AudioMan.instance.m_sfxMixer, sfx.outputAudioMixerGroup);
        var vfx = new GameObject("vfx");
        new GameObject("sound").transform.SetParent(vfx.transform);
        var source = vfx.transform.GetChild(0).gameObject.AddComponent<AudioSource>();
        WarfareUtils.FixVfxAudioMixer(vfx);
        Assert.Same(AudioMan.instance.m_sfxMixer, source.outputAudioMixerGroup);
    }
}
