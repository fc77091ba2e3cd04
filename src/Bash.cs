// Status effect Bash: hits with listed weapons hold the target still for the listed seconds.
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Stun on the target: no movement for as many seconds as the listed value, started again by
    /// each hit.
    /// </summary>
    public static class Bash
    {
        /// <summary>
        /// Weapon prefab name to stun seconds; a duplicate prefab makes AddToItem throw
        /// ArgumentException.
        /// </summary>
        private static readonly Dictionary<string, int> Targets = new();
        /// <summary>
        /// Read by OnEnable at creation, so UseVFX has to come before AddSE.
        /// </summary>
        private static GameObject VFX;
        public static void UseVFX(GameObject vfx)
        {
            // Sounds go to the game's mixer first.
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }

        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                // Targets with an invalid network view are skipped.
                if (!__instance.m_nview.IsValid()) return;
                // Hits not made by the local player, including attacker-less ones, are ignored.
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                // The current attack's weapon must be listed.
                if (WarfareUtils.TryGetAttackWeapon(out string weaponName) && Targets.TryGetValue(weaponName, out int value))
                {
                    // Unlike Adrenaline, the effect goes on the hit character; true restarts the
                    // stun on each hit.
                    __instance.m_seman.AddStatusEffect("Warfare_Bash".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_Bash : StatusEffect
        {
            public void OnEnable()
            {
                name = "Warfare_Bash";
                m_tooltip = "Bash";
                m_name = "Bash";
                // Two seconds is only the start value; SetLevel replaces it with the listed
                // seconds.
                m_ttl = 2f;

                // The start effect attaches the stored VFX to the stunned character.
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

            public override void SetLevel(int itemLevel, float skillLevel)
            {
                // The listed value is the duration in seconds: a value of 3 holds the target for
                // 3 s.
                m_ttl = itemLevel;
            }

            /// <summary>
            /// Whatever the base speed, the target's speed is zero while the effect lasts.
            /// </summary>
            public override void ModifySpeed(float baseSpeed, ref float speed)
            {
                speed = 0f;
            }
        }

        /// <summary>
        /// Runs once the database wakes.
        /// </summary>
        [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.Awake))]
        public static class ObjectDBAwake
        {
            public static void Postfix(ObjectDB __instance)
            {
                AddSE(__instance);
            }
        }

        /// <summary>
        /// Runs again after another database is copied in, so a copied database also gets the
        /// effect.
        /// </summary>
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
            // Requires the global database with items and Amber; otherwise the effect is not added
            // yet.
            if (!ObjectDB.instance || ObjectDB.instance.m_items.Count == 0 ||
                !ObjectDB.instance.GetItemPrefab("Amber")) return;
            // Only added when no effect with this name exists in odb.
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Bash"))
            {
                // Creating it runs OnEnable, which sets the name Find looks for.
                var val = ScriptableObject.CreateInstance<SE_Warfare_Bash>();
                odb.m_StatusEffects.Add(val);
            }
        }
    }
}
