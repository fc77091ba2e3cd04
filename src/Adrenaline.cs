// Status effect Adrenaline: hits with listed weapons give the attacking local player stamina.
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Stamina for the attacker: each hit with a listed weapon gives the listed value.
    /// </summary>
    public static class Adrenaline
    {
        /// <summary>
        /// Weapon prefab name to stamina per hit. AddToItem uses Dictionary.Add, so registering the
        /// same prefab twice throws ArgumentException.
        /// </summary>
        private static readonly Dictionary<string, int> Targets = new();
        /// <summary>
        /// OnEnable reads this field when AddSE creates the effect, so UseVFX must run before that,
        /// or the start effect's prefab stays null.
        /// </summary>
        private static GameObject VFX;
        public static void UseVFX(GameObject vfx)
        {
            // The effect's sounds are sent to the game's mixer before the prefab is stored.
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }

        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                // Characters whose network view is not valid are skipped.
                if (!__instance.m_nview.IsValid()) return;
                // Only hits made by the local player count; hits with no attacker, such as bleed
                // ticks, stop here.
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                // The weapon comes from the local player's current attack, not from the hit data.
                if (WarfareUtils.TryGetAttackWeapon(out string weaponName) && Targets.TryGetValue(weaponName, out int value))
                {
                    // The effect goes on the attacker. The name hash matches the name set in
                    // OnEnable, the listed value arrives as itemLevel in SetLevel, and true renews
                    // the lifetime on each hit.
                    Player.m_localPlayer.m_seman.AddStatusEffect("Warfare_Adrenaline".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_Adrenaline : StatusEffect
        {
            public void OnEnable()
            {
                name = "Warfare_Adrenaline";
                m_tooltip = "Adrenaline";
                m_name = "Adrenaline";
                // Three seconds, renewed by each hit with a listed weapon.
                m_ttl = 3f;

                // One start effect, attached to the character and scaled and rotated with it,
                // showing the stored VFX.
                m_startEffects = new EffectList
                {
                    m_effectPrefabs = new[]
                    {
                        new EffectList.EffectData
                        {
                            m_attach = true,
                            m_enabled = true,
                            m_inheritParentRotation = true,
                            m_inheritParentScale = true,
                            m_prefab = VFX,
                            m_randomRotation = false,
                            m_scale = true
                        }
                    }
                };
            }

            /// <summary>
            /// This effect is only added to the local player by the prefix above, so m_character is
            /// that player.
            /// </summary>
            public override void SetLevel(int itemLevel, float skillLevel)
            {
                // Runs at each hit, since every hit adds the effect again with resetTime. Example:
                // 10 gives 10 stamina per hit.
                ((Player)m_character).AddStamina(itemLevel);
            }
        }

        /// <summary>
        /// AddSE runs after Awake and after CopyOtherDB, so the effect is in the database whichever
        /// way it is filled.
        /// </summary>
        [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.Awake))]
        public static class ObjectDBAwake
        {
            public static void Postfix(ObjectDB __instance)
            {
                AddSE(__instance);
            }
        }

        [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.CopyOtherDB))]
        public static class ObjectDBCopyOtherDB
        {
            public static void Postfix(ObjectDB __instance)
            {
                AddSE(__instance);
            }
        }

        private static void AddSE(ObjectDB odb)
        {
            // The check is on the global instance, not on odb: it must exist, hold items and
            // include Amber, or nothing is added. GameHost adds Amber while the object is still
            // inactive, before Awake.
            if (!ObjectDB.instance || ObjectDB.instance.m_items.Count == 0 ||
                !ObjectDB.instance.GetItemPrefab("Amber")) return;
            // Find returns null when no effect has this name, so a second Awake or copy adds no
            // duplicate.
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Adrenaline"))
            {
                // CreateInstance calls OnEnable, which sets the name and reads VFX.
                var val = ScriptableObject.CreateInstance<SE_Warfare_Adrenaline>();
                odb.m_StatusEffects.Add(val);
            }
        }
    }
}
