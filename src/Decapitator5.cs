using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Slash debuff like Decapitator4, but it needs five hits instead of four.
    /// </summary>
    public static class Decapitator5
    {
        /// <summary>
        /// Maps a weapon prefab name to the effect level. A duplicate prefab name makes Add throw.
        /// </summary>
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
                if (WarfareUtils.TryGetAttackWeapon(out string weaponName) && Targets.TryGetValue(weaponName, out int value))
                {
                    // The counter has a name of its own, apart from Decapitator4's four-hit counter.
                    // The resistance effect's name is shared, and one registration serves both.
                    __instance.m_seman.AddStatusEffect("Warfare_Decapitator5".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_Decapitator : StatusEffect
        {
            public int stack;

            public void OnEnable()
            {
                name = "Warfare_Decapitator5";
                m_tooltip = "Decapitator";
                m_name = "Decapitator";
                m_ttl = 6f;
            }

            public override void SetLevel(int itemLevel, float skillLevel)
            {
                // The fifth hit adds the shred-resistance effect and cuts the lifetime to 0.1 s.
                // Further hits inside that window add it again; once the counter expires, hits
                // count from one.
                stack++;
                if (stack < 5) return;
                m_character.m_seman.AddStatusEffect("Warfare_Decapitator_ShreadResistance".GetStableHashCode(), true, itemLevel);
                m_ttl = 0.1f;
            }
        }

        public class SE_Warfare_Decapitator_Stacking : StatusEffect
        {
            public int shread;

            public void OnEnable()
            {
                name = "Warfare_Decapitator_ShreadResistance";
                m_tooltip = "Decapitator";
                m_name = "Decapitator";
                m_ttl = 6f;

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
                shread = itemLevel;
            }

            public override void ModifyDamageMods(ref HitData.DamageModifiers modifiers)
            {
                // The target takes slash as Weak. Each read of damage modifiers also drops
                // the lifetime to 0.1 s, so the effect ends soon after it is used.
                modifiers.m_slash = HitData.DamageModifier.Weak;
                m_ttl = 0.1f;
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
            // Waits for a filled item database, judged by Amber being present. Both Awake and
            // CopyOtherDB postfixes end up here.
            if (!ObjectDB.instance || ObjectDB.instance.m_items.Count == 0 ||
                !ObjectDB.instance.GetItemPrefab("Amber")) return;
            // Checking by name keeps repeat calls, and Decapitator4's copy of the resistance
            // effect, from adding a duplicate.
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Decapitator5"))
            {
                var val = ScriptableObject.CreateInstance<SE_Warfare_Decapitator>();
                odb.m_StatusEffects.Add(val);
            }

            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Decapitator_ShreadResistance"))
            {
                var val = ScriptableObject.CreateInstance<SE_Warfare_Decapitator_Stacking>();
                odb.m_StatusEffects.Add(val);
            }
        }
    }
}
