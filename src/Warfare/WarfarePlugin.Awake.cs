/*
 * Registers the plugin's content in one straight run of registration calls with no branches or
 * loops. It sets up a server-lockable setting, crafting-station build pieces, effect and sound
 * prefabs from the packageName asset bundle, replacement animation sets, status effects tied to
 * weapons, items with recipes, drops and upgrade costs, and two skills, then applies Harmony
 * patches last. The regions connect almost only through prefab-name strings and a few locals, such
 * as the effect visuals and icons reused by several status effects. Status effects and skill
 * attachments name items by strings that must match the Item prefabs created further down. The
 * Eikthyr crossbow effect takes that Item's Prefab object, so it has to come after the Item is
 * built.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using BepInEx;
using BepInEx.Bootstrap;
using HarmonyLib;
using ItemManager;
using KG_Managers;
using LocalizationManager;
using PieceManager;
using SkillManager;
using SoundMixManager;
using UnityEngine;
using Warfare.Util;
using Warfare.Weapons.Attacks;
using Warfare.Weapons.Special;
using Warfare_StatusEffects;
using CraftingTable = ItemManager.CraftingTable;

namespace Warfare
{
    public partial class WarfarePlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Unity calls Awake once, when this plugin component is created. The body has no error
        /// handling, so an exception thrown by any manager call stops every registration after it,
        /// including the Harmony patching at the very end. Setup order therefore matters: a failing
        /// call early in the Prefabs region would leave every item, skill and patch unregistered.
        /// </summary>
        public void Awake()
        {
            #region Loads
            // Translations are loaded before any other call in this method, ahead of the config
            // entry and every piece, item and skill registration.
            Localizer.Load();
            // The audio mixer helper receives WarfareLogger, the same logger object the rest of
            // the plugin uses, so its output goes through one shared log source.
            AudioMixerFix.Init(WarfareLogger);
            // Creates the lock setting in section "1 - General" with Toggle.On as its default, so
            // a fresh configuration starts out locked. The entry is kept in the
            // _serverConfigLocked field because the next statement needs this same object.
            _serverConfigLocked = config("1 - General", "Lock Configuration",
                Toggle.On, "If on, the configuration is locked and can be changed by server admins only.");
            // Hands the entry created just above to ConfigSync as its locking entry. The call
            // takes the entry object itself, so it must stay after the config(...) call that
            // produces it; swapping the two statements would pass a field that is not yet
            // assigned.
            ConfigSync.AddLockingConfigEntry(_serverConfigLocked);
            
            
            #endregion
            
            #region Buildpieces
            // The fletcher table prefab is loaded from the packageName bundle by name and filed
            // under the build category named by ModName. Its name, FletcherTable_TW, is also the
            // station string that the four table extensions and many arrows, bolts, bows and
            // crossbows below pass to Crafting.Set or Crafting.Add. Renaming the prefab therefore
            // means changing every one of those strings too.
            BuildPiece fletcherTable = new BuildPiece(packageName, "FletcherTable_TW");
            fletcherTable.Category.Set(ModName);
            // PieceManager's CraftingTable enum is written out in full here because the file-level
            // using alias makes the short name CraftingTable mean ItemManager's enum, which the
            // item recipes further down rely on.
            fletcherTable.Crafting.Set(PieceManager.CraftingTable.Workbench);
            // The third argument of PieceManager's RequiredItems.Add is the recover flag, and
            // every requirement of every piece in this region passes true. The table itself costs
            // 6 Bronze, 10 RoundLog, 6 LeatherScraps and 4 DeerHide.
            fletcherTable.RequiredItems.Add("Bronze", 6, true);
            fletcherTable.RequiredItems.Add("RoundLog", 10, true);
            fletcherTable.RequiredItems.Add("LeatherScraps", 6, true);
            fletcherTable.RequiredItems.Add("DeerHide", 4, true);
            // Stores the table prefab's CraftingStation component in the FletcherStation field for
            // use outside this method. Unity's GetComponent returns null when the object has no
            // such component, and in that case the field would hold null.
            FletcherStation = fletcherTable.Prefab.GetComponent<CraftingStation>();

            // First of four extensions, each tied to the table by the string "FletcherTable_TW"
            // instead of an enum value. The string must stay equal to the prefab name given to the
            // table above. This one costs 4 Bronze, 12 FineWood, 20 BronzeNails and 4 DeerHide.
            BuildPiece fletcherTable_ext1 = new BuildPiece(packageName, "FletcherTable_ext1_TW");
            fletcherTable_ext1.Category.Set(ModName);
            fletcherTable_ext1.Crafting.Set("FletcherTable_TW");
            fletcherTable_ext1.RequiredItems.Add("Bronze", 4, true);
            fletcherTable_ext1.RequiredItems.Add("FineWood", 12, true);
            fletcherTable_ext1.RequiredItems.Add("BronzeNails", 20, true);
            fletcherTable_ext1.RequiredItems.Add("DeerHide", 4, true);

            // The second extension requires TrollBone_TW, an item this plugin registers further
            // down with an 85% troll drop. The requirement is only a name string at this point;
            // the TrollBone_TW Item object is constructed later in this method.
            BuildPiece fletcherTable_ext2 = new BuildPiece(packageName, "FletcherTable_ext2_TW");
            fletcherTable_ext2.Category.Set(ModName);
            fletcherTable_ext2.Crafting.Set("FletcherTable_TW");
            fletcherTable_ext2.RequiredItems.Add("BronzeNails", 20, true);
            fletcherTable_ext2.RequiredItems.Add("RoundLog", 8, true);
            fletcherTable_ext2.RequiredItems.Add("TrollHide", 10, true);
            fletcherTable_ext2.RequiredItems.Add("TrollBone_TW", 2, true);

            // The third extension mixes vanilla Iron, ElderBark and IronNails with this plugin's
            // RottenPelt_TW, which draugr drop at chances set in the Items region. Its 40
            // IronNails is the largest single count among the build pieces.
            BuildPiece fletcherTable_ext3 = new BuildPiece(packageName, "FletcherTable_ext3_TW");
            fletcherTable_ext3.Category.Set(ModName);
            fletcherTable_ext3.Crafting.Set("FletcherTable_TW");
            fletcherTable_ext3.RequiredItems.Add("Iron", 10, true);
            fletcherTable_ext3.RequiredItems.Add("ElderBark", 10, true);
            fletcherTable_ext3.RequiredItems.Add("IronNails", 40, true);
            fletcherTable_ext3.RequiredItems.Add("RottenPelt_TW", 4, true);

            // The fourth extension uses only vanilla materials: 14 Silver, 10 FineWood, 8 Obsidian
            // and 4 WolfPelt.
            BuildPiece fletcherTable_ext4 = new BuildPiece(packageName, "FletcherTable_ext4_TW");
            fletcherTable_ext4.Category.Set(ModName);
            fletcherTable_ext4.Crafting.Set("FletcherTable_TW");
            fletcherTable_ext4.RequiredItems.Add("Silver", 14, true);
            fletcherTable_ext4.RequiredItems.Add("FineWood", 10, true);
            fletcherTable_ext4.RequiredItems.Add("Obsidian", 8, true);
            fletcherTable_ext4.RequiredItems.Add("WolfPelt", 4, true);

            // Unlike the fletcher pieces, the two black forge pieces go in the vanilla Crafting
            // build category rather than the ModName tab, and they require PieceManager's
            // BlackForge station instead of the fletcher table.
            BuildPiece Blackforge_ext3_tw = new BuildPiece(packageName, "BlackForge_ext3_TW");
            Blackforge_ext3_tw.Category.Set(BuildPieceCategory.Crafting);
            Blackforge_ext3_tw.Crafting.Set(PieceManager.CraftingTable.BlackForge);
            Blackforge_ext3_tw.RequiredItems.Add("Eitr", 10, true);
            Blackforge_ext3_tw.RequiredItems.Add("FlametalNew", 16, true);
            Blackforge_ext3_tw.RequiredItems.Add("Grausten", 12, true);
            Blackforge_ext3_tw.RequiredItems.Add("BlackMarble", 12, true);

            // The second black forge piece uses the same category and station. Of its four
            // requirements only BlackMarble also appears on the piece above, at 25 here against 12
            // there.
            BuildPiece Blackforge_ext4_tw = new BuildPiece(packageName, "BlackForge_ext4_TW");
            Blackforge_ext4_tw.Category.Set(BuildPieceCategory.Crafting);
            Blackforge_ext4_tw.Crafting.Set(PieceManager.CraftingTable.BlackForge);
            Blackforge_ext4_tw.RequiredItems.Add("Iron", 20, true);
            Blackforge_ext4_tw.RequiredItems.Add("BlackMarble", 25, true);
            Blackforge_ext4_tw.RequiredItems.Add("YggdrasilWood", 10, true);
            Blackforge_ext4_tw.RequiredItems.Add("BlackCore", 5, true);
            #endregion
            #region Prefabs
            // Icons are loaded by file name. The ghost icon is shared by Haste and Ghost below, the
            // bleed icon goes to Vampirism, and the buckshot icon to LightningBurstStacking on the
            // Eikthyr crossbow. HacknSlash.png is loaded but given to no effect.
            Functions.loadSprite("HacknSlash.png");
            var bleedIcon = Functions.loadSprite("BleedIcon.png");
            var ghostIcon = Functions.loadSprite("GhostIcon.png");
            var buckshotIcon = Functions.loadSprite("BuckshotIcon.png");
            // Every effect and sound prefab in this region is taken from the same bundle name,
            // packageName; only the prefab names differ. The references kept in locals are the
            // visuals that status effects and weapon specials below use.
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "Ravens_TW");
            // Each prefab name given second must match an asset in the bundle exactly, including
            // case and suffix. The suffix is not uniform across this region: vfx_arrowhitTW has no
            // underscore before TW while vfx_arbalest_fire_TW has one. Copy names character for
            // character when adding or editing entries.
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "digg_v3_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "digg_pickaxearrow_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "digg_pickaxebolt_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "VFX_pickaxearrowaoe_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "DemonicAxe_fireburn_AOE_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_Potion_stamina_medium_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "ChainLightningMistlands_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_chainlightning_spread_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_arrowhitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_blockedTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_bow_fireTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_clubhitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_firearrow_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_frostarrow_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_HitSparksFistTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_Place_diggTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_sledge_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_sledge_iron_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_surtr_sledge_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_njord_sledge_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_arbalest_fire_TW");
            // hitSparksVfx is the most reused visual in this method. It goes through UseVFX to the
            // three greatbow piercing effects, Smasher, Juggernaut, both Decapitator effects,
            // Executioner and HacknSlash.
            var hitSparksVfx = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_HitSparksTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_sledgebonemass_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_warpikejumpAOE_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_warpikeanimationAOE_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_warpikeDvergrjump_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_troll_rock_destroyed_improved_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_FistNjordAOE_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_FistDvergr_secondary_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_YagluthBlade_meteorstart_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_demonicaxe_jump_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_dualblade_fire_jump_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_dualblade_ice_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_dragonslayer_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_kromaxe_jump_hitTW");
            // dummyVfx is kept in a local only for the Eikthyr crossbow setup in the Items region;
            // no status effect in the StatusEffects region uses it.
            var dummyVfx = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_dummy_SE_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_GlacierRockDestroyed_small_TW");

            // These placement, destruction, harvesting and crafting effects are registered through
            // PieceManager's prefab registration, not ItemManager's.
            PiecePrefabManager.RegisterPrefab(packageName, "VFX_lightning_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_Place_stone_wall_2x1TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_SawDustTW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_ExtensionConnectionTW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_build_lowfog_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_Place_workbench_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_Place_wood_beam_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_Place_wood_wall_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_Place_wood_pole_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_logdestroyed_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_RockDestroyed_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_RockHit_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_pickable_pick_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_bush_leaf_puff_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_bush_destroyed_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_tree_fall_hit_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "fx_WaterImpact_Big_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "vfx_turnip_grow_TW");

            // The camera-shake and lightning area prefabs return to ItemManager's PrefabManager.
            // None of their return values is kept, so nothing else in this method refers to them
            // after registration.
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_block_camshakeTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_hit_camshake_knifeTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_hit_camshakeTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_swing_camshakeTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_spinlightning_aoe_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_axelightning_aoe_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_lancelightning_aoe_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_sledge_demolisher_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_claymorelightning_aoe_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_bastardlightning_aoe_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_raven_despawn_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_lightningcasting_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_warpikelightning_aoe_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_YagluthBlade_meteor_explosion_TW");
            
            // Both names in this small group are registered with no local kept. fx_eikthyrcrossbow
            // is written without any TW suffix, and the string is looked up exactly as written.
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_eikthyrcrossbow");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_meteor_explosion_TW");

            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_BastardSecondary_conewave_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_BastardSecondary_hit_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "fx_BastardDwarvenSecondary_conewave_TW");
            // Five of the six effect visuals in this group are kept in locals for the UseVFX calls
            // below. Adrenaline, Haste, Vampirism and Bash each get their own visual, and bleedVfx
            // is shared by Bleeding, BleedingSecondaryAttack and Impale. burning_effect_TW is
            // registered with no local.
            var adrenalineVfx = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "adrenaline_effect_TW");
            var hasteVfx = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "haste_effect_TW");
            var vampirismVfx = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vampirism_effect_TW");
            var bashVfx = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "bash_effect_TW");
            var bleedVfx = PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "bleed_effect_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "burning_effect_TW");
            // This line uses the RegisterPrefab overload that takes the bundle name string
            // directly instead of the result of RegisterAssetBundle. The ammunition, throwing-axe
            // and weapon projectile prefabs in the Items region use the same overload.
            PrefabManager.RegisterPrefab(packageName, "greatbowmoder_explosion_TW");


            // Weapon sound prefabs are registered the same way as the visuals, through
            // ItemManager's PrefabManager, and no local is kept for any of them in this method.
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName),"sfx_axethrow_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_throwaxesecondary_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_arrow_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_atgeir_attack_secondaryTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_atgeir_attackTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_axe_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_axe_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_battleaxe_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_battleaxe_swing_woshTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_bow_drawTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_claw_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_firearrow_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_fist_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_claymore_swing_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_fist_metal_blockedTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_fist_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_frostarrow_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_knife_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_lightningarrow_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_metal_blockedTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_pickaxe_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_pickaxe_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_rock_destroyedTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_sledge_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_sledge_iron_hit_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_spear_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_spear_pokeTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_spear_throwTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_sword_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_sword_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_torch_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_unarmed_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_unarmed_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_wolf_attackTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_wood_blockedTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_wood_destroyedTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_oozebomb_explode_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_club_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_club_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_metal_shield_blocked_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_battlehammer_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_dualhammer_hit_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_arbalest_fire_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_bomb_throw_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_spiritbomb_throw_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_overhead_hitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_overhead_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_blob_attack_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_bow_fire_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_insect_attackTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_fistblackmetal_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_meteorhit_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_meteorstart_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_fireattack_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_sledge_lowervolhitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_knuckleduster_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_knuckles_slamhitTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_sledge_swingTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_iceball_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_iceblast_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_ice_destroyed_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_minerock_destroyedTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_dualblade_jump_hit_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_warpike_secondaryTW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_greydwarf_attack_hit_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_YagluthBladeSecondary_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "sfx_kromaxe_secondaryhit_TW");

            // Crafting, repair, building and gathering sounds use PieceManager's registration,
            // like the piece effects above. The weapon sounds before them use ItemManager's.
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_gui_repairitem_forgeTW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_gui_craftitem_forgeTW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_gui_craftitem_forge_endTW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_build_forgottenforge_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_build_hammer_metalTW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_build_hammer_woodTW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_build_ymirforge_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_gui_craftitem_workbench_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_gui_craftitem_workbench_end_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_gui_repairitem_workbench_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_build_hammer_default_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_tree_hit_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_wood_break_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_rock_hit_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_pickable_pick_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_bush_hit_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_tree_fall_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_tree_fall_hit_TW");
            PiecePrefabManager.RegisterPrefab(packageName, "sfx_build_cultivator_TW");

            // Four large destruction visuals close the region. They are registered like the other
            // ItemManager prefabs, with no local kept.
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_VolcanicRockDestroyed_large_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_GlacierRockDestroyed_large_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_VolcanicPillarDestroyed_large_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "vfx_IceBlockDestroyed_large_TW");
            #endregion
            #region Animations
            // Each call registers replacement animations from the packageName bundle by name.
            // Calls that pass three names ending in 0, 1 and 2 keep those three steps together in
            // one set. Calls with a single name register one animation on its own.
            AnimationReplaceManager.AddAnimationSet(packageName, "OverheadSlashBattleaxe");
            AnimationReplaceManager.AddAnimationSet(packageName, "ChargedSlashTwoHanded");
            AnimationReplaceManager.AddAnimationSet(packageName, "SpinAttackNonSpear");
            // The DualBladeMain and CultistStaffMain sets have no matching Secondary_TW entry in
            // this region. The DualAxe, DualSwords, DualHammer, DualSpear, Warpike and ThrowAttack
            // sets further down each have one.
            AnimationReplaceManager.AddAnimationSet(packageName, "DualBladeMain0", "DualBladeMain1", "DualBladeMain2");
            AnimationReplaceManager.AddAnimationSet(packageName, "CultistStaffMain0", "CultistStaffMain1",
                "CultistStaffMain2");
            AnimationReplaceManager.AddAnimationSet(packageName, "SkrymirSecondary_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "StaffStormSecondary_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "DualAxeMain0", "DualAxeMain1", "DualAxeMain2");
            AnimationReplaceManager.AddAnimationSet(packageName, "DualAxeSecondary_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "DualSwordsMain0", "DualSwordsMain1", "DualSwordsMain2");
            AnimationReplaceManager.AddAnimationSet(packageName, "DualSwordsSecondary_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "DualHammerMain0", "DualHammerMain1", "DualHammerMain2");
            AnimationReplaceManager.AddAnimationSet(packageName, "DualHammerSecondary_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "DualSpearMain0", "DualSpearMain1", "DualSpearMain2");
            AnimationReplaceManager.AddAnimationSet(packageName, "DualSpearSecondary_TW");
            // JumpSecondaryAttack_TW is registered on its own, not beside any three-step Main set.
            AnimationReplaceManager.AddAnimationSet(packageName, "JumpSecondaryAttack_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "WarpikeMain0", "WarpikeMain1", "WarpikeMain2");
            AnimationReplaceManager.AddAnimationSet(packageName, "WarpikeSecondary_TW");
            // The five fist animations from here to RightPowerUppercut_TW are all single-name
            // sets; none of them is grouped with another.
            AnimationReplaceManager.AddAnimationSet(packageName, "FistSlamJumpAnimation_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "FistLeftRightComboAnimation_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "FistAttackSecondary_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "FistDoubleHit_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "RightPowerUppercut_TW");
            AnimationReplaceManager.AddAnimationSet(packageName, "ThrowAttackMain0", "ThrowAttackMain1", "ThrowAttackMain2");
            AnimationReplaceManager.AddAnimationSet(packageName, "ThrowAttackSecondary_TW");
            // Unlike the other secondary names, this one has an underscore between YagluthBlade
            // and Secondary. The string is matched against the bundle exactly as written.
            AnimationReplaceManager.AddAnimationSet(packageName, "YagluthBlade_Secondary_TW");

            #endregion
            #region StatusEffects

            // Status effects are bound to items by prefab name. The name must equal the one given
            // to new Item(...) in the Items region, for example FistQueen_TW further down. The
            // number after the name is passed per item and varies by effect; here it is 2 for
            // FistQueen_TW and 1 for FistChitin_TW.
            StatusEffects.BleedingSecondaryAttack.AddToItem("FistQueen_TW", 2);
            StatusEffects.BleedingSecondaryAttack.AddToItem("FistChitin_TW", 1);
            StatusEffects.BleedingSecondaryAttack.UseVFX(bleedVfx);

            // Haste is added with no number. KnifeViper_TW and FistBlackmetal_TW also receive
            // Adrenaline below, so each of those two items ends up with both effects.
            StatusEffects.Haste.AddToItem("KnifeViper_TW");
            StatusEffects.Haste.AddToItem("FistBlackmetal_TW");
            StatusEffects.Haste.UseVFX(hasteVfx);
            StatusEffects.Haste.UseIcon(ghostIcon);


            // Ghost receives only an icon here. No AddToItem or UseVFX call names it anywhere in
            // this method.
            StatusEffects.Ghost.UseIcon(ghostIcon);
            
            // Each greatbow has its own piercing effect: Moder for GreatbowModer_TW, Plains for
            // GreatbowBlackmetal_TW and Mistlands for GreatbowDvergr_TW. All three pass 100 and
            // share hitSparksVfx. The visuals are assigned before the items are added, while most
            // other effects here do it the other way round.
            StatusEffects.PiercingGreatbowModer.UseVFX(hitSparksVfx);
            StatusEffects.PiercingGreatbowPlains.UseVFX(hitSparksVfx);
            StatusEffects.PiercingGreatbowMistlands.UseVFX(hitSparksVfx);
            StatusEffects.PiercingGreatbowModer.AddToItem("GreatbowModer_TW", 100);
            StatusEffects.PiercingGreatbowPlains.AddToItem("GreatbowBlackmetal_TW", 100);
            StatusEffects.PiercingGreatbowMistlands.AddToItem("GreatbowDvergr_TW", 100);
            
            
            // Adrenaline's number rises across its three items in the order listed: 10 for
            // KnifeViper_TW, 14 for FistBlackmetal_TW and 16 for FistDvergr_TW.
            StatusEffects.Adrenaline.UseVFX(adrenalineVfx);
            StatusEffects.Adrenaline.AddToItem("KnifeViper_TW",10);
            StatusEffects.Adrenaline.AddToItem("FistBlackmetal_TW",14);
            StatusEffects.Adrenaline.AddToItem("FistDvergr_TW",16);

            // Smasher goes to two battlehammers, BattlehammerDvergr_TW and BattlehammerElder_TW,
            // each with 100.
            StatusEffects.Smasher.AddToItem("BattlehammerDvergr_TW", 100);
            StatusEffects.Smasher.AddToItem("BattlehammerElder_TW", 100);
            StatusEffects.Smasher.UseVFX(hitSparksVfx);

            // Bleeding has a single item, FistSilver_TW with 1. It shares bleedVfx with the
            // secondary-attack bleed above.
            StatusEffects.Bleeding.AddToItem("FistSilver_TW", 1);
            StatusEffects.Bleeding.UseVFX(bleedVfx);

            
            // Juggernaut is given to all seven warpikes created in the Items region, from
            // WarpikeBone_TW to WarpikeFlametal_TW, each with 100.
            StatusEffects.Juggernaut.UseVFX(hitSparksVfx);
            StatusEffects.Juggernaut.AddToItem("WarpikeBone_TW", 100);
            StatusEffects.Juggernaut.AddToItem("WarpikeElder_TW", 100);
            StatusEffects.Juggernaut.AddToItem("WarpikeChitin_TW", 100);
            StatusEffects.Juggernaut.AddToItem("WarpikeObsidian_TW", 100);
            StatusEffects.Juggernaut.AddToItem("WarpikeBlackmetal_TW", 100);
            StatusEffects.Juggernaut.AddToItem("WarpikeDvergr_TW", 100);
            StatusEffects.Juggernaut.AddToItem("WarpikeFlametal_TW", 100);

            // Both Decapitator variants pass 100 and share hitSparksVfx. Decapitator4 covers
            // BastardDvergr_TW, BastardFlametal_TW, BattleaxeDvergr_TW, BattleaxeFlametal_TW and
            // DualSwordScimitar_TW. Decapitator5 covers FistFlametal_TW and ThrowAxeDvergr_TW.
            StatusEffects.Decapitator4.UseVFX(hitSparksVfx);
            StatusEffects.Decapitator5.UseVFX(hitSparksVfx);
            StatusEffects.Decapitator4.AddToItem("BastardDvergr_TW",100);
            StatusEffects.Decapitator4.AddToItem("BastardFlametal_TW",100);
            StatusEffects.Decapitator4.AddToItem("BattleaxeDvergr_TW",100);
            StatusEffects.Decapitator4.AddToItem("BattleaxeFlametal_TW",100);
            StatusEffects.Decapitator4.AddToItem("DualSwordScimitar_TW",100);
            StatusEffects.Decapitator5.AddToItem("FistFlametal_TW",100);
            StatusEffects.Decapitator5.AddToItem("ThrowAxeDvergr_TW",100);

            // Executioner has a single item, ClaymoreDvergr_TW, with 15. No other effect in this
            // region uses that value.
            StatusEffects.Executioner.UseVFX(hitSparksVfx);
            StatusEffects.Executioner.AddToItem("ClaymoreDvergr_TW", 15);

            // Impale goes to the two lances, 1 for LanceBlackmetal_TW and 2 for LanceDvergr_TW.
            // Both lances also get attack speed values in the Items region.
            StatusEffects.Impale.UseVFX(bleedVfx);
            StatusEffects.Impale.AddToItem("LanceBlackmetal_TW", 1);
            StatusEffects.Impale.AddToItem("LanceDvergr_TW", 2);

            // Bash goes to five of the eight sledges created below, with values 3, 2, 3, 4 and 5
            // in the order listed. SledgeStagbreaker_TW, SledgeBronze_TW and SledgeIron_TW are not
            // given Bash.
            StatusEffects.Bash.UseVFX(bashVfx);
            StatusEffects.Bash.AddToItem("SledgeBonemass_TW", 3);
            StatusEffects.Bash.AddToItem("SledgeSilver_TW", 2);
            StatusEffects.Bash.AddToItem("SledgeBlackmetal_TW", 3);
            StatusEffects.Bash.AddToItem("SledgeDemolisher_TW", 4);
            StatusEffects.Bash.AddToItem("SledgeFlametal_TW", 5);

            
            // The scythe effect uses the bleed icon, loaded from BleedIcon.png, and its own
            // vampirism_effect_TW visual.
            StatusEffects.Vampirism.AddToItem("ScytheVampiric_TW", 6);
            StatusEffects.Vampirism.UseIcon(bleedIcon);
            StatusEffects.Vampirism.UseVFX(vampirismVfx);

            // Together with BleedingSecondaryAttack above, this gives FistQueen_TW two effects
            // from this region. KnifeViper_TW and FistBlackmetal_TW likewise carry two, Haste and
            // Adrenaline.
            StatusEffects.HacknSlash.AddToItem("FistQueen_TW", 100);
            StatusEffects.HacknSlash.UseVFX(hitSparksVfx);

            #endregion
            #region Items
            //RUNES
            Item toim1 = new Item(packageName, "AncientArtifact_TW");
            // Configurability.Recipe exposes only the recipe part of each item in ItemManager's
            // generated configuration. The runes, the artifact, the scroll and FreyjaEssence_TW
            // get no station, requirements or drops in this method.
            toim1.Configurable = Configurability.Recipe;
            Item toim2 = new Item(packageName, "AncientScroll_TW");
            toim2.Configurable = Configurability.Recipe;
            // The scroll is the only item in this rune group that sets CraftAmount, to 1.
            toim2.CraftAmount = 1;
            Item toim3 = new Item(packageName, "RuneBer_TW");
            toim3.Configurable = Configurability.Recipe;
            Item toim4 = new Item(packageName, "RuneAlgiz_TW");
            toim4.Configurable = Configurability.Recipe;
            Item toim5 = new Item(packageName, "RuneDagaz_TW");
            toim5.Configurable = Configurability.Recipe;
            Item toim6 = new Item(packageName, "RuneEihwaz_TW");
            toim6.Configurable = Configurability.Recipe;
            Item toim7 = new Item(packageName, "RuneFehu_TW");
            toim7.Configurable = Configurability.Recipe;
            Item toim8 = new Item(packageName, "RuneJara_TW");
            toim8.Configurable = Configurability.Recipe;
            Item toim9 = new Item(packageName, "RuneMannaz_TW");
            toim9.Configurable = Configurability.Recipe;
            Item toim10 = new Item(packageName, "RuneOthala_TW");
            toim10.Configurable = Configurability.Recipe;
            Item toim11 = new Item(packageName, "RunePerth_TW");
            toim11.Configurable = Configurability.Recipe;
            Item toim12 = new Item(packageName, "RuneRaidho_TW");
            toim12.Configurable = Configurability.Recipe;
            Item toim13 = new Item(packageName, "RuneThurisaz_TW");
            toim13.Configurable = Configurability.Recipe;
            Item toim14 = new Item(packageName, "FreyjaEssence_TW");
            toim14.Configurable = Configurability.Recipe;
            
            //MATERIALS
            Item item5 = new Item(packageName, "VenomousFang_TW");
            // DropsFrom chances are fractions of one: Tick drops the fang 8% of the time, Seeker
            // 15%, SeekerBrute 25% and Gjall 50%. The two trailing numbers on SeekerBrute and
            // Gjall are the minimum and maximum count, so a successful roll gives 1 or 2. The fang
            // is a requirement of several Dvergr weapons further down.
            item5.Configurable = Configurability.Recipe;
            item5.DropsFrom.Add("Tick", chance: 0.08f);
            item5.DropsFrom.Add("SeekerBrute", 0.25f, 1, 2);
            item5.DropsFrom.Add("Seeker", chance: 0.15f);
            item5.DropsFrom.Add("Gjall", 0.5f, 1, 2);

            // Black dye is crafted at the workbench, level 1, from 2 Blueberries and 2 Coal. It is
            // itself an ingredient of JuteBlack_TW just below, at 3 per craft.
            Item item6 = new Item(packageName, "DyeBlack_TW");
            item6.Configurable = Configurability.Recipe;
            item6.Crafting.Add(CraftingTable.Workbench, 1);
            item6.RequiredItems.Add("Blueberries", 2);
            item6.RequiredItems.Add("Coal", 2);
            item6.CraftAmount = 1;
            // DarkCrystal_TW only drops, from five creatures at 15% to 35%. Gjall gives the best
            // chance at 0.35. Many Dvergr-tier weapons and the carapace tower shield require it.
            Item item7 = new Item(packageName, "DarkCrystal_TW");
            item7.Configurable = Configurability.Recipe;
            item7.DropsFrom.Add("Dverger", chance: 0.15f);
            item7.DropsFrom.Add("DvergerMage", chance: 0.25f);
            item7.DropsFrom.Add("SeekerBrute", chance: 0.2f);
            item7.DropsFrom.Add("Seeker", chance: 0.15f);
            item7.DropsFrom.Add("Gjall", chance: 0.35f);
            // JuteBlack_TW has both a recipe, at the mage table from 1 JuteBlue and 3 DyeBlack_TW,
            // and drops: 35% from DvergerMage and 25% from Dverger.
            Item item8 = new Item(packageName, "JuteBlack_TW");
            item8.Configurable = Configurability.Recipe;
            item8.Crafting.Add(CraftingTable.MageTable, 1);
            item8.RequiredItems.Add("JuteBlue", 1);
            item8.RequiredItems.Add("DyeBlack_TW", 3);
            item8.DropsFrom.Add("DvergerMage", chance: 0.35f);
            item8.DropsFrom.Add("Dverger", chance: 0.25f);
            // GoblinScraps_TW, ProwlerFang_TW, GrizzlyBearPelt_TW, RazorbackLeather_TW and
            // RazorbackTusk_TW get no recipe and no drop in this method, like Topaz_TW and
            // Sapphire_TW further down.
            Item itemshit1 = new Item(packageName, "GoblinScraps_TW");
            itemshit1.Configurable = Configurability.Recipe;
            Item item2 = new Item(packageName, "ProwlerFang_TW");
            item2.Configurable = Configurability.Recipe;
            Item item4 = new Item(packageName, "LoxBone_TW");
            item4.Configurable = Configurability.Recipe;
            // Lox drop LoxBone_TW 75% of the time, 1 or 2 at once. Most Blackmetal weapons below
            // require it.
            item4.DropsFrom.Add("Lox", 0.75f, 1, 2);
            Item item9 = new Item(packageName, "GrizzlyBearPelt_TW");
            item9.Configurable = Configurability.Recipe;
            Item item10 = new Item(packageName, "RottenPelt_TW");
            item10.Configurable = Configurability.Recipe;
            // Regular and ranged draugr drop the pelt at 12% and elite draugr at 35%. The pelt
            // feeds the third fletcher extension, the rotten cape, the bloodthirst scythes, the
            // iron fist and the iron cudgel.
            item10.DropsFrom.Add("Draugr", chance: 0.12f);
            item10.DropsFrom.Add("Draugr_Ranged", chance: 0.12f);
            item10.DropsFrom.Add("Draugr_Elite", chance: 0.35f);
            Item item11 = new Item(packageName, "TrollBone_TW");
            item11.Configurable = Configurability.Recipe;
            // Trolls drop the bone 85% of the time, 1 or 2 at once. The bone is required by the
            // second fletcher extension, the trollbone bow and the trollbone battlehammer.
            item11.DropsFrom.Add("Troll", 0.85f, 1, 2);
            Item item12 = new Item(packageName, "RazorbackLeather_TW");
            item12.Configurable = Configurability.Recipe;
            Item item13 = new Item(packageName, "RazorbackTusk_TW");
            item13.Configurable = Configurability.Recipe;
            Item gem1 = new Item(packageName, "Emerald_TW");
            gem1.Configurable = Configurability.Recipe;
            // Each of the first four gems has a common, an uncommon and a boss source. For
            // Emerald_TW those are 3% from GoblinBrute, 8% from GoblinShaman and a certain 100%
            // from GoblinKing. Onyx_TW and Diamond_TW differ at the boss step, with 50% from
            // Bonemass and 80% from Dragon.
            gem1.DropsFrom.Add("GoblinBrute", chance: 0.03f);
            gem1.DropsFrom.Add("GoblinShaman", chance: 0.08f);
            gem1.DropsFrom.Add("GoblinKing", chance: 1f);
            Item gem2 = new Item(packageName, "Amethyst_TW");
            gem2.Configurable = Configurability.Recipe;
            gem2.DropsFrom.Add("SeekerBrute", chance: 0.03f);
            gem2.DropsFrom.Add("Gjall", chance: 0.08f);
            gem2.DropsFrom.Add("SeekerQueen", chance: 1f);
            Item gem3 = new Item(packageName, "Onyx_TW");
            gem3.Configurable = Configurability.Recipe;
            gem3.DropsFrom.Add("Draugr_Elite", chance: 0.03f);
            gem3.DropsFrom.Add("Abomination", chance: 0.08f);
            gem3.DropsFrom.Add("Bonemass", chance: 0.5f);
            Item gem4 = new Item(packageName, "Diamond_TW");
            gem4.Configurable = Configurability.Recipe;
            gem4.DropsFrom.Add("StoneGolem", chance: 0.03f);
            gem4.DropsFrom.Add("Fenring_Cultist", chance: 0.08f);
            gem4.DropsFrom.Add("Dragon", chance: 0.8f);
            Item gem5 = new Item(packageName, "Topaz_TW");
            gem5.Configurable = Configurability.Recipe;
            Item gem6 = new Item(packageName, "Sapphire_TW");
            gem6.Configurable = Configurability.Recipe;

            //MEAD
            Item toim15 = new Item(packageName, "MeadBaseLingeringStaminaMinor_TW");
            // Each mead pair is a base crafted at the mead cauldron, level 1, and a finished mead
            // with no recipe of its own. The minor lingering stamina base takes 3 MeadTasty, 5
            // MushroomYellow and 10 Honey.
            toim15.Configurable = Configurability.Recipe;
            toim15.Crafting.Add(CraftingTable.MeadCauldron, 1);
            toim15.RequiredItems.Add("MeadTasty", 3);
            toim15.RequiredItems.Add("MushroomYellow", 5);
            toim15.RequiredItems.Add("Honey", 10);
            Item toim16 = new Item(packageName, "MeadStaminaLingeringMinor_TW");
            toim16.Configurable = Configurability.Recipe;
            // Pairs the base with its finished mead by passing both Item prefabs, base first. Both
            // Items must already be constructed, since the call reads their Prefab properties.
            fermentersless.Add(toim15.Prefab, toim16.Prefab);

            Item toim17 = new Item(packageName, "MeadBaseLingeringStaminaMedium_TW");
            toim17.Configurable = Configurability.Recipe;
            toim17.Crafting.Add(CraftingTable.MeadCauldron, 1);
            toim17.RequiredItems.Add("MeadTasty", 3);
            // The medium base differs from the minor one only in Cloudberry instead of
            // MushroomYellow; both use 3 MeadTasty and 10 Honey.
            toim17.RequiredItems.Add("Cloudberry", 5);
            toim17.RequiredItems.Add("Honey", 10);
            Item toim18 = new Item(packageName, "MeadStaminaLingeringMedium_TW");
            toim18.Configurable = Configurability.Recipe;
            fermentersless.Add(toim17.Prefab, toim18.Prefab);

            Item toim19 = new Item(packageName, "MeadBaseLightningResist_TW");
            toim19.Configurable = Configurability.Recipe;
            toim19.Crafting.Add(CraftingTable.MeadCauldron, 1);
            toim19.RequiredItems.Add("Honey", 12);
            toim19.RequiredItems.Add("Barley", 5);
            toim19.RequiredItems.Add("Flax", 7);
            Item toim20 = new Item(packageName, "MeadLightningResist_TW");
            toim20.Configurable = Configurability.Recipe;
            // The lightning resist pair is the only one added to fermenters; both lingering
            // stamina pairs go to fermentersless.
            fermenters.Add(toim19.Prefab, toim20.Prefab);
            
            //CAPE
            Item toim21 = new Item(packageName, "CapeRotten_TW");
            // The cape is made at the workbench, level 2. Its upgrade list halves each material (6
            // to 3 RottenPelt_TW, 8 to 4 Guck, 4 to 2 Ooze), leaves out the TrophyBlob and adds
            // Upgrader2Armor.
            toim21.Configurable = Configurability.Recipe;
            toim21.Crafting.Add(CraftingTable.Workbench, 2);
            toim21.RequiredItems.Add("RottenPelt_TW", 6);
            toim21.RequiredItems.Add("Guck", 8);
            toim21.RequiredItems.Add("Ooze", 4);
            toim21.RequiredItems.Add("TrophyBlob");
            toim21.RequiredUpgradeItems.Add("RottenPelt_TW", 3);
            toim21.RequiredUpgradeItems.Add("Guck", 4);
            toim21.RequiredUpgradeItems.Add("Ooze", 2);
            // The Upgrader entries are the only requirements written with four arguments, 1, 0 and
            // true after the name. Every item in this region with upgrade costs adds exactly one
            // of them. Weapons use an UpgraderNWeapon name and the cape and shields an
            // UpgraderNArmor name.
            toim21.RequiredUpgradeItems.Add("Upgrader2Armor", 1, 0, true);
            toim21.CraftAmount = 1;
            // QualityResultAmountMultiplier is set to 0 here and on every weapon and shield with
            // upgrade costs. The ammunition, materials and meads leave it at its default.
            toim21.QualityResultAmountMultiplier = 0f;
            //ARROWS

            Item itemtoca1 = new Item(packageName, "ArrowBone_TW");
            // Each ammunition recipe in this group yields 20 per craft at fletcher table level 1,
            // and its projectile prefab is registered right after it. Projectile names do not
            // follow the item names, as with ArrowBone_TW and arrowbone_projectile_TW or
            // BoltFire_TW and firebolt_projectile_TW, so each must be copied exactly.
            itemtoca1.Configurable = Configurability.Recipe;
            itemtoca1.Crafting.Add("FletcherTable_TW", 1);
            itemtoca1.RequiredItems.Add("Wood", 8);
            itemtoca1.RequiredItems.Add("BoneFragments", 4);
            itemtoca1.RequiredItems.Add("Feathers", 2);
            itemtoca1.CraftAmount = 20;
            PrefabManager.RegisterPrefab(packageName, "arrowbone_projectile_TW");

            Item itemtoca7 = new Item(packageName, "ArrowPickaxe_TW");
            itemtoca7.Configurable = Configurability.Recipe;
            itemtoca7.Crafting.Add("FletcherTable_TW", 1);
            itemtoca7.RequiredItems.Add("ElderBark", 8);
            itemtoca7.RequiredItems.Add("Resin", 1);
            itemtoca7.RequiredItems.Add("SurtlingCore", 1);
            itemtoca7.RequiredItems.Add("Feathers", 2);
            itemtoca7.CraftAmount = 20;
            PrefabManager.RegisterPrefab(packageName, "arrowpickaxe_projectile_TW");
            
            // The explosive arrows and bolts register two prefabs each, a projectile and an
            // explosion, instead of the single projectile of the plain ammunition.
            Item itemtoca8 = new Item(packageName, "ArrowExplosiveLightning_TW");
            itemtoca8.Configurable = Configurability.Recipe;
            itemtoca8.Crafting.Add("FletcherTable_TW", 1);
            itemtoca8.RequiredItems.Add("YggdrasilWood", 8);
            itemtoca8.RequiredItems.Add("Carapace", 4);
            itemtoca8.RequiredItems.Add("Eitr", 1);
            itemtoca8.CraftAmount = 20;
            PrefabManager.RegisterPrefab(packageName, "bow_projectile_explosivelightning_TW");
            PrefabManager.RegisterPrefab(packageName, "arrowlightning_explosion_TW");
            
            Item itemtoca9 = new Item(packageName, "ArrowExplosivePoison_TW");
            itemtoca9.Configurable = Configurability.Recipe;
            itemtoca9.Crafting.Add("FletcherTable_TW", 1);
            itemtoca9.RequiredItems.Add("Wood", 8);
            itemtoca9.RequiredItems.Add("BlackMetal", 2);
            itemtoca9.RequiredItems.Add("Ooze", 2);
            itemtoca9.CraftAmount = 20;
            PrefabManager.RegisterPrefab(packageName, "bow_projectile_explosivepoison_TW");
            PrefabManager.RegisterPrefab(packageName, "arrowpoison_explosion_TW");

            // The spirit bomb is made at the cauldron, level 4, and yields 10 per craft instead of
            // the 20 given by the arrows and bolts.
            Item itemtoca10 = new Item(packageName, "BombSpirit_TW");
            itemtoca10.Configurable = Configurability.Recipe;
            itemtoca10.Crafting.Add(CraftingTable.Cauldron, 4);
            itemtoca10.RequiredItems.Add("SilverOre", 2);
            itemtoca10.RequiredItems.Add("WolfHairBundle", 2);
            itemtoca10.RequiredItems.Add("Cloudberry", 2);
            itemtoca10.CraftAmount = 10;
            PrefabManager.RegisterPrefab(packageName, "bombspirit_projectile_TW");
            PrefabManager.RegisterPrefab(packageName, "bombspirit_explosion_TW");

            // The first two bolts come from the workbench, at levels 1 and 2, rather than the
            // fletcher table. Every later bolt is crafted at the table.
            Item itemtocb1 = new Item(packageName, "BoltWood_TW");
            itemtocb1.Configurable = Configurability.Recipe;
            itemtocb1.Crafting.Add(CraftingTable.Workbench, 1);
            itemtocb1.RequiredItems.Add("Wood", 8);
            itemtocb1.CraftAmount = 20;
            PrefabManager.RegisterPrefab(packageName, "woodbolt_projectile_TW");
            Item itemtocb2 = new Item(packageName, "BoltAntler_TW");
            itemtocb2.Configurable = Configurability.Recipe;
            itemtocb2.Crafting.Add(CraftingTable.Workbench, 2);
            itemtocb2.RequiredItems.Add("Wood", 8);
            itemtocb2.RequiredItems.Add("HardAntler", 1);
            itemtocb2.CraftAmount = 20;
            
            PrefabManager.RegisterPrefab(packageName, "boltantler_projectile_TW");

            Item itemtocb4 = new Item(packageName, "BoltBronze_TW");
            itemtocb4.Configurable = Configurability.Recipe;
            itemtocb4.Crafting.Add("FletcherTable_TW", 1);
            itemtocb4.RequiredItems.Add("Wood", 8);
            itemtocb4.RequiredItems.Add("Bronze", 1);
            itemtocb4.RequiredItems.Add("Feathers", 2);
            itemtocb4.CraftAmount = 20;
            PrefabManager.RegisterPrefab(packageName, "bronzebolt_projectile_TW");
            Item itemtocb5 = new Item(packageName, "BoltFire_TW");
            itemtocb5.Configurable = Configurability.Recipe;
            itemtocb5.Crafting.Add("FletcherTable_TW", 1);
            itemtocb5.RequiredItems.Add("Wood", 8);
            itemtocb5.RequiredItems.Add("Resin", 6);
            itemtocb5.RequiredItems.Add("Feathers", 2);
            itemtocb5.CraftAmount = 20;
            PrefabManager.RegisterPrefab(packageName, "firebolt_projectile_TW");
            // The frost bolt is the only bolt with four requirements apart from the bronze-feather
            // pattern: 8 Wood, 3 Obsidian, 2 Feathers and 1 FreezeGland.
            Item itemtocb6 = new Item(packageName, "BoltFrost_TW");
            itemtocb6.Configurable = Configurability.Recipe;
            itemtocb6.Crafting.Add("FletcherTable_TW", 1);
            itemtocb6.RequiredItems.Add("Wood", 8);
            itemtocb6.RequiredItems.Add("Obsidian", 3);
            itemtocb6.RequiredItems.Add("Feathers", 2);
            itemtocb6.RequiredItems.Add("FreezeGland", 1);
            itemtocb6.CraftAmount = 20;
            
            PrefabManager.RegisterPrefab(packageName, "frostbolt_projectile_TW");
            Item itemtocb7 = new Item(packageName, "BoltPoison_TW");
            itemtocb7.Configurable = Configurability.Recipe;
            itemtocb7.Crafting.Add("FletcherTable_TW", 1);
            itemtocb7.RequiredItems.Add("Wood", 8);
            itemtocb7.RequiredItems.Add("Obsidian", 4);
            itemtocb7.RequiredItems.Add("Feathers", 2);
            itemtocb7.RequiredItems.Add("Guck", 1);
            itemtocb7.CraftAmount = 20;
            
            PrefabManager.RegisterPrefab(packageName, "poisonbolt_projectile_TW");
            Item itemtocb8 = new Item(packageName, "BoltSilver_TW");
            itemtocb8.Configurable = Configurability.Recipe;
            itemtocb8.Crafting.Add("FletcherTable_TW", 1);
            itemtocb8.RequiredItems.Add("Wood", 8);
            itemtocb8.RequiredItems.Add("Silver", 1);
            itemtocb8.RequiredItems.Add("Feathers", 2);
            itemtocb8.CraftAmount = 20;
            
            PrefabManager.RegisterPrefab(packageName, "silverbolt_projectile_TW");
            Item itemtocb9 = new Item(packageName, "BoltBlunt_TW");
            itemtocb9.Configurable = Configurability.Recipe;
            itemtocb9.Crafting.Add("FletcherTable_TW", 1);
            itemtocb9.RequiredItems.Add("Wood", 8);
            itemtocb9.RequiredItems.Add("Obsidian", 1);
            itemtocb9.RequiredItems.Add("Iron", 1);
            itemtocb9.RequiredItems.Add("Feathers", 2);
            itemtocb9.CraftAmount = 20;
            
            PrefabManager.RegisterPrefab(packageName, "bluntbolt_projectile_TW");
            // BoltPickaxe_TW costs exactly what ArrowPickaxe_TW does: 8 ElderBark, 1 Resin, 1
            // SurtlingCore and 2 Feathers.
            Item itemtocb10 = new Item(packageName, "BoltPickaxe_TW");
            itemtocb10.Configurable = Configurability.Recipe;
            itemtocb10.Crafting.Add("FletcherTable_TW", 1);
            itemtocb10.RequiredItems.Add("ElderBark", 8);
            itemtocb10.RequiredItems.Add("Resin", 1);
            itemtocb10.RequiredItems.Add("SurtlingCore", 1);
            itemtocb10.RequiredItems.Add("Feathers", 2);
            itemtocb10.CraftAmount = 20;
            
            PrefabManager.RegisterPrefab(packageName, "pickaxebolt_projectile_TW");
            // The lightning bolt needs 2 Carapace where the matching arrow needs 4; its other
            // costs, 8 YggdrasilWood and 1 Eitr, are the same.
            Item itemtocb11 = new Item(packageName, "BoltExplosiveLightning_TW");
            itemtocb11.Configurable = Configurability.Recipe;
            itemtocb11.Crafting.Add("FletcherTable_TW", 1);
            itemtocb11.RequiredItems.Add("YggdrasilWood", 8);
            itemtocb11.RequiredItems.Add("Carapace", 2);
            itemtocb11.RequiredItems.Add("Eitr", 1);
            itemtocb11.CraftAmount = 20;
            
            PrefabManager.RegisterPrefab(packageName, "explosivelightningbolt_projectile_TW");
            PrefabManager.RegisterPrefab(packageName, "boltlightning_explosion_TW");
            // The poison bolt uses 2 Tar where the matching arrow uses 2 Ooze; both take 8 Wood
            // and 2 BlackMetal.
            Item itemtocb12 = new Item(packageName, "BoltExplosivePoison_TW");
            itemtocb12.Configurable = Configurability.Recipe;
            itemtocb12.Crafting.Add("FletcherTable_TW", 1);
            itemtocb12.RequiredItems.Add("Wood", 8);
            itemtocb12.RequiredItems.Add("BlackMetal", 2);
            itemtocb12.RequiredItems.Add("Tar", 2);
            itemtocb12.CraftAmount = 20;
            
            PrefabManager.RegisterPrefab(packageName, "explosivepoisonbolt_projectile_TW");
            PrefabManager.RegisterPrefab(packageName, "boltpoison_explosion_TW");

            //AXES
            Item itemtodd = new Item(packageName, "AxeSilver_TW");
            // Upgrade costs in this region are written as roughly half the crafting cost, rounded
            // down where needed: Silver 25 becomes 12, ElderBark 12 becomes 6 and WolfFang 6
            // becomes 3. The trophy appears only in the crafting list.
            itemtodd.Configurable = Configurability.Recipe;
            itemtodd.Crafting.Add(CraftingTable.Forge, 3);
            itemtodd.RequiredItems.Add("ElderBark", 12);
            itemtodd.RequiredItems.Add("Silver", 25);
            itemtodd.RequiredItems.Add("WolfFang", 6);
            itemtodd.RequiredItems.Add("TrophyWolf");
            itemtodd.RequiredUpgradeItems.Add("ElderBark", 6);
            itemtodd.RequiredUpgradeItems.Add("Silver", 12);
            itemtodd.RequiredUpgradeItems.Add("WolfFang", 3);
            itemtodd.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtodd.CraftAmount = 1;
            itemtodd.QualityResultAmountMultiplier = 0f;
            
            // The Dvergr axe is made at the black forge, level 1. Eitr drops from 12 to 4 on
            // upgrade, a third rather than the usual half.
            Item itemtode = new Item(packageName, "AxeDvergr_TW");
            itemtode.Configurable = Configurability.Recipe;
            itemtode.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtode.RequiredItems.Add("YggdrasilWood", 20);
            itemtode.RequiredItems.Add("Eitr", 12);
            itemtode.RequiredItems.Add("VenomousFang_TW", 10);
            itemtode.RequiredItems.Add("TrophyTick");
            itemtode.RequiredUpgradeItems.Add("YggdrasilWood", 10);
            itemtode.RequiredUpgradeItems.Add("Eitr", 4);
            itemtode.RequiredUpgradeItems.Add("VenomousFang_TW", 5);
            itemtode.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtode.CraftAmount = 1;
            itemtode.QualityResultAmountMultiplier = 0f;
            
            // The Flametal axe lists its trophy in both the crafting and the upgrade lists, so
            // each upgrade also costs a TrophyBonemawSerpent. The silver and Dvergr axes above
            // require their trophy only once.
            Item itemtodf = new Item(packageName, "AxeFlametal_TW");
            itemtodf.Configurable = Configurability.Recipe;
            itemtodf.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtodf.RequiredItems.Add("Blackwood", 16);
            itemtodf.RequiredItems.Add("FlametalNew", 14);
            itemtodf.RequiredItems.Add("BonemawSerpentTooth", 4);
            itemtodf.RequiredItems.Add("TrophyBonemawSerpent");
            itemtodf.RequiredUpgradeItems.Add("Blackwood", 8);
            itemtodf.RequiredUpgradeItems.Add("FlametalNew", 7);
            itemtodf.RequiredUpgradeItems.Add("BonemawSerpentTooth", 2);
            itemtodf.RequiredUpgradeItems.Add("TrophyBonemawSerpent");
            itemtodf.RequiredUpgradeItems.Add("Upgrader6Weapon", 1, 0, true);
            itemtodf.CraftAmount = 1;
            itemtodf.QualityResultAmountMultiplier = 0f;
            
            // The six throwing axes are built with AddThrowingAxe instead of new Item and then
            // configured like the rest. Each is attached to the "Throwing" skill, whose Skill
            // object is constructed only in the Skills region at the end of this method, so the
            // string here must equal that skill's name. Every throwing axe yields 10 per craft and
            // has no upgrade costs.
            Item itemtodg = AddThrowingAxe(packageName, "ThrowAxeFlint_TW");
            itemtodg.Configurable = Configurability.Recipe;
            AttachWeaponToSkill(itemtodg, "Throwing");
            itemtodg.Crafting.Add(CraftingTable.Workbench, 2);
            itemtodg.RequiredItems.Add("Wood", 8);
            itemtodg.RequiredItems.Add("Flint", 2);
            itemtodg.CraftAmount = 10;
            // Each throwing-axe projectile returned by RegisterPrefab is added to one of three
            // collections. Flint and Dvergr go to projectilePrefabsY, Bronze and Blackmetal to
            // projectilePrefabsZ, and Iron and Silver to projectilePrefabsX.
            projectilePrefabsY.Add(PrefabManager.RegisterPrefab(packageName, "ThrowAxeFlint_projectile_TW"));
            
            Item itemtodh = AddThrowingAxe(packageName, "ThrowAxeBronze_TW");
            itemtodh.Configurable = Configurability.Recipe;
            AttachWeaponToSkill(itemtodh, "Throwing");
            itemtodh.Crafting.Add(CraftingTable.Forge, 1);
            itemtodh.RequiredItems.Add("RoundLog", 8);
            itemtodh.RequiredItems.Add("Bronze", 2);
            itemtodh.CraftAmount = 10;
            projectilePrefabsZ.Add(PrefabManager.RegisterPrefab(packageName, "ThrowAxeBronze_projectile_TW"));
            
            Item itemtodi = AddThrowingAxe(packageName, "ThrowAxeIron_TW");
            itemtodi.Configurable = Configurability.Recipe;
            AttachWeaponToSkill(itemtodi, "Throwing");
            itemtodi.Crafting.Add(CraftingTable.Forge, 2);
            itemtodi.RequiredItems.Add("ElderBark", 8);
            itemtodi.RequiredItems.Add("Iron", 3);
            itemtodi.CraftAmount = 10;
            projectilePrefabsX.Add(PrefabManager.RegisterPrefab(packageName, "ThrowAxeIron_projectile_TW"));

            Item itemtodj = AddThrowingAxe(packageName, "ThrowAxeSilver_TW");
            itemtodj.Configurable = Configurability.Recipe;
            AttachWeaponToSkill(itemtodj, "Throwing");
            itemtodj.Crafting.Add(CraftingTable.Forge, 3);
            itemtodj.RequiredItems.Add("FineWood", 8);
            itemtodj.RequiredItems.Add("Silver", 3);
            itemtodj.CraftAmount = 10;
            projectilePrefabsX.Add(PrefabManager.RegisterPrefab(packageName, "ThrowAxeSilver_projectile_TW"));

            var BMthrow = AddThrowingAxe(packageName, "ThrowAxeBlackmetal_TW");
            // The shader swap is registered on the new prefab with ShaderType.CustomCreature, as
            // on most Blackmetal items, the two scimitars and the Blackmetal buckler below.
            MaterialReplacer.RegisterGameObjectForShaderSwap(BMthrow.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            BMthrow.Configurable = Configurability.Recipe;
            AttachWeaponToSkill(BMthrow, "Throwing");
            BMthrow.Crafting.Add(CraftingTable.Forge, 4);
            BMthrow.RequiredItems.Add("FineWood", 10);
            // LinenThread is added with no count. In this method every other requirement written
            // without a count names a trophy.
            BMthrow.RequiredItems.Add("LinenThread");
            BMthrow.RequiredItems.Add("BlackMetal", 3);
            BMthrow.CraftAmount = 10;
            projectilePrefabsZ.Add(PrefabManager.RegisterPrefab(packageName, "ThrowAxeBlackmetal_projectile_TW"));
        
            Item itemtodl = AddThrowingAxe(packageName, "ThrowAxeDvergr_TW");
            itemtodl.Configurable = Configurability.Recipe;
            AttachWeaponToSkill(itemtodl, "Throwing");
            itemtodl.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtodl.RequiredItems.Add("YggdrasilWood", 10);
            itemtodl.RequiredItems.Add("Carapace", 4);
            itemtodl.RequiredItems.Add("Eitr", 2);
            itemtodl.CraftAmount = 10;
            projectilePrefabsY.Add(PrefabManager.RegisterPrefab(packageName, "ThrowAxeDvergr_projectile_TW"));
            
            //SCYTHES
            Item itemtike = new Item(packageName, "DualScytheBloodthirst_TW");
            // Both scythes are attached to the "Scythes" skill, created in the Skills region at
            // the end, so this string must match that Skill's name. Each costs 40 Iron and a
            // TrophyBonemass at forge level 4, and the trophy is also charged on every upgrade.
            AttachWeaponToSkill(itemtike, "Scythes");
            itemtike.Configurable = Configurability.Recipe;
            itemtike.Crafting.Add(CraftingTable.Forge, 4);
            itemtike.RequiredItems.Add("Iron", 40);
            itemtike.RequiredItems.Add("RottenPelt_TW", 20);
            itemtike.RequiredItems.Add("Bloodbag", 20);
            itemtike.RequiredItems.Add("TrophyBonemass");
            itemtike.RequiredUpgradeItems.Add("Iron", 20);
            itemtike.RequiredUpgradeItems.Add("RottenPelt_TW", 10);
            itemtike.RequiredUpgradeItems.Add("Bloodbag", 10);
            itemtike.RequiredUpgradeItems.Add("TrophyBonemass");
            itemtike.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtike.CraftAmount = 1;
            itemtike.QualityResultAmountMultiplier = 0f;
            Item itemtikf = new Item(packageName, "ScytheVampiric_TW");
            AttachWeaponToSkill(itemtikf, "Scythes");
            itemtikf.Configurable = Configurability.Recipe;
            itemtikf.Crafting.Add(CraftingTable.Forge, 4);
            itemtikf.RequiredItems.Add("Iron", 40);
            itemtikf.RequiredItems.Add("WitheredBone", 18);
            itemtikf.RequiredItems.Add("Bloodbag", 16);
            itemtikf.RequiredItems.Add("TrophyBonemass");
            itemtikf.RequiredUpgradeItems.Add("Iron", 20);
            itemtikf.RequiredUpgradeItems.Add("WitheredBone", 9);
            itemtikf.RequiredUpgradeItems.Add("Bloodbag", 8);
            itemtikf.RequiredUpgradeItems.Add("TrophyBonemass");
            itemtikf.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtikf.CraftAmount = 1;
            itemtikf.QualityResultAmountMultiplier = 0f;
            // ScytheVampiric_TW is the only scythe given an attack speed value, 1.1 for main
            // attacks. It is also the item the Vampirism effect was bound to by name above.
            AttackSpeedSystem.RegisterMainAttacks(itemtikf.Prefab, 1.1f);

            Item itemtimb = new Item(packageName, "AtgeirFlint_TW");
            // The flint atgeir is made at workbench level 2 and upgrades with Upgrader0Weapon.
            // Every workbench-made weapon in this region uses that lowest upgrader.
            itemtimb.Configurable = Configurability.Recipe;
            itemtimb.Crafting.Add(CraftingTable.Workbench, 2);
            itemtimb.RequiredItems.Add("Flint", 8);
            itemtimb.RequiredItems.Add("Wood", 10);
            itemtimb.RequiredItems.Add("LeatherScraps", 4);
            itemtimb.RequiredUpgradeItems.Add("Flint", 4);
            itemtimb.RequiredUpgradeItems.Add("Wood", 5);
            itemtimb.RequiredUpgradeItems.Add("Upgrader0Weapon", 1, 0, true);
            itemtimb.CraftAmount = 1;
            
            itemtimb.QualityResultAmountMultiplier = 0f;
            Item itemtimc = new Item(packageName, "AtgeirSilver_TW");
            itemtimc.Configurable = Configurability.Recipe;
            itemtimc.Crafting.Add(CraftingTable.Forge, 3);
            itemtimc.RequiredItems.Add("ElderBark", 25);
            itemtimc.RequiredItems.Add("Silver", 25);
            itemtimc.RequiredItems.Add("WolfClaw", 8);
            itemtimc.RequiredItems.Add("TrophyCultist");
            itemtimc.RequiredUpgradeItems.Add("ElderBark", 12);
            itemtimc.RequiredUpgradeItems.Add("Silver", 12);
            itemtimc.RequiredUpgradeItems.Add("WolfClaw", 4);
            itemtimc.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtimc.CraftAmount = 1;
            itemtimc.QualityResultAmountMultiplier = 0f;
            // The Blackmetal trident costs 25 FineWood, 25 BlackMetal, 30 Chitin and a TrophyLox.
            // Its projectile prefab, registered right after, is named in the lowercase
            // projectile_tridentblackmetal_TW form.
            Item itemtimd = new Item(packageName, "TridentBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtimd.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtimd.Configurable = Configurability.Recipe;
            itemtimd.Crafting.Add(CraftingTable.Forge, 4);
            itemtimd.RequiredItems.Add("FineWood", 25);
            itemtimd.RequiredItems.Add("BlackMetal", 25);
            itemtimd.RequiredItems.Add("Chitin", 30);
            itemtimd.RequiredItems.Add("TrophyLox");
            itemtimd.RequiredUpgradeItems.Add("FineWood", 12);
            itemtimd.RequiredUpgradeItems.Add("BlackMetal", 12);
            itemtimd.RequiredUpgradeItems.Add("Chitin", 15);
            itemtimd.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtimd.CraftAmount = 1;
            itemtimd.QualityResultAmountMultiplier = 0f;
            PrefabManager.RegisterPrefab(packageName,
                "projectile_tridentblackmetal_TW");

            // All bastard swords except the Blackmetal and Dvergr ones get a main-attack value of
            // 1.4 from AttackSpeedSystem. The Dvergr and Flametal ones carry Decapitator4 from the
            // StatusEffects region.
            Item itemtiif = new Item(packageName, "BastardFlint_TW");
            itemtiif.Configurable = Configurability.Recipe;
            itemtiif.Crafting.Add(CraftingTable.Workbench, 2);
            itemtiif.RequiredItems.Add("Flint", 12);
            itemtiif.RequiredItems.Add("RoundLog", 6);
            itemtiif.RequiredItems.Add("GreydwarfEye");
            itemtiif.RequiredUpgradeItems.Add("Flint", 6);
            itemtiif.RequiredUpgradeItems.Add("RoundLog", 3);
            // This LeatherScraps line adds to RequiredItems even though it sits among the upgrade
            // entries, so crafting costs 12 Flint, 6 RoundLog, a GreydwarfEye and 2 LeatherScraps.
            itemtiif.RequiredItems.Add("LeatherScraps", 2);
            itemtiif.RequiredUpgradeItems.Add("Upgrader0Weapon", 1, 0, true);
            itemtiif.CraftAmount = 1;
            itemtiif.QualityResultAmountMultiplier = 0f;
           
            AttackSpeedSystem.RegisterMainAttacks(itemtiif.Prefab, 1.4f);
            Item itemtiig = new Item(packageName, "BastardBone_TW");
            itemtiig.Configurable = Configurability.Recipe;
            itemtiig.Crafting.Add(CraftingTable.Forge, 1);
            itemtiig.RequiredItems.Add("BoneFragments", 14);
            itemtiig.RequiredItems.Add("Copper", 8);
            itemtiig.RequiredItems.Add("TrophySkeleton");
            itemtiig.RequiredUpgradeItems.Add("BoneFragments", 7);
            itemtiig.RequiredUpgradeItems.Add("Copper", 4);
            itemtiig.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiig.CraftAmount = 1;
            itemtiig.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiig.Prefab, 1.4f);
            Item itemtiih = new Item(packageName, "BastardChitin_TW");
            itemtiih.Configurable = Configurability.Recipe;
            itemtiih.Crafting.Add(CraftingTable.Forge, 2);
            itemtiih.RequiredItems.Add("ElderBark", 14);
            itemtiih.RequiredItems.Add("Chitin", 30);
            itemtiih.RequiredItems.Add("Bronze", 12);
            itemtiih.RequiredUpgradeItems.Add("ElderBark", 7);
            itemtiih.RequiredUpgradeItems.Add("Chitin", 15);
            itemtiih.RequiredUpgradeItems.Add("Bronze", 6);
            itemtiih.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiih.CraftAmount = 1;
            itemtiih.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiih.Prefab, 1.4f);
            Item itemtiii = new Item(packageName, "BastardSilver_TW");
            itemtiii.Configurable = Configurability.Recipe;
            itemtiii.Crafting.Add(CraftingTable.Forge, 3);
            itemtiii.RequiredItems.Add("Silver", 25);
            itemtiii.RequiredItems.Add("ElderBark", 25);
            itemtiii.RequiredItems.Add("WolfFang", 10);
            itemtiii.RequiredItems.Add("TrophyFenring");
            itemtiii.RequiredUpgradeItems.Add("Silver", 12);
            itemtiii.RequiredUpgradeItems.Add("ElderBark", 12);
            itemtiii.RequiredUpgradeItems.Add("WolfFang", 5);
            itemtiii.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiii.CraftAmount = 1;
            itemtiii.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiii.Prefab, 1.4f);
            Item itemtiij = new Item(packageName, "BastardBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiij.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiij.Configurable = Configurability.Recipe;
            itemtiij.Crafting.Add(CraftingTable.Forge, 4);
            itemtiij.RequiredItems.Add("BlackMetal", 30);
            itemtiij.RequiredItems.Add("Tar", 16);
            itemtiij.RequiredItems.Add("LoxBone_TW", 6);
            itemtiij.RequiredItems.Add("TrophyGoblinBrute");
            itemtiij.RequiredUpgradeItems.Add("BlackMetal", 15);
            itemtiij.RequiredUpgradeItems.Add("Tar", 8);
            itemtiij.RequiredUpgradeItems.Add("LoxBone_TW", 3);
            itemtiij.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiij.CraftAmount = 1;
            itemtiij.QualityResultAmountMultiplier = 0f;
            // The Dvergr bastard sword is made at the black forge, level 1, from 25 Carapace, 15
            // Eitr, 10 VenomousFang_TW and a TrophyGjall; the upgrade list halves all but the
            // trophy.
            Item itemtiik = new Item(packageName, "BastardDvergr_TW");
            itemtiik.Configurable = Configurability.Recipe;
            itemtiik.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiik.RequiredItems.Add("Carapace", 25);
            itemtiik.RequiredItems.Add("Eitr", 15);
            itemtiik.RequiredItems.Add("VenomousFang_TW", 10);
            itemtiik.RequiredItems.Add("TrophyGjall");
            itemtiik.RequiredUpgradeItems.Add("Carapace", 10);
            itemtiik.RequiredUpgradeItems.Add("Eitr", 5);
            itemtiik.RequiredUpgradeItems.Add("VenomousFang_TW", 5);
            itemtiik.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiik.CraftAmount = 1;
            itemtiik.QualityResultAmountMultiplier = 0f;
            Item itemtiil = new Item(packageName, "BastardFlametal_TW");
            itemtiil.Configurable = Configurability.Recipe;
            itemtiil.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiil.RequiredItems.Add("FlametalNew", 30);
            itemtiil.RequiredItems.Add("CharredBone", 12);
            itemtiil.RequiredItems.Add("AskHide", 10);
            itemtiil.RequiredItems.Add("TrophyBonemawSerpent");
            itemtiil.RequiredUpgradeItems.Add("FlametalNew", 15);
            itemtiil.RequiredUpgradeItems.Add("CharredBone", 6);
            itemtiil.RequiredUpgradeItems.Add("AskHide", 5);
            itemtiil.RequiredUpgradeItems.Add("TrophyBonemawSerpent");
            itemtiil.RequiredUpgradeItems.Add("Upgrader6Weapon", 1, 0, true);
            itemtiil.CraftAmount = 1;
            itemtiil.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiil.Prefab, 1.4f);
            // Battleaxe
            Item itemtiim = new Item(packageName, "BattleaxeFlint_TW");
            // Of the ten battleaxes only the three Crystal variants get an attack speed value, 1.4
            // for main attacks. The Flint through Flametal axes register none.
            itemtiim.Configurable = Configurability.Recipe;
            itemtiim.Crafting.Add(CraftingTable.Workbench, 2);
            itemtiim.RequiredItems.Add("Flint", 10);
            itemtiim.RequiredItems.Add("Wood", 15);
            itemtiim.RequiredItems.Add("LeatherScraps", 2);
            itemtiim.RequiredUpgradeItems.Add("Flint", 6);
            itemtiim.RequiredUpgradeItems.Add("Wood", 8);
            itemtiim.RequiredUpgradeItems.Add("LeatherScraps", 2);
            itemtiim.RequiredUpgradeItems.Add("Upgrader0Weapon", 1, 0, true);
            itemtiim.CraftAmount = 1;
            itemtiim.QualityResultAmountMultiplier = 0f;
            Item itemtiin = new Item(packageName, "BattleaxeBronze_TW");
            itemtiin.Configurable = Configurability.Recipe;
            itemtiin.Crafting.Add(CraftingTable.Forge, 1);
            itemtiin.RequiredItems.Add("RoundLog", 16);
            itemtiin.RequiredItems.Add("Bronze", 12);
            itemtiin.RequiredItems.Add("TrophyGreydwarfBrute");
            itemtiin.RequiredUpgradeItems.Add("RoundLog", 8);
            itemtiin.RequiredUpgradeItems.Add("Bronze", 6);
            itemtiin.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiin.CraftAmount = 1;
            itemtiin.QualityResultAmountMultiplier = 0f;
            Item itemtiio = new Item(packageName, "BattleaxeIron_TW");
            itemtiio.Configurable = Configurability.Recipe;
            itemtiio.Crafting.Add(CraftingTable.Forge, 2);
            itemtiio.RequiredItems.Add("ElderBark", 15);
            itemtiio.RequiredItems.Add("Iron", 25);
            itemtiio.RequiredItems.Add("TrophyDraugrElite");
            itemtiio.RequiredUpgradeItems.Add("ElderBark", 8);
            itemtiio.RequiredUpgradeItems.Add("Iron", 12);
            itemtiio.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiio.CraftAmount = 1;
            itemtiio.QualityResultAmountMultiplier = 0f;
            Item itemtiip = new Item(packageName, "BattleaxeSilver_TW");
            itemtiip.Configurable = Configurability.Recipe;
            itemtiip.Crafting.Add(CraftingTable.Forge, 3);
            itemtiip.RequiredItems.Add("ElderBark", 25);
            itemtiip.RequiredItems.Add("Silver", 30);
            itemtiip.RequiredItems.Add("WolfFang", 8);
            itemtiip.RequiredItems.Add("TrophyFenring");
            itemtiip.RequiredUpgradeItems.Add("ElderBark", 12);
            itemtiip.RequiredUpgradeItems.Add("Silver", 15);
            itemtiip.RequiredUpgradeItems.Add("WolfFang", 4);
            itemtiip.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiip.CraftAmount = 1;
            itemtiip.QualityResultAmountMultiplier = 0f;
            Item itemtiiq = new Item(packageName, "BattleaxeBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiiq.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiiq.Configurable = Configurability.Recipe;
            itemtiiq.Crafting.Add(CraftingTable.Forge, 4);
            itemtiiq.RequiredItems.Add("FineWood", 30);
            itemtiiq.RequiredItems.Add("BlackMetal", 30);
            itemtiiq.RequiredItems.Add("LinenThread", 14);
            itemtiiq.RequiredItems.Add("TrophyLox");
            itemtiiq.RequiredUpgradeItems.Add("FineWood", 12);
            itemtiiq.RequiredUpgradeItems.Add("BlackMetal", 15);
            itemtiiq.RequiredUpgradeItems.Add("LinenThread", 7);
            itemtiiq.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiiq.CraftAmount = 1;
            itemtiiq.QualityResultAmountMultiplier = 0f;
            Item itemtiir = new Item(packageName, "BattleaxeDvergr_TW");
            itemtiir.Configurable = Configurability.Recipe;
            itemtiir.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiir.RequiredItems.Add("Softtissue", 25);
            itemtiir.RequiredItems.Add("Eitr", 15);
            itemtiir.RequiredItems.Add("DarkCrystal_TW", 8);
            itemtiir.RequiredItems.Add("TrophyGjall");
            itemtiir.RequiredUpgradeItems.Add("Softtissue", 12);
            itemtiir.RequiredUpgradeItems.Add("Eitr", 8);
            itemtiir.RequiredUpgradeItems.Add("DarkCrystal_TW", 4);
            itemtiir.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiir.CraftAmount = 1;
            itemtiir.QualityResultAmountMultiplier = 0f;
            Item itemtiis = new Item(packageName, "BattleaxeFlametal_TW");
            itemtiis.Configurable = Configurability.Recipe;
            itemtiis.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiis.RequiredItems.Add("FlametalNew", 30);
            itemtiis.RequiredItems.Add("CharredBone", 12);
            itemtiis.RequiredItems.Add("BonemawSerpentTooth", 10);
            itemtiis.RequiredItems.Add("TrophyFallenValkyrie");
            itemtiis.RequiredUpgradeItems.Add("FlametalNew", 15);
            itemtiis.RequiredUpgradeItems.Add("CharredBone", 6);
            itemtiis.RequiredUpgradeItems.Add("BonemawSerpentTooth", 5);
            itemtiis.RequiredUpgradeItems.Add("TrophyFallenValkyrie");
            itemtiis.RequiredUpgradeItems.Add("Upgrader6Weapon", 1, 0, true);
            itemtiis.CraftAmount = 1;
            itemtiis.QualityResultAmountMultiplier = 0f;
            // The Crystal battleaxe keeps Upgrader3Weapon though it is made at forge level 4. Its
            // upgrade ElderBark, 5, is far below half of the 40 needed to craft it.
            Item itemtiit = new Item(packageName, "BattleaxeCrystal_TW");
            itemtiit.Configurable = Configurability.Recipe;
            itemtiit.Crafting.Add(CraftingTable.Forge, 4);
            itemtiit.RequiredItems.Add("ElderBark", 40);
            itemtiit.RequiredItems.Add("Silver", 30);
            itemtiit.RequiredItems.Add("Crystal", 10);
            itemtiit.RequiredUpgradeItems.Add("ElderBark", 5);
            itemtiit.RequiredUpgradeItems.Add("Silver", 15);
            itemtiit.RequiredUpgradeItems.Add("Crystal", 3);
            itemtiit.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiit.CraftAmount = 1;
            itemtiit.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiit.Prefab, 1.4f);
            // Emerald_TW, 3 per craft, is in the crafting list only. Upgrades cost FineWood,
            // BlackMetal, LoxBone_TW and Upgrader4Weapon but no gem.
            Item itemtiiu = new Item(packageName, "BattleaxeCrystalEmerald_TW");
            itemtiiu.Configurable = Configurability.Recipe;
            itemtiiu.Crafting.Add(CraftingTable.Forge, 4);
            itemtiiu.RequiredItems.Add("FineWood", 30);
            itemtiiu.RequiredItems.Add("BlackMetal", 30);
            itemtiiu.RequiredItems.Add("LoxBone_TW", 8);
            itemtiiu.RequiredItems.Add("Emerald_TW", 3);
            itemtiiu.RequiredUpgradeItems.Add("FineWood", 15);
            itemtiiu.RequiredUpgradeItems.Add("BlackMetal", 15);
            itemtiiu.RequiredUpgradeItems.Add("LoxBone_TW", 4);
            itemtiiu.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiiu.CraftAmount = 1;
            itemtiiu.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiiu.Prefab, 1.4f);
            // The Amethyst battleaxe is made at the forge, level 4, like the other Crystal axes,
            // though its materials match the Dvergr tier and it upgrades with Upgrader5Weapon.
            Item itemtiiv = new Item(packageName, "BattleaxeCrystalAmethyst_TW");
            itemtiiv.Configurable = Configurability.Recipe;
            itemtiiv.Crafting.Add(CraftingTable.Forge, 4);
            itemtiiv.RequiredItems.Add("YggdrasilWood", 25);
            itemtiiv.RequiredItems.Add("Eitr", 15);
            itemtiiv.RequiredItems.Add("DarkCrystal_TW", 8);
            itemtiiv.RequiredItems.Add("Amethyst_TW", 3);
            itemtiiv.RequiredUpgradeItems.Add("YggdrasilWood", 12);
            itemtiiv.RequiredUpgradeItems.Add("Eitr", 5);
            itemtiiv.RequiredUpgradeItems.Add("DarkCrystal_TW", 4);
            itemtiiv.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiiv.CraftAmount = 1;
            itemtiiv.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiiv.Prefab, 1.4f);

            //Battlehammers
            Item itemtiiw = new Item(packageName, "BattlehammerTrollbone_TW");
            // Battlehammer main-attack values: 1.4 for Trollbone, 1.1 for Iron, Silver and
            // Blackmetal, and 1.05 for Dvergr. The Elder battlehammer registers none.
            itemtiiw.Configurable = Configurability.Recipe;
            itemtiiw.Crafting.Add(CraftingTable.Forge, 1);
            itemtiiw.RequiredItems.Add("TrollBone_TW", 6);
            itemtiiw.RequiredItems.Add("Bronze", 10);
            itemtiiw.RequiredItems.Add("TrophyFrostTroll");
            itemtiiw.RequiredUpgradeItems.Add("TrollBone_TW", 3);
            itemtiiw.RequiredUpgradeItems.Add("Bronze", 5);
            itemtiiw.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiiw.CraftAmount = 1;
            itemtiiw.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiiw.Prefab, 1.4f);
            Item itemtiix = new Item(packageName, "BattlehammerElder_TW");
            itemtiix.Configurable = Configurability.Recipe;
            // The Elder battlehammer both drops from gd_king, 4% per kill, and has a recipe, so it
            // can be obtained either way. Its TrophyTheElder is charged on crafting and on every
            // upgrade.
            itemtiix.DropsFrom.Add("gd_king", chance: 0.04f);
            itemtiix.Crafting.Add(CraftingTable.Forge, 2);
            itemtiix.RequiredItems.Add("ElderBark", 30);
            itemtiix.RequiredItems.Add("Stone", 40);
            itemtiix.RequiredItems.Add("GreydwarfEye",20);
            itemtiix.RequiredItems.Add("TrophyTheElder");
            itemtiix.RequiredUpgradeItems.Add("ElderBark", 15);
            itemtiix.RequiredUpgradeItems.Add("Stone", 20);
            itemtiix.RequiredUpgradeItems.Add("GreydwarfEye",10);
            itemtiix.RequiredUpgradeItems.Add("TrophyTheElder");
            itemtiix.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
             itemtiix.CraftAmount = 1;
             itemtiix.QualityResultAmountMultiplier = 0f;
            Item itemtiiy = new Item(packageName, "BattlehammerIron_TW");
            itemtiiy.Configurable = Configurability.Recipe;
            itemtiiy.Crafting.Add(CraftingTable.Forge, 2);
            itemtiiy.RequiredItems.Add("ElderBark", 15);
            itemtiiy.RequiredItems.Add("Iron", 30);
            itemtiiy.RequiredItems.Add("TrophyDraugrElite");
            itemtiiy.RequiredUpgradeItems.Add("ElderBark", 8);
            itemtiiy.RequiredUpgradeItems.Add("Iron", 15);
            itemtiiy.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiiy.CraftAmount = 1;
            itemtiiy.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiiy.Prefab, 1.1f);
            Item itemtiiz = new Item(packageName, "BattlehammerSilver_TW");
            itemtiiz.Configurable = Configurability.Recipe;
            itemtiiz.Crafting.Add(CraftingTable.Forge, 3);
            itemtiiz.RequiredItems.Add("ElderBark", 25);
            itemtiiz.RequiredItems.Add("Silver", 30);
            itemtiiz.RequiredItems.Add("Crystal", 10);
            itemtiiz.RequiredItems.Add("TrophySGolem");
            itemtiiz.RequiredUpgradeItems.Add("ElderBark", 12);
            itemtiiz.RequiredUpgradeItems.Add("Silver", 15);
            itemtiiz.RequiredUpgradeItems.Add("Crystal", 5);
            itemtiiz.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiiz.CraftAmount = 1;
            itemtiiz.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiiz.Prefab, 1.1f);
            Item itemtiiaa = new Item(packageName, "BattlehammerBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiiaa.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiiaa.Configurable = Configurability.Recipe;
            itemtiiaa.Crafting.Add(CraftingTable.Forge, 4);
            itemtiiaa.RequiredItems.Add("FineWood", 20);
            itemtiiaa.RequiredItems.Add("BlackMetal", 30);
            itemtiiaa.RequiredItems.Add("LoxBone_TW", 8);
            itemtiiaa.RequiredItems.Add("TrophyGoblinBrute");
            itemtiiaa.RequiredUpgradeItems.Add("FineWood", 10);
            itemtiiaa.RequiredUpgradeItems.Add("BlackMetal", 15);
            itemtiiaa.RequiredUpgradeItems.Add("LoxBone_TW", 4);
            itemtiiaa.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiiaa.CraftAmount = 1;
            itemtiiaa.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiiaa.Prefab, 1.1f);
            Item itemtiibb = new Item(packageName, "BattlehammerDvergr_TW");
            itemtiibb.Configurable = Configurability.Recipe;
            itemtiibb.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiibb.RequiredItems.Add("Carapace", 25);
            itemtiibb.RequiredItems.Add("Eitr", 15);
            itemtiibb.RequiredItems.Add("DarkCrystal_TW", 8);
            itemtiibb.RequiredItems.Add("TrophySeekerBrute");
            itemtiibb.RequiredUpgradeItems.Add("Carapace", 12);
            itemtiibb.RequiredUpgradeItems.Add("Eitr", 5);
            itemtiibb.RequiredUpgradeItems.Add("DarkCrystal_TW", 4);
            itemtiibb.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiibb.CraftAmount = 1;
            itemtiibb.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiibb.Prefab, 1.05f);

            //Bows
            Item itemtiic = new Item(packageName, "BowTrollBone_TW");
            // Most bows and crossbows are crafted at the fletcher table, level 1, using the same
            // string as the table prefab built in the Buildpieces region.
            itemtiic.Configurable = Configurability.Recipe;
            itemtiic.Crafting.Add("FletcherTable_TW", 1);
            itemtiic.RequiredItems.Add("TrollBone_TW", 5);
            itemtiic.RequiredItems.Add("BoneFragments", 6);
            itemtiic.RequiredItems.Add("Bronze", 6);
            itemtiic.RequiredUpgradeItems.Add("TrollBone_TW", 2);
            itemtiic.RequiredUpgradeItems.Add("BoneFragments", 3);
            itemtiic.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiic.CraftAmount = 1;
            itemtiic.QualityResultAmountMultiplier = 0f;
            
            Item itemtiid = new Item(packageName, "BowBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiid.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiid.Configurable = Configurability.Recipe;
            itemtiid.Crafting.Add("FletcherTable_TW", 1);
            itemtiid.RequiredItems.Add("FineWood", 30);
            itemtiid.RequiredItems.Add("BlackMetal", 25);
            itemtiid.RequiredItems.Add("Needle", 20);
            itemtiid.RequiredItems.Add("TrophyDeathsquito");
            itemtiid.RequiredUpgradeItems.Add("FineWood", 15);
            itemtiid.RequiredUpgradeItems.Add("BlackMetal", 12);
            itemtiid.RequiredUpgradeItems.Add("Needle", 10);
            itemtiid.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiid.CraftAmount = 1;
            itemtiid.QualityResultAmountMultiplier = 0f;
            Item itemtiie = new Item(packageName, "GreatbowModer_TW");
            itemtiie.Configurable = Configurability.Recipe;
            // The Moder greatbow drops from Dragon at 6% and is also craftable. Its
            // TrophyDragonQueen is charged on crafting and on each upgrade.
            itemtiie.DropsFrom.Add("Dragon", chance: 0.06f);
            itemtiie.Crafting.Add("FletcherTable_TW", 1);
            itemtiie.RequiredItems.Add("Silver", 50);
            itemtiie.RequiredItems.Add("Crystal", 30);
            itemtiie.RequiredItems.Add("FreezeGland", 20);
            itemtiie.RequiredItems.Add("TrophyDragonQueen");
            itemtiie.RequiredUpgradeItems.Add("Silver", 25);
            itemtiie.RequiredUpgradeItems.Add("Crystal", 15);
            itemtiie.RequiredUpgradeItems.Add("FreezeGland", 10);
            itemtiie.RequiredUpgradeItems.Add("TrophyDragonQueen");
            itemtiie.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiie.CraftAmount = 1;
            itemtiie.QualityResultAmountMultiplier = 0f;
            // The three greatbows register 2.2 for main attacks, the largest attack speed value in
            // this method. The next highest is 1.7 on FistQueen_TW.
            AttackSpeedSystem.RegisterMainAttacks(itemtiie.Prefab, 2.2f);
            Item itemtiif1 = new Item(packageName, "GreatbowBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiif1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiif1.Configurable = Configurability.Recipe;
            itemtiif1.Crafting.Add("FletcherTable_TW", 1);
            itemtiif1.RequiredItems.Add("FineWood", 40);
            itemtiif1.RequiredItems.Add("BlackMetal", 30);
            itemtiif1.RequiredItems.Add("LoxBone_TW", 10);
            itemtiif1.RequiredItems.Add("TrophyGoblinBrute");
            itemtiif1.RequiredUpgradeItems.Add("FineWood", 20);
            itemtiif1.RequiredUpgradeItems.Add("BlackMetal", 15);
            itemtiif1.RequiredUpgradeItems.Add("LoxBone_TW", 5);
            itemtiif1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiif1.CraftAmount = 1;
            itemtiif1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiif1.Prefab, 2.2f);
            Item itemtiig1 = new Item(packageName, "GreatbowDvergr_TW");
            itemtiig1.Configurable = Configurability.Recipe;
            // The Dvergr greatbow is crafted at the black forge, not the fletcher table like the
            // other two greatbows.
            itemtiig1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiig1.RequiredItems.Add("YggdrasilWood", 40);
            itemtiig1.RequiredItems.Add("Eitr", 15);
            itemtiig1.RequiredItems.Add("VenomousFang_TW", 10);
            itemtiig1.RequiredItems.Add("TrophyGjall");
            itemtiig1.RequiredUpgradeItems.Add("YggdrasilWood", 20);
            itemtiig1.RequiredUpgradeItems.Add("Eitr", 5);
            itemtiig1.RequiredUpgradeItems.Add("VenomousFang_TW", 5);
            itemtiig1.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiig1.CraftAmount = 1;
            itemtiig1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiig1.Prefab, 2.2f);
            //xbows
            Item itemtiih1 = new Item(packageName, "CrossbowWood_TW");
            // The wooden crossbow comes from the workbench, level 1. Its upgrade list adds 2
            // LeatherScraps that crafting does not need. No crossbow in this group registers an
            // attack speed value.
            itemtiih1.Configurable = Configurability.Recipe;
            itemtiih1.Crafting.Add(CraftingTable.Workbench, 1);
            itemtiih1.RequiredItems.Add("Wood", 12);
            itemtiih1.RequiredItems.Add("DeerHide", 6);
            itemtiih1.RequiredUpgradeItems.Add("Wood", 6);
            itemtiih1.RequiredUpgradeItems.Add("DeerHide", 3);
            itemtiih1.RequiredUpgradeItems.Add("LeatherScraps", 2);
            itemtiih1.RequiredUpgradeItems.Add("Upgrader0Weapon", 1, 0, true);
            itemtiih1.CraftAmount = 1;
            itemtiih1.QualityResultAmountMultiplier = 0f;
            Item itemtiii1 = new Item(packageName, "CrossbowEikthyr_TW");
            // The Eikthyr crossbow's special effect is set up here rather than in the
            // StatusEffects region. It uses vfx_dummy_SE_TW as its visual and the buckshot icon as
            // its icon.
            LightningBurstStacking.UseVFX(dummyVfx);
            LightningBurstStacking.UseIcon(buckshotIcon);
            // The crossbow effect is attached through the Item's Prefab object, not by name string
            // as in the StatusEffects region. That is why these calls must follow the new
            // Item(...) line just above.
            LightningBurstStacking.AddToWeapon(itemtiii1.Prefab);
            itemtiii1.Configurable = Configurability.Recipe;
            // Eikthyr drops this crossbow 4% of the time. It can also be crafted from 30 RoundLog,
            // 16 HardAntler, 16 DeerHide and a TrophyEikthyr.
            itemtiii1.DropsFrom.Add("Eikthyr", chance: 0.04f);
            itemtiii1.Crafting.Add("FletcherTable_TW", 1);
            itemtiii1.RequiredItems.Add("RoundLog", 30);
            itemtiii1.RequiredItems.Add("HardAntler",16);
            itemtiii1.RequiredItems.Add("DeerHide",16);
            itemtiii1.RequiredItems.Add("TrophyEikthyr");
            itemtiii1.RequiredUpgradeItems.Add("RoundLog", 15);
            itemtiii1.RequiredUpgradeItems.Add("HardAntler",8);
            itemtiii1.RequiredUpgradeItems.Add("DeerHide",8);
            itemtiii1.RequiredUpgradeItems.Add("TrophyEikthyr");
            itemtiii1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiii1.CraftAmount = 1;
            itemtiii1.QualityResultAmountMultiplier = 0f;

            Item itemtiij1 = new Item(packageName, "CrossbowBronze_TW");
            itemtiij1.Configurable = Configurability.Recipe;
            itemtiij1.Crafting.Add("FletcherTable_TW", 1);
            itemtiij1.RequiredItems.Add("RoundLog", 12);
            itemtiij1.RequiredItems.Add("Bronze", 12);
            itemtiij1.RequiredItems.Add("TrophyGreydwarfShaman");
            itemtiij1.RequiredUpgradeItems.Add("RoundLog", 6);
            itemtiij1.RequiredUpgradeItems.Add("Bronze", 6);
            itemtiij1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiij1.CraftAmount = 1;
            itemtiij1.QualityResultAmountMultiplier = 0f;
            Item itemtiik1 = new Item(packageName, "CrossBowChitin_TW");
            itemtiik1.Configurable = Configurability.Recipe;
            itemtiik1.Crafting.Add("FletcherTable_TW", 1);
            itemtiik1.RequiredItems.Add("ElderBark", 14);
            itemtiik1.RequiredItems.Add("Bronze", 14);
            itemtiik1.RequiredItems.Add("Chitin", 20);
            itemtiik1.RequiredItems.Add("TrophyFrostTroll");
            itemtiik1.RequiredUpgradeItems.Add("ElderBark", 7);
            itemtiik1.RequiredUpgradeItems.Add("Bronze", 7);
            itemtiik1.RequiredUpgradeItems.Add("Chitin", 10);
            itemtiik1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiik1.CraftAmount = 1;
            itemtiik1.QualityResultAmountMultiplier = 0f;
            Item itemtiil1 = new Item(packageName, "CrossbowIron_TW");
            itemtiil1.Configurable = Configurability.Recipe;
            itemtiil1.Crafting.Add("FletcherTable_TW", 1);
            itemtiil1.RequiredItems.Add("ElderBark", 20);
            itemtiil1.RequiredItems.Add("Iron", 20);
            itemtiil1.RequiredItems.Add("WitheredBone", 4);
            itemtiil1.RequiredItems.Add("TrophyWraith");
            itemtiil1.RequiredUpgradeItems.Add("ElderBark", 10);
            itemtiil1.RequiredUpgradeItems.Add("Iron", 10);
            itemtiil1.RequiredUpgradeItems.Add("WitheredBone", 2);
            itemtiil1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiil1.CraftAmount = 1;
            itemtiil1.QualityResultAmountMultiplier = 0f;
            Item itemtiim1 = new Item(packageName, "CrossbowSilver_TW");
            itemtiim1.Configurable = Configurability.Recipe;
            itemtiim1.Crafting.Add("FletcherTable_TW", 1);
            itemtiim1.RequiredItems.Add("ElderBark", 25);
            itemtiim1.RequiredItems.Add("Silver", 25);
            itemtiim1.RequiredItems.Add("JuteRed", 8);
            itemtiim1.RequiredItems.Add("TrophyCultist");
            itemtiim1.RequiredUpgradeItems.Add("ElderBark", 12);
            itemtiim1.RequiredUpgradeItems.Add("Silver", 12);
            itemtiim1.RequiredUpgradeItems.Add("JuteRed", 4);
            itemtiim1.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiim1.CraftAmount = 1;
            itemtiim1.QualityResultAmountMultiplier = 0f;
            Item itemtiin1 = new Item(packageName, "CrossbowBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiin1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiin1.Configurable = Configurability.Recipe;
            itemtiin1.Crafting.Add("FletcherTable_TW", 1);
            itemtiin1.RequiredItems.Add("FineWood", 30);
            itemtiin1.RequiredItems.Add("BlackMetal", 30);
            itemtiin1.RequiredItems.Add("LoxBone_TW", 8);
            itemtiin1.RequiredItems.Add("TrophyGoblinBrute");
            itemtiin1.RequiredUpgradeItems.Add("FineWood", 15);
            itemtiin1.RequiredUpgradeItems.Add("BlackMetal", 15);
            itemtiin1.RequiredUpgradeItems.Add("LoxBone_TW", 4);
            itemtiin1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiin1.CraftAmount = 1;
            itemtiin1.QualityResultAmountMultiplier = 0f;
            //Claymores
            Item itemtiio1 = new Item(packageName, "ClaymoreBone_TW");
            // All seven claymores register the same two values, 1.1 for main attacks and 1.15 for
            // secondary attacks.
            itemtiio1.Configurable = Configurability.Recipe;
            itemtiio1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiio1.RequiredItems.Add("BoneFragments", 14);
            itemtiio1.RequiredItems.Add("Copper", 8);
            itemtiio1.RequiredItems.Add("TrophySkeleton");
            itemtiio1.RequiredUpgradeItems.Add("BoneFragments", 7);
            itemtiio1.RequiredUpgradeItems.Add("Copper", 4);
            itemtiio1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiio1.CraftAmount = 1;
            itemtiio1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiio1.Prefab, 1.1f);
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiio1.Prefab, 1.15f);
            Item itemtiip1 = new Item(packageName, "ClaymoreBronze_TW");
            itemtiip1.Configurable = Configurability.Recipe;
            itemtiip1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiip1.RequiredItems.Add("RoundLog", 10);
            itemtiip1.RequiredItems.Add("Bronze", 12);
            itemtiip1.RequiredItems.Add("TrophyGreydwarfBrute");
            itemtiip1.RequiredUpgradeItems.Add("RoundLog", 5);
            itemtiip1.RequiredUpgradeItems.Add("Bronze", 6);
            itemtiip1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiip1.CraftAmount = 1;
            itemtiip1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiip1.Prefab, 1.1f);
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiip1.Prefab, 1.15f);
            Item itemtiiq1 = new Item(packageName, "ClaymoreChitin_TW");
            itemtiiq1.Configurable = Configurability.Recipe;
            // The Chitin claymore is made at forge level 1 and upgrades with Upgrader1Weapon. The
            // Chitin bastard sword and warpike use level 2 and Upgrader2Weapon.
            itemtiiq1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiiq1.RequiredItems.Add("Chitin", 30);
            itemtiiq1.RequiredItems.Add("Bronze", 16);
            itemtiiq1.RequiredItems.Add("ElderBark", 16);
            itemtiiq1.RequiredUpgradeItems.Add("Chitin", 15);
            itemtiiq1.RequiredUpgradeItems.Add("Bronze", 8);
            itemtiiq1.RequiredUpgradeItems.Add("ElderBark", 8);
            itemtiiq1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiiq1.CraftAmount = 1;
            itemtiiq1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiiq1.Prefab, 1.1f);
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiiq1.Prefab, 1.15f);
            Item itemtiir1 = new Item(packageName, "ClaymoreIron_TW");
            itemtiir1.Configurable = Configurability.Recipe;
            itemtiir1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiir1.RequiredItems.Add("ElderBark", 20);
            itemtiir1.RequiredItems.Add("Iron", 25);
            itemtiir1.RequiredItems.Add("TrophyDraugrElite");
            itemtiir1.RequiredUpgradeItems.Add("ElderBark", 10);
            itemtiir1.RequiredUpgradeItems.Add("Iron", 12);
            itemtiir1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiir1.CraftAmount = 1;
            itemtiir1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiir1.Prefab, 1.1f);
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiir1.Prefab, 1.15f);
            Item itemtiis1 = new Item(packageName, "ClaymoreSilver_TW");
            itemtiis1.Configurable = Configurability.Recipe;
            itemtiis1.Crafting.Add(CraftingTable.Forge, 3);
            itemtiis1.RequiredItems.Add("ElderBark", 25);
            itemtiis1.RequiredItems.Add("Silver", 30);
            itemtiis1.RequiredItems.Add("Crystal", 12);
            itemtiis1.RequiredItems.Add("TrophyCultist");
            itemtiis1.RequiredUpgradeItems.Add("ElderBark", 10);
            itemtiis1.RequiredUpgradeItems.Add("Silver", 15);
            itemtiis1.RequiredUpgradeItems.Add("Crystal", 6);
            itemtiis1.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiis1.CraftAmount = 1;
            itemtiis1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiis1.Prefab, 1.1f);
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiis1.Prefab, 1.15f);
            Item itemtiit1 = new Item(packageName, "ClaymoreBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiit1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiit1.Configurable = Configurability.Recipe;
            itemtiit1.Crafting.Add(CraftingTable.Forge, 4);
            itemtiit1.RequiredItems.Add("BlackMetal", 30);
            itemtiit1.RequiredItems.Add("FineWood", 25);
            itemtiit1.RequiredItems.Add("LinenThread", 14);
            itemtiit1.RequiredItems.Add("TrophyGoblinShaman");
            itemtiit1.RequiredUpgradeItems.Add("BlackMetal", 15);
            itemtiit1.RequiredUpgradeItems.Add("FineWood", 12);
            itemtiit1.RequiredUpgradeItems.Add("LinenThread", 7);
            itemtiit1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiit1.CraftAmount = 1;
            itemtiit1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiit1.Prefab, 1.1f);
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiit1.Prefab, 1.15f);
            Item itemtiiu1 = new Item(packageName, "ClaymoreDvergr_TW");
            // ClaymoreDvergr_TW is the item that Executioner was bound to above, with the value
            // 15.
            itemtiiu1.Configurable = Configurability.Recipe;
            itemtiiu1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiiu1.RequiredItems.Add("Carapace", 20);
            itemtiiu1.RequiredItems.Add("Eitr", 15);
            itemtiiu1.RequiredItems.Add("DarkCrystal_TW", 8);
            itemtiiu1.RequiredItems.Add("TrophySeekerBrute");
            itemtiiu1.RequiredUpgradeItems.Add("Carapace", 10);
            itemtiiu1.RequiredUpgradeItems.Add("Eitr", 5);
            itemtiiu1.RequiredUpgradeItems.Add("DarkCrystal_TW", 4);
            itemtiiu1.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiiu1.CraftAmount = 1;
            itemtiiu1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiiu1.Prefab, 1.1f);
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiiu1.Prefab, 1.15f);
            
            
            Item itemtiiw1 = new Item(packageName, "BladeYagluth_TW");
            itemtiiw1.Configurable = Configurability.Recipe;
            itemtiiw1.Crafting.Add(CraftingTable.Forge, 4);
            // GoblinKing drops this blade 7% of the time. Its two meteor prefabs are registered
            // right after the recipe through RegisterAssetBundle.
            itemtiiw1.DropsFrom.Add("GoblinKing", chance: 0.07f);
            itemtiiw1.RequiredItems.Add("BlackMetal", 60);
            itemtiiw1.RequiredItems.Add("GoblinTotem", 12);
            itemtiiw1.RequiredItems.Add("YagluthDrop", 12);
            itemtiiw1.RequiredItems.Add("TrophyGoblinKing");
            itemtiiw1.RequiredUpgradeItems.Add("BlackMetal", 30);
            itemtiiw1.RequiredUpgradeItems.Add("GoblinTotem", 6);
            itemtiiw1.RequiredUpgradeItems.Add("YagluthDrop", 6);
            itemtiiw1.RequiredUpgradeItems.Add("TrophyGoblinKing");
            itemtiiw1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiiw1.CraftAmount = 1;
            itemtiiw1.QualityResultAmountMultiplier = 0f;
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "YagluthBlade_SpawnMeteor_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "YagluthBlade_projectile_meteor_TW");
            Item itemtiix1 = new Item(packageName, "DualAxeDemonic_TW");
            // The Demonic dual axe is made at forge level 2 and, like the Flametal axe, also
            // charges its trophy on every upgrade.
            itemtiix1.Configurable = Configurability.Recipe;
            itemtiix1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiix1.RequiredItems.Add("Iron", 30);
            itemtiix1.RequiredItems.Add("SurtlingCore", 15);
            itemtiix1.RequiredItems.Add("Bloodbag", 15);
            itemtiix1.RequiredItems.Add("TrophyDraugrElite");
            itemtiix1.RequiredUpgradeItems.Add("Iron", 15);
            itemtiix1.RequiredUpgradeItems.Add("SurtlingCore", 8);
            itemtiix1.RequiredUpgradeItems.Add("Bloodbag", 8);
            itemtiix1.RequiredUpgradeItems.Add("TrophyDraugrElite");
            itemtiix1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiix1.CraftAmount = 1;
            itemtiix1.QualityResultAmountMultiplier = 0f;
            
            Item itemtiiy1 = new Item(packageName, "DualSwordScimitar_TW");
            // The dual scimitar gets the CustomCreature shader swap and carries Decapitator4 from
            // the StatusEffects region.
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiiy1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiiy1.Configurable = Configurability.Recipe;
            itemtiiy1.Crafting.Add(CraftingTable.Forge, 4);
            itemtiiy1.RequiredItems.Add("FineWood", 20);
            itemtiiy1.RequiredItems.Add("BlackMetal", 40);
            itemtiiy1.RequiredItems.Add("LinenThread", 15);
            itemtiiy1.RequiredItems.Add("TrophyGoblinShaman");
            itemtiiy1.RequiredUpgradeItems.Add("FineWood", 10);
            itemtiiy1.RequiredUpgradeItems.Add("BlackMetal", 20);
            itemtiiy1.RequiredUpgradeItems.Add("LinenThread", 8);
            itemtiiy1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiiy1.CraftAmount = 1;
            itemtiiy1.QualityResultAmountMultiplier = 0f;
            
            Item itemtiiz1 = new Item(packageName, "FistFlint_TW");
            // Fists register attack speed values only for secondary attacks on Bronze (0.5) and
            // Chitin (1.2), and for both kinds on FistQueen_TW. The other fists register none.
            itemtiiz1.Configurable = Configurability.Recipe;
            itemtiiz1.Crafting.Add(CraftingTable.Workbench, 2);
            itemtiiz1.RequiredItems.Add("Flint", 10);
            itemtiiz1.RequiredItems.Add("Wood", 6);
            itemtiiz1.RequiredItems.Add("DeerHide", 2);
            itemtiiz1.RequiredUpgradeItems.Add("Flint", 5);
            itemtiiz1.RequiredUpgradeItems.Add("DeerHide", 1);
            itemtiiz1.RequiredUpgradeItems.Add("Upgrader0Weapon", 1, 0, true);
            itemtiiz1.CraftAmount = 1;
            itemtiiz1.QualityResultAmountMultiplier = 0f;
            Item itemtiiaa1 = new Item(packageName, "FistBronze_TW");
            itemtiiaa1.Configurable = Configurability.Recipe;
            itemtiiaa1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiiaa1.RequiredItems.Add("DeerHide", 4);
            itemtiiaa1.RequiredItems.Add("Bronze", 12);
            itemtiiaa1.RequiredItems.Add("TrophyGreydwarf");
            itemtiiaa1.RequiredUpgradeItems.Add("DeerHide", 2);
            itemtiiaa1.RequiredUpgradeItems.Add("Bronze", 6);
            itemtiiaa1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiiaa1.CraftAmount = 1;
            itemtiiaa1.QualityResultAmountMultiplier = 0f;
            // 0.5 is the lowest attack speed value in this method, below the lances' 0.85 for main
            // attacks.
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiiaa1.Prefab, 0.5f);
            Item itemtiibb1 = new Item(packageName, "FistChitin_TW");
            itemtiibb1.Configurable = Configurability.Recipe;
            itemtiibb1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiibb1.RequiredItems.Add("DeerHide", 6);
            itemtiibb1.RequiredItems.Add("Chitin", 20);
            itemtiibb1.RequiredItems.Add("Bronze", 8);
            itemtiibb1.RequiredUpgradeItems.Add("DeerHide", 4);
            itemtiibb1.RequiredUpgradeItems.Add("Chitin", 9);
            itemtiibb1.RequiredUpgradeItems.Add("Bronze", 4);
            itemtiibb1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiibb1.CraftAmount = 1;
            itemtiibb1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiibb1.Prefab, 1.2f);
            Item itemtiicc1 = new Item(packageName, "FistIron_TW");
            itemtiicc1.Configurable = Configurability.Recipe;
            itemtiicc1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiicc1.RequiredItems.Add("RottenPelt_TW", 8);
            itemtiicc1.RequiredItems.Add("Iron", 20);
            itemtiicc1.RequiredItems.Add("TrophyAbomination");
            itemtiicc1.RequiredUpgradeItems.Add("RottenPelt_TW", 4);
            itemtiicc1.RequiredUpgradeItems.Add("Iron", 10);
            itemtiicc1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiicc1.CraftAmount = 1;
            itemtiicc1.QualityResultAmountMultiplier = 0f;
            Item itemtiidd1 = new Item(packageName, "FistSilver_TW");
            // FistSilver_TW is the one item given the plain Bleeding effect above.
            itemtiidd1.Configurable = Configurability.Recipe;
            itemtiidd1.Crafting.Add(CraftingTable.Forge, 3);
            itemtiidd1.RequiredItems.Add("WolfHairBundle", 10);
            itemtiidd1.RequiredItems.Add("WolfClaw", 10);
            itemtiidd1.RequiredItems.Add("Silver", 25);
            itemtiidd1.RequiredItems.Add("TrophyUlv");
            itemtiidd1.RequiredUpgradeItems.Add("WolfHairBundle", 6);
            itemtiidd1.RequiredUpgradeItems.Add("WolfClaw", 6);
            itemtiidd1.RequiredUpgradeItems.Add("Silver", 12);
            itemtiidd1.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiidd1.CraftAmount = 1;
            itemtiidd1.QualityResultAmountMultiplier = 0f;
            Item itemtiiee1 = new Item(packageName, "FistBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiiee1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiiee1.Configurable = Configurability.Recipe;
            itemtiiee1.Crafting.Add(CraftingTable.Forge, 4);
            itemtiiee1.RequiredItems.Add("BlackMetal", 25);
            itemtiiee1.RequiredItems.Add("LoxBone_TW", 6);
            itemtiiee1.RequiredItems.Add("Needle", 12);
            itemtiiee1.RequiredItems.Add("TrophyDeathsquito");
            itemtiiee1.RequiredUpgradeItems.Add("BlackMetal", 12);
            itemtiiee1.RequiredUpgradeItems.Add("LoxBone_TW", 3);
            itemtiiee1.RequiredUpgradeItems.Add("Needle", 6);
            itemtiiee1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiiee1.CraftAmount = 1;
            itemtiiee1.QualityResultAmountMultiplier = 0f;
            Item itemtiiff1 = new Item(packageName, "FistDvergr_TW");
            itemtiiff1.Configurable = Configurability.Recipe;
            itemtiiff1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiiff1.RequiredItems.Add("Softtissue", 25);
            itemtiiff1.RequiredItems.Add("Eitr", 12);
            itemtiiff1.RequiredItems.Add("VenomousFang_TW", 10);
            itemtiiff1.RequiredItems.Add("TrophySeeker");
            itemtiiff1.RequiredUpgradeItems.Add("Softtissue", 12);
            itemtiiff1.RequiredUpgradeItems.Add("Eitr", 4);
            itemtiiff1.RequiredUpgradeItems.Add("VenomousFang_TW", 5);
            itemtiiff1.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiiff1.CraftAmount = 1;
            itemtiiff1.QualityResultAmountMultiplier = 0f;
            Item itemtiigg1 = new Item(packageName, "FistQueen_TW");
            itemtiigg1.Configurable = Configurability.Recipe;
            // SeekerQueen drops this fist 8% of the time. Crafting it takes 60 Carapace, the
            // largest single requirement in the Items region, and its TrophySeekerQueen is charged
            // on each upgrade too.
            itemtiigg1.DropsFrom.Add("SeekerQueen", chance: 0.08f);
            itemtiigg1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiigg1.RequiredItems.Add("Carapace", 60);
            itemtiigg1.RequiredItems.Add("DarkCrystal_TW", 25);
            itemtiigg1.RequiredItems.Add("VenomousFang_TW", 20);
            itemtiigg1.RequiredItems.Add("TrophySeekerQueen");
            itemtiigg1.RequiredUpgradeItems.Add("Carapace", 30);
            itemtiigg1.RequiredUpgradeItems.Add("DarkCrystal_TW", 12);
            itemtiigg1.RequiredUpgradeItems.Add("VenomousFang_TW", 10);
            itemtiigg1.RequiredUpgradeItems.Add("TrophySeekerQueen");
            itemtiigg1.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiigg1.CraftAmount = 1;
            itemtiigg1.QualityResultAmountMultiplier = 0f;
            // FistQueen_TW registers 1.7 for main attacks and 1.2 for secondary attacks. It is
            // also the item given BleedingSecondaryAttack and HacknSlash above.
            AttackSpeedSystem.RegisterMainAttacks(itemtiigg1.Prefab, 1.7f);
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiigg1.Prefab, 1.2f);
            Item itemtiihh1 = new Item(packageName, "FistFlametal_TW");
            itemtiihh1.Configurable = Configurability.Recipe;
            itemtiihh1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiihh1.RequiredItems.Add("FlametalNew", 30);
            itemtiihh1.RequiredItems.Add("BonemawSerpentTooth", 12);
            itemtiihh1.RequiredItems.Add("AskHide", 8);
            itemtiihh1.RequiredItems.Add("TrophyAsksvin");
            itemtiihh1.RequiredUpgradeItems.Add("FlametalNew", 15);
            itemtiihh1.RequiredUpgradeItems.Add("BonemawSerpentTooth", 6);
            itemtiihh1.RequiredUpgradeItems.Add("AskHide", 5);
            itemtiihh1.RequiredUpgradeItems.Add("TrophyAsksvin");
            itemtiihh1.RequiredUpgradeItems.Add("Upgrader6Weapon", 1, 0, true);
            itemtiihh1.CraftAmount = 1;
            itemtiihh1.QualityResultAmountMultiplier = 0f;
            
            Item itemtiiii1 = new Item(packageName, "DualKnifeBone_TW");
            // The dual knives run from forge level 1 for Bone to the black forge for Flametal,
            // with upgraders 1 through 6 following the same order.
            itemtiiii1.Configurable = Configurability.Recipe;
            itemtiiii1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiiii1.RequiredItems.Add("BoneFragments", 8);
            itemtiiii1.RequiredItems.Add("Copper", 10);
            itemtiiii1.RequiredItems.Add("Wood", 6);
            itemtiiii1.RequiredUpgradeItems.Add("BoneFragments", 2);
            itemtiiii1.RequiredUpgradeItems.Add("Copper", 3);
            itemtiiii1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiiii1.CraftAmount = 1;
            itemtiiii1.QualityResultAmountMultiplier = 0f;
            Item itemtiijj1 = new Item(packageName, "DualKnifeChitin_TW");
            itemtiijj1.Configurable = Configurability.Recipe;
            itemtiijj1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiijj1.RequiredItems.Add("ElderBark", 10);
            itemtiijj1.RequiredItems.Add("Chitin", 25);
            itemtiijj1.RequiredItems.Add("Bronze", 8);
            itemtiijj1.RequiredUpgradeItems.Add("ElderBark", 4);
            itemtiijj1.RequiredUpgradeItems.Add("Chitin", 12);
            itemtiijj1.RequiredUpgradeItems.Add("Bronze", 4);
            itemtiijj1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiijj1.QualityResultAmountMultiplier = 0f;
            Item itemtiikk1 = new Item(packageName, "DualKnifeIron_TW");
            itemtiikk1.Configurable = Configurability.Recipe;
            itemtiikk1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiikk1.RequiredItems.Add("Root", 8);
            itemtiikk1.RequiredItems.Add("Iron", 20);
            itemtiikk1.RequiredItems.Add("TrophyDraugrElite");
            itemtiikk1.RequiredUpgradeItems.Add("Root", 4);
            itemtiikk1.RequiredUpgradeItems.Add("Iron", 10);
            itemtiikk1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiikk1.QualityResultAmountMultiplier = 0f;
            Item itemtiill1 = new Item(packageName, "DualKnifeSilver_TW");
            itemtiill1.Configurable = Configurability.Recipe;
            itemtiill1.Crafting.Add(CraftingTable.Forge, 3);
            itemtiill1.RequiredItems.Add("ElderBark", 15);
            itemtiill1.RequiredItems.Add("Crystal", 6);
            itemtiill1.RequiredItems.Add("Silver", 25);
            itemtiill1.RequiredItems.Add("TrophyCultist");
            itemtiill1.RequiredUpgradeItems.Add("ElderBark", 6);
            itemtiill1.RequiredUpgradeItems.Add("Crystal", 3);
            itemtiill1.RequiredUpgradeItems.Add("Silver", 12);
            itemtiill1.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiill1.CraftAmount = 1;
            itemtiill1.QualityResultAmountMultiplier = 0f;
            Item itemtiimm1 = new Item(packageName, "DualKnifeBM_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiimm1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiimm1.Configurable = Configurability.Recipe;
            itemtiimm1.Crafting.Add(CraftingTable.Forge, 4);
            itemtiimm1.RequiredItems.Add("FineWood", 18);
            itemtiimm1.RequiredItems.Add("LinenThread", 12);
            itemtiimm1.RequiredItems.Add("BlackMetal", 25);
            itemtiimm1.RequiredItems.Add("TrophyGoblinShaman");
            itemtiimm1.RequiredUpgradeItems.Add("FineWood", 8);
            itemtiimm1.RequiredUpgradeItems.Add("LinenThread", 4);
            itemtiimm1.RequiredUpgradeItems.Add("BlackMetal", 12);
            itemtiimm1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiimm1.CraftAmount = 1;
            itemtiimm1.QualityResultAmountMultiplier = 0f;
            Item itemtiinn1 = new Item(packageName, "DualKnifeFlametal_TW");
            itemtiinn1.Configurable = Configurability.Recipe;
            itemtiinn1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiinn1.RequiredItems.Add("Blackwood", 16);
            itemtiinn1.RequiredItems.Add("FlametalNew", 16);
            itemtiinn1.RequiredItems.Add("CharredBone", 12);
            itemtiinn1.RequiredItems.Add("TrophyCharredMage");
            itemtiinn1.RequiredUpgradeItems.Add("Blackwood", 8);
            itemtiinn1.RequiredUpgradeItems.Add("FlametalNew", 8);
            itemtiinn1.RequiredUpgradeItems.Add("CharredBone", 6);
            itemtiinn1.RequiredUpgradeItems.Add("TrophyCharredMage");
            itemtiinn1.RequiredUpgradeItems.Add("Upgrader6Weapon", 1, 0, true);
            itemtiinn1.CraftAmount = 1;
            itemtiinn1.QualityResultAmountMultiplier = 0f;
            Item itemtiioo1 = new Item(packageName, "KnifeViper_TW");
            // KnifeViper_TW is one of the two items given both Haste and Adrenaline above. Its
            // TrophyGreydwarfShaman is charged on crafting and each upgrade.
            itemtiioo1.Configurable = Configurability.Recipe;
            itemtiioo1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiioo1.RequiredItems.Add("Bronze", 22);
            itemtiioo1.RequiredItems.Add("HardAntler", 12);
            itemtiioo1.RequiredItems.Add("SurtlingCore", 4);
            itemtiioo1.RequiredItems.Add("TrophyGreydwarfShaman");
            itemtiioo1.RequiredUpgradeItems.Add("Bronze", 11);
            itemtiioo1.RequiredUpgradeItems.Add("HardAntler", 6);
            itemtiioo1.RequiredUpgradeItems.Add("SurtlingCore", 2);
            itemtiioo1.RequiredUpgradeItems.Add("TrophyGreydwarfShaman");
            itemtiioo1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiioo1.CraftAmount = 1;
            itemtiioo1.QualityResultAmountMultiplier = 0f;
            Item itemtiipp1 = new Item(packageName, "KnifeBronze_TW");
            itemtiipp1.Configurable = Configurability.Recipe;
            itemtiipp1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiipp1.RequiredItems.Add("BoneFragments", 5);
            itemtiipp1.RequiredItems.Add("Bronze", 10);
            itemtiipp1.RequiredItems.Add("TrophyGreydwarfShaman");
            itemtiipp1.RequiredUpgradeItems.Add("BoneFragments", 3);
            itemtiipp1.RequiredUpgradeItems.Add("Bronze", 5);
            itemtiipp1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiipp1.CraftAmount = 1;
            itemtiipp1.QualityResultAmountMultiplier = 0f;
            Item itemtiiqq1 = new Item(packageName, "KnifeIron_TW");
            itemtiiqq1.Configurable = Configurability.Recipe;
            itemtiiqq1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiiqq1.RequiredItems.Add("ElderBark", 12);
            itemtiiqq1.RequiredItems.Add("Iron", 20);
            itemtiiqq1.RequiredItems.Add("TrophyLeech");
            itemtiiqq1.RequiredUpgradeItems.Add("ElderBark", 6);
            itemtiiqq1.RequiredUpgradeItems.Add("Iron", 10);
            itemtiiqq1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiiqq1.CraftAmount = 1;
            itemtiiqq1.QualityResultAmountMultiplier = 0f;
            Item itemtiirr1 = new Item(packageName, "KnifeWrench_TW");
            itemtiirr1.Configurable = Configurability.Recipe;
            itemtiirr1.Crafting.Add(CraftingTable.Forge, 3);
            // The wrench needs 60 IronNails to craft and 30 per upgrade. It registers 1.3 for
            // secondary attacks only.
            itemtiirr1.RequiredItems.Add("Iron", 18);
            itemtiirr1.RequiredItems.Add("IronNails",60);
            itemtiirr1.RequiredItems.Add("TrophyDraugr");
            itemtiirr1.RequiredUpgradeItems.Add("Iron", 9);
            itemtiirr1.RequiredUpgradeItems.Add("IronNails", 30);
            itemtiirr1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiirr1.CraftAmount = 1;
            itemtiirr1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiirr1.Prefab, 1.3f);

            Item itemtiiss1 = new Item(packageName, "CudgelBronze_TW");
            // The cudgels, maces and club that follow register no attack speed values and no
            // status effects in this method.
            itemtiiss1.Configurable = Configurability.Recipe;
            itemtiiss1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiiss1.RequiredItems.Add("RoundLog", 6);
            itemtiiss1.RequiredItems.Add("Bronze", 8);
            itemtiiss1.RequiredItems.Add("TrollHide", 2);
            itemtiiss1.RequiredUpgradeItems.Add("RoundLog", 3);
            itemtiiss1.RequiredUpgradeItems.Add("Bronze", 4);
            itemtiiss1.RequiredUpgradeItems.Add("TrollHide", 1);
            itemtiiss1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiiss1.CraftAmount = 1;
            itemtiiss1.QualityResultAmountMultiplier = 0f;
            Item itemtiitt1 = new Item(packageName, "CudgelIron_TW");
            itemtiitt1.Configurable = Configurability.Recipe;
            itemtiitt1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiitt1.RequiredItems.Add("ElderBark", 8);
            itemtiitt1.RequiredItems.Add("Iron", 20);
            itemtiitt1.RequiredItems.Add("RottenPelt_TW", 4);
            itemtiitt1.RequiredUpgradeItems.Add("ElderBark", 4);
            itemtiitt1.RequiredUpgradeItems.Add("Iron", 10);
            itemtiitt1.RequiredUpgradeItems.Add("RottenPelt_TW", 2);
            itemtiitt1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiitt1.CraftAmount = 1;
            itemtiitt1.QualityResultAmountMultiplier = 0f;
            Item itemtiiuu1 = new Item(packageName, "MaceFlint_TW");
            itemtiiuu1.Configurable = Configurability.Recipe;
            itemtiiuu1.Crafting.Add(CraftingTable.Workbench, 1);
            itemtiiuu1.RequiredItems.Add("Wood", 6);
            itemtiiuu1.RequiredItems.Add("Flint", 8);
            itemtiiuu1.RequiredUpgradeItems.Add("Wood", 3);
            itemtiiuu1.RequiredUpgradeItems.Add("Flint", 4);
            itemtiiuu1.RequiredUpgradeItems.Add("LeatherScraps", 2);
            itemtiiuu1.RequiredUpgradeItems.Add("Upgrader0Weapon", 1, 0, true);
            itemtiiuu1.CraftAmount = 1;
            itemtiiuu1.QualityResultAmountMultiplier = 0f;
            Item itemtiivv1 = new Item(packageName, "GreatClub_TW");
            itemtiivv1.Configurable = Configurability.Recipe;
            itemtiivv1.Crafting.Add(CraftingTable.Workbench, 2);
            itemtiivv1.RequiredItems.Add("Wood", 20);
            // GreatClub_TW has a single crafting requirement, 20 Wood, with 10 Wood per upgrade.
            itemtiivv1.RequiredUpgradeItems.Add("Wood", 10);
            itemtiivv1.RequiredUpgradeItems.Add("Upgrader0Weapon", 1, 0, true);
            itemtiivv1.CraftAmount = 1;
            itemtiivv1.QualityResultAmountMultiplier = 0f;
            Item itemtiiww1 = new Item(packageName, "MaceChitin_TW");
            itemtiiww1.Configurable = Configurability.Recipe;
            itemtiiww1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiiww1.RequiredItems.Add("ElderBark", 10);
            itemtiiww1.RequiredItems.Add("Chitin", 20);
            itemtiiww1.RequiredItems.Add("Bronze", 8);
            itemtiiww1.RequiredUpgradeItems.Add("ElderBark", 5);
            itemtiiww1.RequiredUpgradeItems.Add("Chitin", 10);
            itemtiiww1.RequiredUpgradeItems.Add("Bronze", 4);
            itemtiiww1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiiww1.CraftAmount = 1;
            itemtiiww1.QualityResultAmountMultiplier = 0f;
            Item itemtiiyy1 = new Item(packageName, "MaceDvergr_TW");
            itemtiiyy1.Configurable = Configurability.Recipe;
            itemtiiyy1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiiyy1.RequiredItems.Add("YggdrasilWood", 25);
            itemtiiyy1.RequiredItems.Add("Carapace", 15);
            itemtiiyy1.RequiredItems.Add("Eitr", 12);
            // The two TrophyDvergr, like the five TrophyDeer of the Stagbreaker sledge below, are
            // the only trophy requirements given an explicit count.
            itemtiiyy1.RequiredItems.Add("TrophyDvergr",2);
            itemtiiyy1.RequiredUpgradeItems.Add("YggdrasilWood", 12);
            itemtiiyy1.RequiredUpgradeItems.Add("Carapace", 8);
            itemtiiyy1.RequiredUpgradeItems.Add("Eitr", 4);
            itemtiiyy1.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiiyy1.CraftAmount = 1;
            itemtiiyy1.QualityResultAmountMultiplier = 0f;
            Item itemtiiaaa1 = new Item(packageName, "SledgeStagbreaker_TW");
            itemtiiaaa1.Configurable = Configurability.Recipe;
            // Eikthyr drops the Stagbreaker 7% of the time. Its upgrade list adds 10
            // BoneFragments, which crafting does not require.
            itemtiiaaa1.DropsFrom.Add("Eikthyr", chance: 0.07f);
            itemtiiaaa1.Crafting.Add(CraftingTable.Workbench, 2);
            itemtiiaaa1.RequiredItems.Add("RoundLog", 20);
            itemtiiaaa1.RequiredItems.Add("TrophyDeer", 5);
            itemtiiaaa1.RequiredItems.Add("LeatherScraps", 2);
            itemtiiaaa1.RequiredUpgradeItems.Add("RoundLog", 5);
            itemtiiaaa1.RequiredUpgradeItems.Add("TrophyDeer", 2);
            itemtiiaaa1.RequiredUpgradeItems.Add("LeatherScraps", 1);
            itemtiiaaa1.RequiredUpgradeItems.Add("BoneFragments", 10);
            itemtiiaaa1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiiaaa1.CraftAmount = 1;
            itemtiiaaa1.QualityResultAmountMultiplier = 0f;
            Item itemtiibbb1 = new Item(packageName, "SledgeBronze_TW");
            itemtiibbb1.Configurable = Configurability.Recipe;
            itemtiibbb1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiibbb1.RequiredItems.Add("RoundLog", 10);
            itemtiibbb1.RequiredItems.Add("Bronze", 12);
            itemtiibbb1.RequiredItems.Add("TrophyGreydwarfBrute");
            itemtiibbb1.RequiredUpgradeItems.Add("RoundLog", 5);
            itemtiibbb1.RequiredUpgradeItems.Add("Bronze", 6);
            itemtiibbb1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiibbb1.CraftAmount = 1;
            itemtiibbb1.QualityResultAmountMultiplier = 0f;
            Item itemtiiccc1 = new Item(packageName, "SledgeIron_TW");
            itemtiiccc1.Configurable = Configurability.Recipe;
            itemtiiccc1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiiccc1.RequiredItems.Add("ElderBark", 10);
            itemtiiccc1.RequiredItems.Add("Iron", 30);
            itemtiiccc1.RequiredItems.Add("YmirRemains",4);
            itemtiiccc1.RequiredItems.Add("TrophyDraugrElite");
            itemtiiccc1.RequiredUpgradeItems.Add("ElderBark", 2);
            itemtiiccc1.RequiredUpgradeItems.Add("Iron", 15);
            itemtiiccc1.RequiredUpgradeItems.Add("YmirRemains",2);
            itemtiiccc1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiiccc1.CraftAmount = 1;
            itemtiiccc1.QualityResultAmountMultiplier = 0f;
            Item itemtiiddd1 = new Item(packageName, "SledgeBonemass_TW");
            itemtiiddd1.Configurable = Configurability.Recipe;
            // Bonemass drops this sledge 5% of the time. It registers 1.2 for secondary attacks
            // and carries Bash at 3 from the StatusEffects region.
            itemtiiddd1.DropsFrom.Add("Bonemass", chance: 0.05f);
            itemtiiddd1.Crafting.Add(CraftingTable.Forge, 4);
            itemtiiddd1.RequiredItems.Add("Iron", 40);
            itemtiiddd1.RequiredItems.Add("Guck", 30);
            itemtiiddd1.RequiredItems.Add("Ooze", 20);
            itemtiiddd1.RequiredItems.Add("TrophyBonemass");
            itemtiiddd1.RequiredUpgradeItems.Add("Iron", 20);
            itemtiiddd1.RequiredUpgradeItems.Add("Guck",15);
            itemtiiddd1.RequiredUpgradeItems.Add("Ooze",10);
            itemtiiddd1.RequiredUpgradeItems.Add("TrophyBonemass");
            itemtiiddd1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiiddd1.CraftAmount = 1;
            itemtiiddd1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiiddd1.Prefab, 1.2f);
            Item itemtiieee1 = new Item(packageName, "SledgeSilver_TW");
            itemtiieee1.Configurable = Configurability.Recipe;
            itemtiieee1.Crafting.Add(CraftingTable.Forge, 3);
            itemtiieee1.RequiredItems.Add("ElderBark", 20);
            itemtiieee1.RequiredItems.Add("Silver", 25);
            itemtiieee1.RequiredItems.Add("WolfFang", 10);
            itemtiieee1.RequiredItems.Add("TrophyCultist");
            itemtiieee1.RequiredUpgradeItems.Add("ElderBark", 10);
            itemtiieee1.RequiredUpgradeItems.Add("Silver", 12);
            itemtiieee1.RequiredUpgradeItems.Add("WolfFang", 5);
            itemtiieee1.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiieee1.CraftAmount = 1;
            itemtiieee1.QualityResultAmountMultiplier = 0f;
            Item itemtiifff1 = new Item(packageName, "SledgeBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiifff1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiifff1.Configurable = Configurability.Recipe;
            itemtiifff1.Crafting.Add(CraftingTable.Forge, 4);
            itemtiifff1.RequiredItems.Add("FineWood", 25);
            itemtiifff1.RequiredItems.Add("BlackMetal", 30);
            itemtiifff1.RequiredItems.Add("LinenThread", 14);
            itemtiifff1.RequiredItems.Add("TrophyGoblinBrute");
            itemtiifff1.RequiredUpgradeItems.Add("FineWood", 12);
            itemtiifff1.RequiredUpgradeItems.Add("BlackMetal", 15);
            itemtiifff1.RequiredUpgradeItems.Add("LinenThread", 7);
            itemtiifff1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiifff1.CraftAmount = 1;
            itemtiifff1.QualityResultAmountMultiplier = 0f;
            Item itemtiiggg1 = new Item(packageName, "SledgeDemolisher_TW");
            itemtiiggg1.Configurable = Configurability.Recipe;
            // The Demolisher needs no trophy. Its upgrade costs, 2 YggdrasilWood and 2 Eitr
            // against 10 each to craft, are well below half.
            itemtiiggg1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiiggg1.RequiredItems.Add("YggdrasilWood", 10);
            itemtiiggg1.RequiredItems.Add("Iron", 20);
            itemtiiggg1.RequiredItems.Add("Eitr", 10);
            itemtiiggg1.RequiredUpgradeItems.Add("YggdrasilWood", 2);
            itemtiiggg1.RequiredUpgradeItems.Add("Iron", 15);
            itemtiiggg1.RequiredUpgradeItems.Add("Eitr", 2);
            itemtiiggg1.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiiggg1.CraftAmount = 1;
            itemtiiggg1.QualityResultAmountMultiplier = 0f;
            Item itemtiihhh1 = new Item(packageName, "SledgeFlametal_TW");
            itemtiihhh1.Configurable = Configurability.Recipe;
            itemtiihhh1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiihhh1.RequiredItems.Add("FlametalNew", 30);
            itemtiihhh1.RequiredItems.Add("BonemawSerpentTooth", 12);
            itemtiihhh1.RequiredItems.Add("AskHide", 10);
            itemtiihhh1.RequiredItems.Add("TrophyMorgen");
            itemtiihhh1.RequiredUpgradeItems.Add("FlametalNew", 15);
            itemtiihhh1.RequiredUpgradeItems.Add("BonemawSerpentTooth", 6);
            itemtiihhh1.RequiredUpgradeItems.Add("AskHide", 5);
            itemtiihhh1.RequiredUpgradeItems.Add("TrophyMorgen");
            itemtiihhh1.RequiredUpgradeItems.Add("Upgrader6Weapon", 1, 0, true);
            itemtiihhh1.CraftAmount = 1;
            itemtiihhh1.QualityResultAmountMultiplier = 0f;
            
            Item itemtiiiii1 = new Item(packageName, "SpearBlackmetal_TW");
            itemtiiiii1.Configurable = Configurability.Recipe;
            itemtiiiii1.Crafting.Add(CraftingTable.Forge, 4);
            itemtiiiii1.RequiredItems.Add("FineWood", 30);
            itemtiiiii1.RequiredItems.Add("BlackMetal", 20);
            itemtiiiii1.RequiredItems.Add("Needle", 12);
            itemtiiiii1.RequiredItems.Add("TrophyLox");
            itemtiiiii1.RequiredUpgradeItems.Add("FineWood", 15);
            itemtiiiii1.RequiredUpgradeItems.Add("BlackMetal", 10);
            itemtiiiii1.RequiredUpgradeItems.Add("Needle", 6);
            itemtiiiii1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiiiii1.CraftAmount = 1;
            itemtiiiii1.QualityResultAmountMultiplier = 0f;
            // The spear's projectile prefab is registered right after the recipe with the
            // bundle-name overload, like the trident's.
            PrefabManager.RegisterPrefab(packageName,"projectile_spearblackmetal_TW");
            
            Item itemtiijjj1 = new Item(packageName, "LanceBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiijjj1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiijjj1.Configurable = Configurability.Recipe;
            itemtiijjj1.Crafting.Add(CraftingTable.Forge, 4);
            itemtiijjj1.RequiredItems.Add("FineWood", 40);
            itemtiijjj1.RequiredItems.Add("BlackMetal", 25);
            itemtiijjj1.RequiredItems.Add("LoxBone_TW", 10);
            itemtiijjj1.RequiredItems.Add("TrophyLox");
            itemtiijjj1.RequiredUpgradeItems.Add("FineWood", 20);
            itemtiijjj1.RequiredUpgradeItems.Add("BlackMetal", 12);
            itemtiijjj1.RequiredUpgradeItems.Add("LoxBone_TW", 5);
            itemtiijjj1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiijjj1.CraftAmount = 1;
            itemtiijjj1.QualityResultAmountMultiplier = 0f;
            // Both lances register 0.85 for main attacks. The secondary value 0.5f + 0.6f is a
            // constant expression evaluated at compile time, about 1.1.
            AttackSpeedSystem.RegisterMainAttacks(itemtiijjj1.Prefab, 0.85f);
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiijjj1.Prefab, 0.5f + 0.6f);
            Item itemtiikkk1 = new Item(packageName, "LanceDvergr_TW");
            itemtiikkk1.Configurable = Configurability.Recipe;
            itemtiikkk1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiikkk1.RequiredItems.Add("YggdrasilWood", 40);
            itemtiikkk1.RequiredItems.Add("Eitr", 15);
            itemtiikkk1.RequiredItems.Add("DarkCrystal_TW", 8);
            itemtiikkk1.RequiredItems.Add("TrophyGjall");
            itemtiikkk1.RequiredUpgradeItems.Add("YggdrasilWood", 20);
            itemtiikkk1.RequiredUpgradeItems.Add("Eitr", 5);
            itemtiikkk1.RequiredUpgradeItems.Add("DarkCrystal_TW", 4);
            itemtiikkk1.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiikkk1.CraftAmount = 1;
            itemtiikkk1.QualityResultAmountMultiplier = 0f;
            AttackSpeedSystem.RegisterMainAttacks(itemtiikkk1.Prefab, 0.85f);
            AttackSpeedSystem.RegisterSecondaryAttacks(itemtiikkk1.Prefab, 0.5f + 0.6f);
            // The warpike group covers all seven items that Juggernaut was bound to above.
            Item itemtiilll1 = new Item(packageName, "WarpikeBone_TW");
            itemtiilll1.Configurable = Configurability.Recipe;
            itemtiilll1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiilll1.RequiredItems.Add("BoneFragments", 15);
            itemtiilll1.RequiredItems.Add("Copper", 10);
            itemtiilll1.RequiredItems.Add("TrophySkeleton");
            itemtiilll1.RequiredUpgradeItems.Add("BoneFragments", 8);
            itemtiilll1.RequiredUpgradeItems.Add("Copper", 5);
            itemtiilll1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiilll1.CraftAmount = 1;
            itemtiilll1.QualityResultAmountMultiplier = 0f;
            Item itemtiimmm1 = new Item(packageName, "WarpikeElder_TW");
            itemtiimmm1.Configurable = Configurability.Recipe;
            // Like the Elder battlehammer, the Elder warpike drops from gd_king at 4% and is also
            // craftable. Both charge TrophyTheElder on each upgrade.
            itemtiimmm1.DropsFrom.Add("gd_king", chance: 0.04f);
            itemtiimmm1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiimmm1.RequiredItems.Add("ElderBark", 30);
            itemtiimmm1.RequiredItems.Add("Bronze", 25);
            itemtiimmm1.RequiredItems.Add("AncientSeed",8);
            itemtiimmm1.RequiredItems.Add("TrophyTheElder");
            itemtiimmm1.RequiredUpgradeItems.Add("ElderBark", 15);
            itemtiimmm1.RequiredUpgradeItems.Add("Bronze", 12);
            itemtiimmm1.RequiredUpgradeItems.Add("AncientSeed", 4);
            itemtiimmm1.RequiredUpgradeItems.Add("TrophyTheElder");
            itemtiimmm1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiimmm1.CraftAmount = 1;
            itemtiimmm1.QualityResultAmountMultiplier = 0f;
            Item itemtiinnn1 = new Item(packageName, "WarpikeChitin_TW");
            itemtiinnn1.Configurable = Configurability.Recipe;
            itemtiinnn1.Crafting.Add(CraftingTable.Forge, 2);
            itemtiinnn1.RequiredItems.Add("ElderBark", 14);
            itemtiinnn1.RequiredItems.Add("Chitin", 20);
            itemtiinnn1.RequiredItems.Add("Bronze", 8);
            itemtiinnn1.RequiredUpgradeItems.Add("ElderBark", 7);
            itemtiinnn1.RequiredUpgradeItems.Add("Chitin", 10);
            itemtiinnn1.RequiredUpgradeItems.Add("Bronze", 4);
            itemtiinnn1.RequiredUpgradeItems.Add("Upgrader2Weapon", 1, 0, true);
            itemtiinnn1.CraftAmount = 1;
            itemtiinnn1.QualityResultAmountMultiplier = 0f;
            Item itemtiioooo1 = new Item(packageName, "WarpikeObsidian_TW");
            itemtiioooo1.Configurable = Configurability.Recipe;
            itemtiioooo1.Crafting.Add(CraftingTable.Forge, 3);
            itemtiioooo1.RequiredItems.Add("ElderBark", 25);
            itemtiioooo1.RequiredItems.Add("Obsidian", 20);
            itemtiioooo1.RequiredItems.Add("Silver", 12);
            itemtiioooo1.RequiredItems.Add("TrophySGolem");
            itemtiioooo1.RequiredUpgradeItems.Add("ElderBark", 12);
            itemtiioooo1.RequiredUpgradeItems.Add("Obsidian", 10);
            itemtiioooo1.RequiredUpgradeItems.Add("Silver", 6);
            itemtiioooo1.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiioooo1.CraftAmount = 1;
            itemtiioooo1.QualityResultAmountMultiplier = 0f;
            Item itemtiippp1 = new Item(packageName, "WarpikeBlackmetal_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiippp1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiippp1.Configurable = Configurability.Recipe;
            itemtiippp1.Crafting.Add(CraftingTable.Forge, 4);
            itemtiippp1.RequiredItems.Add("FineWood", 25);
            itemtiippp1.RequiredItems.Add("BlackMetal", 25);
            itemtiippp1.RequiredItems.Add("LoxBone_TW", 8);
            itemtiippp1.RequiredItems.Add("TrophyGoblinBrute");
            itemtiippp1.RequiredUpgradeItems.Add("FineWood", 15);
            itemtiippp1.RequiredUpgradeItems.Add("BlackMetal", 12);
            itemtiippp1.RequiredUpgradeItems.Add("LoxBone_TW", 4);
            itemtiippp1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiippp1.CraftAmount = 1;
            itemtiippp1.QualityResultAmountMultiplier = 0f;
            Item itemtiippp11 = new Item(packageName, "WarpikeDvergr_TW");
            itemtiippp11.Configurable = Configurability.Recipe;
            itemtiippp11.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiippp11.RequiredItems.Add("YggdrasilWood", 30);
            itemtiippp11.RequiredItems.Add("Eitr", 12);
            itemtiippp11.RequiredItems.Add("VenomousFang_TW", 10);
            itemtiippp11.RequiredItems.Add("TrophyTick");
            itemtiippp11.RequiredUpgradeItems.Add("YggdrasilWood", 15);
            itemtiippp11.RequiredUpgradeItems.Add("Eitr", 4);
            itemtiippp11.RequiredUpgradeItems.Add("VenomousFang_TW", 5);
            itemtiippp11.RequiredUpgradeItems.Add("Upgrader5Weapon", 1, 0, true);
            itemtiippp11.CraftAmount = 1;
            itemtiippp11.QualityResultAmountMultiplier = 0f;
            Item itemtiiqqq1 = new Item(packageName, "WarpikeFlametal_TW");
            itemtiiqqq1.Configurable = Configurability.Recipe;
            itemtiiqqq1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiiqqq1.RequiredItems.Add("Blackwood", 20);
            itemtiiqqq1.RequiredItems.Add("FlametalNew", 18);
            itemtiiqqq1.RequiredItems.Add("CharredBone", 10);
            itemtiiqqq1.RequiredItems.Add("TrophyCharredMelee");
            itemtiiqqq1.RequiredUpgradeItems.Add("Blackwood", 10);
            itemtiiqqq1.RequiredUpgradeItems.Add("FlametalNew", 9);
            itemtiiqqq1.RequiredUpgradeItems.Add("CharredBone", 5);
            itemtiiqqq1.RequiredUpgradeItems.Add("TrophyCharredMelee");
            itemtiiqqq1.RequiredUpgradeItems.Add("Upgrader6Weapon", 1, 0, true);
            itemtiiqqq1.CraftAmount = 1;
            itemtiiqqq1.QualityResultAmountMultiplier = 0f;
            Item itemtiirrr1 = new Item(packageName, "SwordScimitar_TW");
            itemtiirrr1.Configurable = Configurability.Recipe;
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiirrr1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiirrr1.Crafting.Add(CraftingTable.Forge, 4);
            itemtiirrr1.RequiredItems.Add("FineWood", 15);
            itemtiirrr1.RequiredItems.Add("BlackMetal", 25);
            itemtiirrr1.RequiredItems.Add("LinenThread", 10);
            itemtiirrr1.RequiredItems.Add("TrophyGoblin");
            itemtiirrr1.RequiredUpgradeItems.Add("FineWood", 8);
            itemtiirrr1.RequiredUpgradeItems.Add("BlackMetal", 12);
            itemtiirrr1.RequiredUpgradeItems.Add("LinenThread", 5);
            itemtiirrr1.RequiredUpgradeItems.Add("Upgrader4Weapon", 1, 0, true);
            itemtiirrr1.CraftAmount = 1;
            itemtiirrr1.QualityResultAmountMultiplier = 0f;
            // These meteor prefabs follow the scimitar sword's recipe, registered through
            // RegisterAssetBundle like the blade meteor prefabs above.
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "spawn_meteor_TW");
            PrefabManager.RegisterPrefab(PrefabManager.RegisterAssetBundle(packageName), "projectile_meteor_TW");
            Item itemtiissss1 = new Item(packageName, "SwordFlint_TW");
            itemtiissss1.Configurable = Configurability.Recipe;
            itemtiissss1.Crafting.Add(CraftingTable.Workbench, 2);
            itemtiissss1.RequiredItems.Add("Flint", 8);
            itemtiissss1.RequiredItems.Add("Wood", 6);
            itemtiissss1.RequiredItems.Add("GreydwarfEye");
            itemtiissss1.RequiredUpgradeItems.Add("Flint", 4);
            itemtiissss1.RequiredUpgradeItems.Add("Wood", 3);
            // As with the flint bastard sword, this LeatherScraps line adds to the crafting list
            // despite its place among the upgrade entries.
            itemtiissss1.RequiredItems.Add("LeatherScraps", 2);
            itemtiissss1.RequiredUpgradeItems.Add("Upgrader0Weapon", 1, 0, true);
            itemtiissss1.CraftAmount = 1;
            itemtiissss1.QualityResultAmountMultiplier = 0f;
            Item itemtiittt1 = new Item(packageName, "SwordBone_TW");
            itemtiittt1.Configurable = Configurability.Recipe;
            itemtiittt1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiittt1.RequiredItems.Add("BoneFragments", 10);
            itemtiittt1.RequiredItems.Add("RoundLog", 8);
            itemtiittt1.RequiredItems.Add("Tin", 8);
            itemtiittt1.RequiredUpgradeItems.Add("BoneFragments", 5);
            itemtiittt1.RequiredUpgradeItems.Add("RoundLog", 4);
            itemtiittt1.RequiredUpgradeItems.Add("Tin", 4);
            itemtiittt1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiittt1.CraftAmount = 1;
            itemtiittt1.QualityResultAmountMultiplier = 0f;
            Item itemtiiuuu1 = new Item(packageName, "SwordChitin_TW");
            itemtiiuuu1.Configurable = Configurability.Recipe;
            itemtiiuuu1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiiuuu1.RequiredItems.Add("Chitin", 20);
            itemtiiuuu1.RequiredItems.Add("Bronze", 12);
            itemtiiuuu1.RequiredItems.Add("ElderBark", 8);
            itemtiiuuu1.RequiredUpgradeItems.Add("Chitin", 10);
            itemtiiuuu1.RequiredUpgradeItems.Add("Bronze", 6);
            itemtiiuuu1.RequiredUpgradeItems.Add("ElderBark", 4);
            itemtiiuuu1.RequiredUpgradeItems.Add("Upgrader1Weapon", 1, 0, true);
            itemtiiuuu1.CraftAmount = 1;
            itemtiiuuu1.QualityResultAmountMultiplier = 0f;
            
            Item itemtiivvv1 = new Item(packageName, "ShieldBronzeBanded_TW");
            // Shields use the UpgraderNArmor names instead of the weapon upgraders. Their tiers
            // run from 1 for the bronze shields to 5 for the carapace tower.
            itemtiivvv1.Configurable = Configurability.Recipe;
            itemtiivvv1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiivvv1.RequiredItems.Add("RoundLog", 10);
            itemtiivvv1.RequiredItems.Add("Bronze", 12);
            itemtiivvv1.RequiredItems.Add("DeerHide", 2);
            itemtiivvv1.RequiredUpgradeItems.Add("RoundLog", 5);
            itemtiivvv1.RequiredUpgradeItems.Add("Bronze", 6);
            itemtiivvv1.RequiredUpgradeItems.Add("Upgrader1Armor", 1, 0, true);
            itemtiivvv1.CraftAmount = 1;
            itemtiivvv1.QualityResultAmountMultiplier = 0f;
            Item itemtiiwww1 = new Item(packageName, "ShieldBronzeTower_TW");
            itemtiiwww1.Configurable = Configurability.Recipe;
            itemtiiwww1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiiwww1.RequiredItems.Add("RoundLog", 12);
            itemtiiwww1.RequiredItems.Add("Bronze", 14);
            itemtiiwww1.RequiredItems.Add("DeerHide", 2);
            itemtiiwww1.RequiredUpgradeItems.Add("RoundLog", 6);
            itemtiiwww1.RequiredUpgradeItems.Add("Bronze", 7);
            itemtiiwww1.RequiredUpgradeItems.Add("Upgrader1Armor", 1, 0, true);
            itemtiiwww1.CraftAmount = 1;
            itemtiiwww1.QualityResultAmountMultiplier = 0f;
            Item itemtiixxx1 = new Item(packageName, "ShieldChitin_TW");
            itemtiixxx1.Configurable = Configurability.Recipe;
            itemtiixxx1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiixxx1.RequiredItems.Add("Chitin", 15);
            itemtiixxx1.RequiredItems.Add("ElderBark", 12);
            itemtiixxx1.RequiredItems.Add("Bronze", 10);
            itemtiixxx1.RequiredUpgradeItems.Add("Chitin", 8);
            itemtiixxx1.RequiredUpgradeItems.Add("ElderBark", 6);
            itemtiixxx1.RequiredUpgradeItems.Add("Bronze", 5);
            itemtiixxx1.RequiredUpgradeItems.Add("Upgrader2Armor", 1, 0, true);
            itemtiixxx1.CraftAmount = 1;
            itemtiixxx1.QualityResultAmountMultiplier = 0f;
            Item itemtiiyyy1 = new Item(packageName, "ShieldChitinTower_TW");
            itemtiiyyy1.Configurable = Configurability.Recipe;
            itemtiiyyy1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiiyyy1.RequiredItems.Add("Chitin", 18);
            itemtiiyyy1.RequiredItems.Add("ElderBark", 14);
            itemtiiyyy1.RequiredItems.Add("Bronze", 10);
            itemtiiyyy1.RequiredUpgradeItems.Add("Chitin", 9);
            itemtiiyyy1.RequiredUpgradeItems.Add("ElderBark", 7);
            itemtiiyyy1.RequiredUpgradeItems.Add("Bronze", 5);
            itemtiiyyy1.RequiredUpgradeItems.Add("Upgrader2Armor", 1, 0, true);
            itemtiiyyy1.CraftAmount = 1;
            itemtiiyyy1.QualityResultAmountMultiplier = 0f;
            Item itemtiizzz1 = new Item(packageName, "ShieldChitinBuckler_TW");
            itemtiizzz1.Configurable = Configurability.Recipe;
            itemtiizzz1.Crafting.Add(CraftingTable.Forge, 1);
            itemtiizzz1.RequiredItems.Add("Chitin", 25);
            itemtiizzz1.RequiredItems.Add("ElderBark", 10);
            itemtiizzz1.RequiredItems.Add("Bronze", 10);
            itemtiizzz1.RequiredUpgradeItems.Add("Chitin", 12);
            itemtiizzz1.RequiredUpgradeItems.Add("ElderBark", 5);
            itemtiizzz1.RequiredUpgradeItems.Add("Bronze", 5);
            itemtiizzz1.RequiredUpgradeItems.Add("Upgrader2Armor", 1, 0, true);
            itemtiizzz1.CraftAmount = 1;
            itemtiizzz1.QualityResultAmountMultiplier = 0f;
            Item itemtiiaaaa1 = new Item(packageName, "ShieldSilverBuckler_TW");
            itemtiiaaaa1.Configurable = Configurability.Recipe;
            itemtiiaaaa1.Crafting.Add(CraftingTable.Forge, 3);
            itemtiiaaaa1.RequiredItems.Add("Silver", 10);
            itemtiiaaaa1.RequiredItems.Add("FineWood", 6);
            itemtiiaaaa1.RequiredItems.Add("Crystal", 6);
            itemtiiaaaa1.RequiredItems.Add("TrophySGolem");
            itemtiiaaaa1.RequiredUpgradeItems.Add("Silver", 5);
            itemtiiaaaa1.RequiredUpgradeItems.Add("FineWood", 3);
            itemtiiaaaa1.RequiredUpgradeItems.Add("Crystal", 3);
            itemtiiaaaa1.RequiredUpgradeItems.Add("Upgrader3Armor", 1, 0, true);
            itemtiiaaaa1.CraftAmount = 1;
            itemtiiaaaa1.QualityResultAmountMultiplier = 0f;
            // The Blackmetal buckler is made at forge level 3, like the silver one, but upgrades
            // with Upgrader4Armor.
            Item itemtiibbbb1 = new Item(packageName, "ShieldBlackmetalBuckler_TW");
            MaterialReplacer.RegisterGameObjectForShaderSwap(itemtiibbbb1.Prefab, MaterialReplacer.ShaderType.CustomCreature);
            itemtiibbbb1.Configurable = Configurability.Recipe;
            itemtiibbbb1.Crafting.Add(CraftingTable.Forge, 3);
            itemtiibbbb1.RequiredItems.Add("BlackMetal", 20);
            itemtiibbbb1.RequiredItems.Add("FineWood", 12);
            itemtiibbbb1.RequiredItems.Add("LinenThread", 6);
            itemtiibbbb1.RequiredItems.Add("TrophyLox");
            itemtiibbbb1.RequiredUpgradeItems.Add("BlackMetal", 10);
            itemtiibbbb1.RequiredUpgradeItems.Add("FineWood", 6);
            itemtiibbbb1.RequiredUpgradeItems.Add("LinenThread", 3);
            itemtiibbbb1.RequiredUpgradeItems.Add("Upgrader4Armor", 1, 0, true);
            itemtiibbbb1.CraftAmount = 1;
            itemtiibbbb1.QualityResultAmountMultiplier = 0f;
            Item itemtiicccc1 = new Item(packageName, "ShieldCarapaceTower_TW");
            itemtiicccc1.Configurable = Configurability.Recipe;
            // The carapace tower shield is made at the black forge, level 1, and requires 6
            // DarkCrystal_TW along with Carapace, BlackMarble and Eitr.
            itemtiicccc1.Crafting.Add(CraftingTable.BlackForge, 1);
            itemtiicccc1.RequiredItems.Add("Carapace", 30);
            itemtiicccc1.RequiredItems.Add("BlackMarble", 20);
            itemtiicccc1.RequiredItems.Add("Eitr", 14);
            itemtiicccc1.RequiredItems.Add("DarkCrystal_TW", 6);
            itemtiicccc1.RequiredUpgradeItems.Add("Carapace", 15);
            itemtiicccc1.RequiredUpgradeItems.Add("BlackMarble", 10);
            itemtiicccc1.RequiredUpgradeItems.Add("Eitr", 7);
            itemtiicccc1.RequiredUpgradeItems.Add("DarkCrystal_TW", 3);
            itemtiicccc1.RequiredUpgradeItems.Add("Upgrader5Armor", 1, 0, true);
            itemtiicccc1.CraftAmount = 1;
            itemtiicccc1.QualityResultAmountMultiplier = 0f;
            Item itemtiidddd1 = new Item(packageName, "PickaxeSilver_TW");
            itemtiidddd1.Configurable = Configurability.Recipe;
            itemtiidddd1.Crafting.Add(CraftingTable.Forge, 3);
            itemtiidddd1.RequiredItems.Add("Silver", 10);
            itemtiidddd1.RequiredItems.Add("ElderBark", 10);
            itemtiidddd1.RequiredUpgradeItems.Add("Silver", 5);
            itemtiidddd1.RequiredUpgradeItems.Add("ElderBark", 5);
            itemtiidddd1.RequiredUpgradeItems.Add("Upgrader3Weapon", 1, 0, true);
            itemtiidddd1.CraftAmount = 1;
            itemtiidddd1.QualityResultAmountMultiplier = 0f;
            Item itemtiiiddd1 = new Item(packageName, "PickaxeFader_TW");
            itemtiiiddd1.Configurable = Configurability.Recipe;
            // The Fader pickaxe is made at the black forge, level 3. Its 2 FaderDrop are charged
            // again, undiminished, on every upgrade.
            itemtiiiddd1.Crafting.Add(CraftingTable.BlackForge, 3);
            itemtiiiddd1.RequiredItems.Add("FlametalNew", 15);
            itemtiiiddd1.RequiredItems.Add("FaderDrop", 2);
            itemtiiiddd1.RequiredUpgradeItems.Add("FlametalNew", 8);
            itemtiiiddd1.RequiredUpgradeItems.Add("FaderDrop", 2);
            itemtiiiddd1.RequiredUpgradeItems.Add("Upgrader6Weapon", 1, 0, true);
            itemtiiiddd1.CraftAmount = 1;
            itemtiiiddd1.QualityResultAmountMultiplier = 0f;

            #endregion;
            #region Skills
            // The name "Throwing" must equal the string passed to AttachWeaponToSkill for the six
            // throwing axes above, and Throwing.png is loaded as the skill icon. Configurable =
            // false turns off SkillManager's generated configuration for this skill.
            Skill throwing = new Skill("Throwing", "Throwing.png");
            throwing.Configurable = false;
            // English gets only a Description here. Every other language gets a Name and
            // Description pair, and the European and Brazilian Portuguese texts are identical.
            throwing.Description.English("Increases your damage and accuracy with throwing weapons.");
            throwing.Name.Italian("Da lancio");
            throwing.Description.Italian("Aumenta i danni e la precisione con le armi da lancio.");
            throwing.Name.Spanish("Lanzamiento");
            throwing.Description.Spanish("Aumenta tu daño y precisión con armas arrojadizas.");
            throwing.Name.French("Lancer");
            throwing.Description.French("Augmente les dégâts et la précision avec les armes de lancer.");
            throwing.Name.Polish("Rzucanie");
            throwing.Description.Polish("Zwiększa obrażania i celność broni rzucanych.");
            throwing.Name.Chinese("投掷");
            throwing.Description.Chinese("增加投掷武器类的准确性和伤害");
            throwing.Name.Thai("ขว้างปา");
            throwing.Description.Thai("เพิ่มความเสียหายและความแม่นยำของอาวุธขว้าง");
            throwing.Name.Russian("Метание");
            throwing.Description.Russian("Увеличивает урон и точность метательного оружия.");
            throwing.Name.German("Werfen");
            throwing.Description.German("Erhöht Ihren Schaden und Ihre Genauigkeit beim Werfen von Waffen.");
            throwing.Name.Portuguese_European("Arremesso");
            throwing.Description.Portuguese_European("Aumenta o dano e a precisão com armas de arremesso.");
            throwing.Name.Portuguese_Brazilian("Arremesso");
            throwing.Description.Portuguese_Brazilian("Aumenta o dano e a precisão com armas de arremesso.");
            throwing.Name.Korean("던지기");
            throwing.Description.Korean("투척 무기의 피해량과 정확도가 증가합니다.");
            throwing.Name.Ukrainian("Кидання");
            throwing.Description.Ukrainian("Збільшує шкоду і точність кидальної зброї.");

            // The name "Scythes" must equal the string passed to AttachWeaponToSkill for the two
            // scythes above. The skill follows the same pattern as "Throwing", with its
            // configuration off and translations for the same languages.
            Skill scythes = new Skill("Scythes", "Scythes.png");
            scythes.Configurable = false;
            scythes.Description.English("Increases your damage with scythe weapons.");
            scythes.Name.Italian("Falci");
            scythes.Description.Italian("Aumenta i tuoi danni con le armi a falce.");
            scythes.Name.Spanish("Guadañas");
            scythes.Description.Spanish("Aumenta tu daño con armas de guadaña.");
            scythes.Name.French("Faux");
            scythes.Description.French("Augmente vos dégâts avec les armes de type faux.");
            scythes.Name.Polish("Kosy");
            scythes.Description.Polish("Zwiększa obrażenia zadawane broniami kosami.");
            scythes.Name.Chinese("镰刀");
            scythes.Description.Chinese("提高使用镰刀武器的伤害。");
            scythes.Name.Thai("เคียว");
            scythes.Description.Thai("เพิ่มความเสียหายของคุณเมื่อใช้อาวุธเคียว");
            scythes.Name.Russian("Косы");
            scythes.Description.Russian("Увеличивает ваш урон с оружием-косой.");
            scythes.Name.German("Sensen");
            scythes.Description.German("Erhöht deinen Schaden mit Sensenwaffen.");
            scythes.Name.Portuguese_European("Foices");
            scythes.Description.Portuguese_European("Aumenta o seu dano com armas de foice.");
            scythes.Name.Portuguese_Brazilian("Foices");
            scythes.Description.Portuguese_Brazilian("Aumenta o seu dano com armas de foice.");
            scythes.Name.Korean("낫");
            scythes.Description.Korean("낫 무기로 인한 피해량이 증가합니다.");
            scythes.Name.Ukrainian("Коси");
            scythes.Description.Ukrainian("Збільшує шкоду від кос.");
            #endregion;
            #region PatchingandATTACKSPEED

            // Harmony scans this assembly for patch classes and applies them through the _harmony
            // instance. As the last statement of Awake, it runs only after every registration
            // above has completed without throwing.
            _harmony.PatchAll(Assembly.GetExecutingAssembly());

            #endregion
        }

    }
}
