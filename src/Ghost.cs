/*
 * Speeds up the local player after hits with listed weapons. The Character.Damage prefix adds the
 * effect to the player, not to the struck character, with the weapon's value as its level.
 * SetLevel raises a stack capped at three, and ModifySpeed scales movement speed from the stack
 * and the level. AddSE registers the effect after ObjectDB.Awake and CopyOtherDB.
 */
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace Warfare_StatusEffects.StatusEffects
{
    public static class Ghost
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
            /// <summary>
            /// The struck character isn't needed, since the effect goes on the attacker.
            /// </summary>
            private static void Prefix(ref HitData hit)
            {
                if (hit.GetAttacker() != Player.m_localPlayer) return;
                if (WarfareUtils.TryGetAttackWeapon(out string weaponName) && Targets.TryGetValue(weaponName, out int value))
                {
                    ((Character)Player.m_localPlayer).m_seman.AddStatusEffect("Warfare_Ghost".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_Ghost : StatusEffect
        {
            public int stack;
            public int modifier;

            public void OnEnable()
            {
                name = "Warfare_Ghost";
                m_tooltip = "Ghost";
                m_name = "Ghost";
                m_ttl = 3f;

                m_icon = Icon;
            }

            public override void ModifySpeed(float baseSpeed, ref float speed)
            {
                // With level 2 and three stacks: 1 + 0.05 × 2 × 3 = 1.3, a 30% speed gain; while
                // the stack is zero the speed is unchanged.
                speed *= 1 + 0.05f * modifier * stack;
            }

            public override void SetLevel(int itemLevel, float skillLevel)
            {
                // The stack stops at three, while modifier follows the latest hit, so a weaker
                // weapon lowers the bonus of stacks already built.
                stack = Mathf.Min(3, stack + 1);
                modifier = itemLevel;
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
            // Registration waits for a filled ObjectDB that contains Amber, and the name check
            // avoids a duplicate on repeat runs.
            if (!ObjectDB.instance || ObjectDB.instance.m_items.Count == 0 ||
                !ObjectDB.instance.GetItemPrefab("Amber")) return;
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_Ghost"))
            {
                var val = ScriptableObject.CreateInstance<SE_Warfare_Ghost>();
                odb.m_StatusEffects.Add(val);
            }
        }
    }
}
