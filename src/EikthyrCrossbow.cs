/*
 * Counts the local player's hits with listed weapons on a target and, on the fourth, deals a burst
 * of pierce damage scaled by that target's max health. The Character.Damage prefix adds the
 * counter effect with the weapon's value as its level. SetLevel counts each call; on the fourth it
 * hits the character, spawns the VFX at its position and removes the effect. AddSE registers the
 * effect after ObjectDB.Awake and CopyOtherDB.
 */
using System;
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace Warfare_StatusEffects.StatusEffects
{
    public static class EikthyrCrossbow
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
                if (WarfareUtils.TryGetAttackWeapon(out string weaponName) && Targets.TryGetValue(weaponName, out int value))
                {
                    __instance.m_seman.AddStatusEffect("Warfare_EikthyrCrossbow".GetStableHashCode(), true, value);
                }
            }
        }

        public class SE_Warfare_EikthyrCrossbow : StatusEffect
        {
            public int stack;

            public void OnEnable()
            {
                name = "Warfare_EikthyrCrossbow";
                m_tooltip = "EikthyrCrossbow";
                m_name = "EikthyrCrossbow";
                // If the effect runs out before the fourth hit, its count goes with it.
                m_ttl = 10f;
                
                m_icon = Icon;
            }

            public override void SetLevel(int itemLevel, float skillLevel)
            {
                stack++;
                if (stack < 4) return;
                // Each level is 1% of the target's max health.
                float damage = m_character.GetMaxHealth() * itemLevel * 0.01f;
                var hitData = new HitData();
                hitData.m_damage.m_pierce = damage;
                hitData.m_point = m_character.transform.position;
                m_character.Damage(hitData);
                // The VFX is spawned loose at the character's position rather than attached, and
                // only if UseVFX has supplied one.
                if(VFX) UnityEngine.Object.Instantiate(VFX, m_character.transform.position, m_character.transform.rotation);
                // Removing itself lets the next listed hit start a fresh count from one.
                m_character.m_seman.RemoveStatusEffect(this, true);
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
            // Nothing is registered until ObjectDB.instance holds items, including Amber; the name
            // check then stops a second copy on repeat runs.
            if (!ObjectDB.instance || ObjectDB.instance.m_items.Count == 0 ||
                !ObjectDB.instance.GetItemPrefab("Amber")) return;
            if (!odb.m_StatusEffects.Find(se => se.name == "Warfare_EikthyrCrossbow"))
            {
                var val = ScriptableObject.CreateInstance<SE_Warfare_EikthyrCrossbow>();
                odb.m_StatusEffects.Add(val);
            }
        }
    }
}
