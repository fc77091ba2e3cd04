using System.Collections.Generic;
using UnityEngine;
using HarmonyLib;
using static Warfare_StatusEffects.StatusEffects.Haste;

namespace Warfare_StatusEffects.StatusEffects
{
    /// <summary>
    /// Hits from listed weapons count on the local player. The sixth within the 6 s window grants a
    /// speed effect.
    /// </summary>
    public static class Haste
    {
        public static void UseVFX(GameObject vfx)
        {
            WarfareUtils.FixVfxAudioMixer(vfx);
            VFX = vfx;
        }
        public static void UseIcon(Sprite icon) => Icon = icon;

        /// <summary>
        /// HashSet.Add ignores a prefab that is already listed instead of throwing.
        /// </summary>
        public static void AddToItem(string prefab) => Targets.Add(prefab);

        private static GameObject VFX;
        private static Sprite Icon;

        private static readonly HashSet<string> Targets = new();



        [HarmonyPatch(typeof(Character), nameof(Character.Damage))]
        private static class Character_Damage_Patch
        {
            private static void Prefix(Character __instance, ref HitData hit)
            {
                if (!__instance.m_nview.IsValid()) return;
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                if (WarfareUtils.TryGetAttackWeapon(out var prefab) && Targets.Contains(prefab))
                {
                    // The effect goes on the attacker, not the target, and no item level is
                    // passed.
                    Player.m_localPlayer.m_seman.AddStatusEffect("Warfare_Haste".GetStableHashCode(), true);
                }
            }
        }


        public class SE_Warfare_Haste : StatusEffect
        {
            public void OnEnable()
            {
                name = "Warfare_Haste";
                m_tooltip = "Haste";
                m_name = "Haste";
                m_ttl = 6f;
            }
            public float counter;
            public int percentage;
            private int stack;
            public override void SetLevel(int itemLevel, float skillLevel)
            {
                // Calls one to five only count. The sixth adds the speed effect.
                stack++;
                if(stack < 6) return;

                m_character.m_seman.AddStatusEffect("Warfare_Haste_Stacking".GetStableHashCode(), true, itemLevel);
                // Removing the counter means the next hit starts a fresh count from one.
                m_character.m_seman.RemoveStatusEffect(this, true);
            }
        }

        public class SE_Warfare_Haste_Stacking : StatusEffect
        {
            public void OnEnable()
            {
                name = "Warfare_Haste_Stacking";
                m_tooltip = "Haste";
                m_name = "Haste";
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
            /// <summary>
            /// Speed is scaled by 1.4. Worked example: a speed of 5 becomes 7.
            /// </summary>
            public override void ModifySpeed(float baseSpeed, ref float speed)
            {
                speed *= 1.4f;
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
            // Registration waits until the global item list is filled and holds the Amber prefab.
            if (ObjectDB.instance == null || ObjectDB.instance.m_items.Count == 0)
                return;

            if (ObjectDB.instance.GetItemPrefab("Amber") == null)
                return;

            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Haste"))
            {
                var s = ScriptableObject.CreateInstance<SE_Warfare_Haste>();
                odb.m_StatusEffects.Add(s);
            }

            // The name check stops AddSE from adding a second instance when it runs again.
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Haste_Stacking"))
            {
                var s = ScriptableObject.CreateInstance<SE_Warfare_Haste_Stacking>();
                odb.m_StatusEffects.Add(s);
            }
        }
    }
}
