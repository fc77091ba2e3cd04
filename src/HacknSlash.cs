using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;
using static Warfare_StatusEffects.StatusEffects.HacknSlash;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Hits from listed weapons mark the target. The sixth mark in a row swaps in a one-second
    /// effect that makes the target weak to slash.
    /// </summary>
    public static class HacknSlash
    {
        public static void UseVFX(GameObject vfx)
        {
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }
        public static void UseIcon(Sprite icon) => Icon = icon;
        public static void UseIcon_Secondary(Sprite icon) => Icon_Secondary = icon;

        /// <summary>
        /// Dictionary.Add throws on a prefab that is already listed, so each weapon can be
        /// registered only once.
        /// </summary>
        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        private static GameObject VFX;
        private static Sprite Icon;
        private static Sprite Icon_Secondary;

        private static readonly Dictionary<string, int> Targets = new();



        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                if (!__instance.m_nview.IsValid()) return;
                // Only the local player's own hits count, so each client marks targets for its own
                // attacks alone.
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                if (WarfareUtils.TryGetAttackWeapon(out var prefab) && Targets.TryGetValue(prefab, out var value))
                {
                    // The weapon's listed value goes in as item level. Every call reaches
                    // SetLevel, which is where hits are counted.
                    __instance.m_seman.AddStatusEffect("Warfare_HacknSlash".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_HacknSlash : StatusEffect
        {
            public void OnEnable()
            {
                // This name must match the string hashed in the patch and the one looked up in
                // AddSE.
                name = "Warfare_HacknSlash";
                m_tooltip = "HacknSlash";
                m_name = "HacknSlash";
                m_ttl = 2.5f;
                m_icon = Icon_Secondary;
            }
            public int stack;
            public override void SetLevel(int itemLevel, float skillLevel)
            {
                // Calls one to five only count. The sixth adds the weakness and drops the mark, so
                // the count restarts from zero.
                stack++;
                if(stack < 6) return;

                m_character.m_seman.AddStatusEffect("Warfare_HacknSlash_ShreadResistance".GetStableHashCode(), true, itemLevel);
                m_character.m_seman.RemoveStatusEffect(this, true);
            }
        }


        public class SE_Warfare_HacknSlash_Stacking : StatusEffect
        {
            public void OnEnable()
            {
                // This effect is hashed and looked up under this name, not under the class name.
                name = "Warfare_HacknSlash_ShreadResistance";
                m_tooltip = "HacknSlash";
                m_name = "HacknSlash";
                m_ttl = 1f;
                m_icon = Icon;

                m_startEffects = new EffectList()
                {
                    m_effectPrefabs = new[]
                    {
                        new EffectList.EffectData()
                        {
                            m_attach = true,
                            m_enabled = true,
                            m_inheritParentRotation = true,
                            m_inheritParentScale = true,
                            m_prefab = VFX,
                            m_randomRotation = false,
                            m_scale = true,
                        },
                    },
                };
            }
            public int shread;
            public override void SetLevel(int itemLevel, float skillLevel)
            {
                shread = itemLevel;
            }
            public override void ModifyDamageMods(ref HitData.DamageModifiers modifiers)
            {
                // This overwrites any slash modifier the target had, including resistance or
                // immunity.
                modifiers.m_slash = HitData.DamageModifier.Weak;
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
            if (ObjectDB.instance == null || ObjectDB.instance.m_items.Count == 0)
                return;

            if (ObjectDB.instance.GetItemPrefab("Amber") == null)
                return;

            // AddSE runs from both patches and may run again. The name check keeps one instance
            // per database.
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_HacknSlash"))
            {
                // CreateInstance runs OnEnable, which sets the name that the check above finds on
                // later calls.
                var s = ScriptableObject.CreateInstance<SE_Warfare_HacknSlash>();
                odb.m_StatusEffects.Add(s);
            }

            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_HacknSlash_ShreadResistance"))
            {
                var s = ScriptableObject.CreateInstance<SE_Warfare_HacknSlash_Stacking>();
                odb.m_StatusEffects.Add(s);
            }
        }
    }
}
