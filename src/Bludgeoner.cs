/*
 * Tracks hits that the local player lands with listed weapons and turns a run of them into a timed
 * blunt weakness on the target. A Harmony prefix on Character.Damage adds the counter effect to
 * the struck character, using the weapon's configured value. The counter's SetLevel tallies those
 * hits and, on the fifth, adds the resistance effect and removes itself. AddSE registers both
 * effect types in ObjectDB after ObjectDB.Awake and CopyOtherDB. The icons and VFX are static
 * state, set through the Use methods and read when each effect is enabled.
 */
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Blunt debuff. Five hits with a listed weapon while the counter effect lives are replaced by
    /// the blunt shred-resistance effect.
    /// </summary>
    public static class Bludgeoner
    {
        /// <summary>
        /// Maps a weapon prefab name to the level passed with its hits; the key is matched against
        /// the name TryGetAttackWeapon reports.
        /// </summary>
        private static readonly Dictionary<string, int> Targets = new();
        private static GameObject VFX;
        private static Sprite Icon;
        private static Sprite Icon_Secondary;

        public static void UseVFX(GameObject vfx)
        {
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }

        public static void UseIcon(Sprite icon) => Icon = icon;
        public static void UseIcon_Secondary(Sprite icon) => Icon_Secondary = icon;

        /// <summary>
        /// Dictionary.Add throws if the same prefab is listed twice, so each weapon can be given
        /// only one value.
        /// </summary>
        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                // Only hits by the local player count; hits from anyone else leave the counter
                // unchanged.
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                if (WarfareUtils.TryGetAttackWeapon(out string weaponName) && Targets.TryGetValue(weaponName, out int value))
                {
                    // The configured value travels as the item level, which the counter passes on
                    // unchanged to the resistance effect on the fifth hit.
                    __instance.m_seman.AddStatusEffect("Warfare_Bludgeoner".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_Bludgeoner : StatusEffect
        {
            public int stack;

            /// <summary>
            /// Icon_Secondary is read when the instance is enabled, so UseIcon_Secondary needs to
            /// run before AddSE creates it.
            /// </summary>
            public void OnEnable()
            {
                name = "Warfare_Bludgeoner";
                m_tooltip = "Bludgeoner";
                m_name = "Bludgeoner";
                m_ttl = 3f;

                m_icon = Icon_Secondary;
            }

            public override void SetLevel(int itemLevel, float skillLevel)
            {
                // Hits one to four only count. On the fifth, the shred-resistance effect is added
                // and this counter removes itself, so a later hit starts again from one.
                stack++;
                if (stack < 5) return;
                m_character.m_seman.AddStatusEffect("Warfare_Bludgeoner_ShreadResistance".GetStableHashCode(), true, itemLevel);
                m_character.m_seman.RemoveStatusEffect(this, true);
            }
        }

        public class SE_Warfare_Bludgeoner_Stacking : StatusEffect
        {
            public int shread;

            public void OnEnable()
            {
                name = "Warfare_Bludgeoner_ShreadResistance";
                m_tooltip = "Bludgeoner";
                m_name = "Bludgeoner";
                m_ttl = 3f;

                m_icon = Icon;

                // OnEnable copies the current Icon and VFX into this instance, so UseIcon and
                // UseVFX should be called before AddSE creates it; the VFX is attached to the
                // target and follows its rotation and scale.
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
                shread = itemLevel;
            }

            public override void ModifyDamageMods(ref HitData.DamageModifiers modifiers)
            {
                // While this effect is active, the target takes blunt damage as Weak.
                modifiers.m_blunt = HitData.DamageModifier.Weak;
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
            // Runs only once ObjectDB.instance exists, has items and contains the Amber prefab;
            // earlier calls return without registering anything.
            if (!ObjectDB.instance || ObjectDB.instance.m_items.Count == 0 ||
                !ObjectDB.instance.GetItemPrefab("Amber")) return;
            // Find returns null when nothing matches, and the name check stops the Awake and
            // CopyOtherDB postfixes, which may both run, from adding a second copy.
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Bludgeoner"))
            {
                var val = ScriptableObject.CreateInstance<SE_Warfare_Bludgeoner>();
                odb.m_StatusEffects.Add(val);
            }

            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Bludgeoner_ShreadResistance"))
            {
                var val = ScriptableObject.CreateInstance<SE_Warfare_Bludgeoner_Stacking>();
                odb.m_StatusEffects.Add(val);
            }
        }
    }
}
