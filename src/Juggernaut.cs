using System.Collections.Generic;
using UnityEngine;
using HarmonyLib;
using static Warfare_StatusEffects.StatusEffects.Juggernaut;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Hits from listed weapons count on the target. From the fourth hit within 6 s, the target is
    /// made weak to pierce for a very short time.
    /// </summary>
    public static class Juggernaut
    {
        public static void UseVFX(GameObject vfx)
        {
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }
        public static void UseIcon(Sprite icon) => Icon = icon;

        public static void AddToItem(string prefab, int value) => Targets.Add(prefab, value);

        private static GameObject VFX;
        private static Sprite Icon;

        private static readonly Dictionary<string, int> Targets = new();



        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                if (!__instance.m_nview.IsValid()) return;
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                if (WarfareUtils.TryGetAttackWeapon(out var prefab) && Targets.TryGetValue(prefab, out var value))
                {
                    __instance.m_seman.AddStatusEffect("Warfare_Juggernaut".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_Juggernaut : StatusEffect
        {
            public void OnEnable()
            {
                name = "Warfare_Juggernaut";
                m_tooltip = "Juggernaut";
                m_name = "Juggernaut";
                m_ttl = 6f;
            }
            public int stack;
            public override void SetLevel(int itemLevel, float skillLevel)
            {
                // Unlike the other counters, this one is not removed. Every call from the fourth
                // on adds the weakness again until the mark expires.
                stack++;
                if(stack < 4) return;

                m_character.m_seman.AddStatusEffect("Warfare_Juggernaut_ShreadResistance".GetStableHashCode(), true, itemLevel);
                // Cutting the lifetime to 0.1 s lets the mark run out on its own soon after the
                // fourth hit.
                m_ttl = 0.1f;
            }
        }


        public class SE_Warfare_Juggernaut_Stacking : StatusEffect
        {
            public void OnEnable()
            {
                name = "Warfare_Juggernaut_ShreadResistance";
                m_tooltip = "Juggernaut";
                m_name = "Juggernaut";
                // This 6 s only holds until ModifyDamageMods first runs and cuts it to 0.1 s.
                m_ttl = 6f;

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
                // This overwrites any pierce modifier the target had, including resistance or
                // immunity.
                modifiers.m_pierce = HitData.DamageModifier.Weak;
                // Each damage modifier query shortens the lifetime again, so the weakness ends
                // shortly after it first applies.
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
            if (ObjectDB.instance == null || ObjectDB.instance.m_items.Count == 0)
                return;

            if (ObjectDB.instance.GetItemPrefab("Amber") == null)
                return;

            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Juggernaut"))
            {
                var s = ScriptableObject.CreateInstance<SE_Warfare_Juggernaut>();
                odb.m_StatusEffects.Add(s);
            }

            // Registered under the name the counter hashes, not under the class name.
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Juggernaut_ShreadResistance"))
            {
                var s = ScriptableObject.CreateInstance<SE_Warfare_Juggernaut_Stacking>();
                odb.m_StatusEffects.Add(s);
            }
        }
    }
}
