// Status effect Bleeding: hits with listed weapons make the target bleed.
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Bleed on the target for 10 s. It deals slash damage once per second, scaled by the
    /// target's max health.
    /// </summary>
    public static class Bleeding
    {
        /// <summary>
        /// Weapon prefab name to the bleed percentage value; AddToItem throws ArgumentException on
        /// a repeated prefab.
        /// </summary>
        private static readonly Dictionary<string, int> Targets = new();
        /// <summary>
        /// OnEnable reads this when AddSE creates the effect, so set it first with UseVFX.
        /// </summary>
        private static GameObject VFX;
        public static void UseVFX(GameObject vfx)
        {
            // Routes the VFX's sounds to the game's mixer.
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }

        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                // An invalid network view on the target ends the prefix.
                if (!__instance.m_nview.IsValid()) return;
                // Attacks by anyone but the local player are ignored; the bleed ticks below have
                // no attacker and stop here too.
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                if (WarfareUtils.TryGetAttackWeapon(out string weaponName) && Targets.TryGetValue(weaponName, out int value))
                {
                    // The bleed goes on the hit character and the listed value reaches SetLevel as
                    // itemLevel.
                    __instance.m_seman.AddStatusEffect("Warfare_Bleeding".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_Bleeding : StatusEffect
        {
            /// <summary>
            /// Frame time added up since the last tick, in seconds.
            /// </summary>
            public float counter;
            /// <summary>
            /// The listed value of the latest hit, used in each tick.
            /// </summary>
            public int percentage;

            public void OnEnable()
            {
                name = "Warfare_Bleeding";
                m_tooltip = "Bleeding";
                m_name = "Bleeding";
                // Ten-second lifetime, reset by each new hit because resetTime is true.
                m_ttl = 10f;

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
                // Each new hit calls SetLevel, so the latest weapon's value replaces the earlier
                // one.
                percentage = itemLevel;
            }

            public override void UpdateStatusEffect(float dt)
            {
                // The base update counts down the lifetime.
                base.UpdateStatusEffect(dt);

                counter += dt;
                // The counter is reset to 0, not reduced by 1, so the excess is lost. Example:
                // frames of 0.4 s give 0.4, 0.8, 1.2, a tick, then 0 again, so one tick every 1.2
                // s.
                if (counter >= 1)
                {
                    counter = 0;
                    // Damage is max health × percentage × 0.0025 per tick. Example: value 2 on a
                    // 1000-health target gives 5 slash per second.
                    float damage = m_character.GetMaxHealth() * percentage * 0.0025f;
                    // A new hit carrying only slash damage and the target's position.
                    var hitData = new HitData();
                    hitData.m_damage.m_slash = damage;
                    hitData.m_point = m_character.transform.position;
                    // No attacker, so the Damage prefixes return early for this tick.
                    m_character.Damage(hitData);
                }
            }
        }

        /// <summary>
        /// Adds the effect after the database wakes.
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
        /// Adds it again after a copy, if it is missing there.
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
            // Needs the global database with items and Amber; otherwise nothing is added.
            if (!ObjectDB.instance || ObjectDB.instance.m_items.Count == 0 ||
                !ObjectDB.instance.GetItemPrefab("Amber")) return;
            // Only added when odb has no effect of this name, so no duplicates.
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Bleeding"))
            {
                // CreateInstance runs OnEnable, which sets name, lifetime and VFX.
                var val = ScriptableObject.CreateInstance<SE_Warfare_Bleeding>();
                odb.m_StatusEffects.Add(val);
            }
        }
    }
}
