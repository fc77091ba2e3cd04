/*
 * Makes secondary attacks by the local player with a listed weapon put a fire burn on the struck
 * character. The Character.Damage prefix adds the burn effect with the weapon's value as its
 * level. SetLevel stores that value as a percentage, and UpdateStatusEffect turns it into one fire
 * hit roughly every second over the effect's six-second life. AddSE registers the effect in
 * ObjectDB after Awake and CopyOtherDB.
 */
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace Warfare_StatusEffects.StatusEffects
{
    public static class BurningSecondaryAttack
    {
        private static readonly Dictionary<string, int> Targets = new();
        private static GameObject VFX;
        private static Sprite Icon;
        public static void UseVFX(GameObject vfx)
        {
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }

        public static void UseIcon(Sprite icon) => Icon = icon;

        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                if (!__instance.m_nview.IsValid()) return;
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                // Primary attacks with a listed weapon do nothing; only the player's current
                // secondary attack applies the burn.
                if (WarfareUtils.TryGetAttackWeapon(out string weaponName) && Targets.TryGetValue(weaponName, out int value) && Player.m_localPlayer.m_currentAttackIsSecondary)
                {
                    __instance.m_seman.AddStatusEffect("Warfare_BurningSecondaryAttack".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_BurningSecondaryAttack : StatusEffect
        {
            /// <summary>
            /// Seconds gathered since the last burn tick.
            /// </summary>
            public float counter;
            /// <summary>
            /// The level from the hit; each point is 0.125% of the target's max health per tick.
            /// </summary>
            public int percentage;

            public void OnEnable()
            {
                name = "Warfare_BurningSecondaryAttack";
                m_tooltip = "BurningSecondaryAttack";
                m_name = "BurningSecondaryAttack";
                m_ttl = 6;

                m_icon = Icon;

                m_startEffects = new EffectList
                {
                    m_effectPrefabs = new []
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
                percentage = itemLevel;
            }

            public override void UpdateStatusEffect(float dt)
            {
                base.UpdateStatusEffect(dt);

                // Time past one second is dropped on reset. With 0.3 s frames the counter reads
                // 0.3, 0.6, 0.9, 1.2, so ticks come every 1.2 s rather than every second.
                counter += dt;
                if (counter >= 1)
                {
                    counter = 0;
                    // For a 200-health target at level 40: 200 × 40 × 0.00125 = 10 fire damage per
                    // tick.
                    float damage = m_character.GetMaxHealth() * percentage * 0.00125f;
                    var hitData = new HitData();
                    hitData.m_damage.m_fire = damage;
                    hitData.m_point = m_character.transform.position;
                    // No attacker is set on this hit, so it fails the local-player check in the
                    // Damage prefixes and is not treated as a weapon hit that adds more effects.
                    m_character.Damage(hitData);
                }
            }
        }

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
            // Registration waits until ObjectDB.instance has items, including Amber; the name
            // check then keeps repeated postfix runs from adding the effect twice.
            if (!ObjectDB.instance || ObjectDB.instance.m_items.Count == 0 ||
                !ObjectDB.instance.GetItemPrefab("Amber")) return;
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_BurningSecondaryAttack"))
            {
                var val = ScriptableObject.CreateInstance<SE_Warfare_BurningSecondaryAttack>();
                odb.m_StatusEffects.Add(val);
            }
        }
    }
}
